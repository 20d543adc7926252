/*
 * Shows the car's gear and speed in two UILabels and draws a tachometer with a rotating needle,
 * using immediate-mode GUI. OnEnable works out the screen rectangles from GameManager.whichsteer:
 * bottom right when it is 1, otherwise bottom centre. OnGUI runs only on level 2. It reads the
 * wheel rpm, current gear, speed and engine rpm from the RCCCarControllerV2 on the same object.
 */
using UnityEngine;

public class VehicleGUI : MonoBehaviour {

    //This script is for showing the tachometer and the car's RPM

    public Texture2D arrow;
    public Texture2D tachoMeter;
    private int gearst;
    public UILabel gear;
    public UILabel speed;

    private Rect tachoPos;
    private Rect arrowPos;

    /// <summary>
    /// Pivot for the needle's rotation; in both layouts it is the centre of the tachometer
    /// rectangle.
    /// </summary>
    private Vector2 pos;

    private RCCCarControllerV2 rcc;
    float thisAngle = -150f;
    float RPMNeedleRotation;
    float smoothedNeedleRotation;

    public float minimumRPMNeedleAngle = -180f;
    public float maximumRPMNeedleAngle = 160f;

    void Start()
    {
        rcc = GetComponent<RCCCarControllerV2>();
    }

    void OnEnable()
    {
        if (GameManager.whichsteer == 1)
        {
            // On a 1920x1080 screen this gives a rectangle at x 1493.3, y 771.4, with size 426.7
            // by 154.3.
            tachoPos = new Rect(Screen.width - Screen.width / 4.5f, Screen.height - Screen.height / 3.5f, Screen.width / 4.5f, Screen.height / 7);
            pos = new Vector2(Screen.width - Screen.width / 9f, Screen.height - Screen.height / 3.5f + Screen.height / 14f);
            arrowPos = new Rect(Screen.width - Screen.width / 4.5f, Screen.height - Screen.height / 3.5f, Screen.width / 4.5f, Screen.height / 7);
        }
        else
        {
            tachoPos = new Rect(Screen.width / 2 - Screen.width/6, Screen.height  -Screen.height / 5, Screen.width / 3, Screen.height / 5);
            pos = new Vector2(Screen.width / 2, Screen.height -Screen.height/10);
            arrowPos = new Rect(Screen.width / 2 - Screen.width / 6, Screen.height - Screen.height / 5, Screen.width / 3, Screen.height / 5);
        }

    }




    void OnGUI()
    {
        if (GameManager.current_level == 2)
        {
		
			
			// A front-left wheel rpm above -10 counts as driving forward; anything lower is
			// treated as reverse and stored as -1.
			gearst = (rcc.FrontLeftWheelCollider.rpm>-10f)? rcc.currentGear : -1;



            if (rcc.FrontLeftWheelCollider.rpm > -10f)
            {
				// currentGear starts at 0, so 1 is added for display.
				gear.text = ""+(gearst+1);
                gear.color = Color.green;
            }
            else if(rcc.speed>1f)
            {
                // "R" appears only above a speed of 1; below that, the label keeps its last text.
                gear.text = "R";
                gear.color = Color.red;
            }

            speed.text = "" + (int)rcc.speed + "\nKM/H";
            speed.color = Color.yellow;


            // Lerp clamps t to 0..1. With min 1000, max 7000 and engine 4000, t is
            // (4000-666.7)/8000 ≈ 0.417, which gives about -38.3 degrees.
            RPMNeedleRotation = Mathf.Lerp(minimumRPMNeedleAngle, maximumRPMNeedleAngle, (rcc.engineRPM - (rcc.minEngineRPM/1.5f)) / (rcc.maxEngineRPM + rcc.minEngineRPM));

            // Showing TachoMeter
            GUI.DrawTexture(tachoPos, tachoMeter);

            // Storing GUI Settings
            Matrix4x4 rccGUImatrix = GUI.matrix;

            GUIUtility.RotateAroundPivot(RPMNeedleRotation, pos);

            GUI.DrawTexture(arrowPos, arrow);
            GUI.matrix = rccGUImatrix;
        }
    }



}
