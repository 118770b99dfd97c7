using UnityEngine;

public class MainMenu : MonoBehaviour {
	public GameObject campaignLevels;
	public GameObject episode2Levels;

	public void OnCampaignMode () {
		campaignLevels.SetActive (true);
		episode2Levels.SetActive (false);
	}

	public void OnEpisode2 () {
		campaignLevels.SetActive (false);
		episode2Levels.SetActive (true);
	}
}
