// Stand-in for the NGUI inventory example: only what EquipItems calls.
using UnityEngine;
using System.Collections.Generic;

public class InvBaseItem {
	public int id;
	public string name;
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvGameItem {

	public enum Quality {
		Poor, Common, Fine, Good, Great, Rare, Superb, Exquisite, Heroic, Mythic, Ancient, Divine,
	}

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem bi) {
		this.id = id;
		baseItem = bi;
	}
}

public class InvDatabase : MonoBehaviour {

	/// <summary>The enabled databases in the scene.</summary>
	static List<InvDatabase> sList = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() {
		sList.Add(this);
	}

	void OnDisable() {
		sList.Remove(this);
	}

	/// <summary>Searches every enabled database; null if none has the id.</summary>
	public static InvBaseItem FindByID(int id) {
		foreach (InvDatabase db in sList) {
			foreach (InvBaseItem bi in db.items) {
				if (bi.id == id) return bi;
			}
		}
		return null;
	}
}

public class InvEquipment : MonoBehaviour {

	List<InvGameItem> equipped = new List<InvGameItem>();

	public void Equip(InvGameItem item) {
		equipped.Add(item);
		Debug.Log(name + " equips " + item.baseItem.name + " (" + item.quality + ", level " + item.itemLevel + ")");
	}
}
