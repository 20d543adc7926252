using UnityEngine;
using System;
/// <summary>
/// Plays one Animation state by setting normalizedTime by hand each frame, using the deltaTime kept
/// by the base class instead of Time.deltaTime.
/// </summary>
public class TimeScaleIndependentAnimation : TimeScaleIndependentUpdate {
	
	// PlayOnStart variables.
	
	public bool playOnStart;
	public string playOnStartStateName;
	
	
	// State over time variables.
	
	private AnimationState currentState;
	private Action currentCompletionHandler;

	private float elapsedTime;
	private bool playing;
	


	void Start () {
		if (playOnStart) {
			Play(playOnStartStateName);
		}
	}
	
	
	protected override void Update () {
		
		// Must run first so deltaTime holds this frame's value before it is added to elapsedTime.
		base.Update();
		
		// Increment the time over which the current state has been running.
		
		if (playing) {
			elapsedTime += deltaTime;
			// Example: with 0.9 seconds elapsed on a 1.8-second state, normalizedTime is 0.5.
			currentState.normalizedTime = elapsedTime / currentState.length;

			// If it's over...
			
			if (elapsedTime >= currentState.length) {
				
				// Stop.
				
				playing = false;
				
				// If the animation loops, play again.
				if (currentState.wrapMode == WrapMode.Loop) {
					// Play resets elapsedTime and the handler, so a looping state never calls its
					// completion handler.
					Play( currentState.name );
				}
				// Otherwise call the optional completion handler.
				else if (currentCompletionHandler != null) {
					currentCompletionHandler();
				}
				
			}	
			
		}
		
	}
	
	
	
	public void Play(string stateName, Action completionHandler=null) {

		// Reset elapsed time.
		elapsedTime = 0;
		
		// Get the state.
		currentState = GetComponent<Animation>()[stateName];
		
		// Hack to reset the state back to its starting pos.
		currentState.normalizedTime = 0;
		// Enabling with full weight lets the sampled pose show even though the Animation component
		// is not playing the state itself.
		currentState.enabled = true;
		currentState.weight = 1;
		
		// Store completion handler.
		currentCompletionHandler = completionHandler;
		
		// Play.
		playing = true;
		
	}
	
	
}
