using UnityEngine;

public class SquadSwitcher : MonoBehaviour {
	public GameObject[] squadMembers;

	public void ToggleToSquadMember1 () {
		ShowMember (0);
	}

	public void ToggleToSquadMember2 () {
		ShowMember (1);
	}

	public void ToggleToSquadMember3 () {
		ShowMember (2);
	}

	public void ToggleToSquadMember4 () {
		ShowMember (3);
	}

	void ShowMember (int index) {
		for (int member = 0; member < squadMembers.Length; member++) {
			squadMembers [member].SetActive (member == index);
		}
	}
}
