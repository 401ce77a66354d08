using UnityEngine;

public class LolasWisdomManager : MonoBehaviour {
    public GameObject LolasWisdomCanvas;
    PauseMenu pauseSystem;
    // Use this for initialization
    void Start () {
        pauseSystem = FindObjectOfType<PauseMenu>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    //to show wisdom canvas
    public void ShowWisdom()
    {
        LolasWisdomCanvas.SetActive(true);
        // Freeze stops time without showing the pause menu, and play stays stopped until
        // CloseWisdom calls UnFreeze.
        pauseSystem.Freeze();
    }
    
    public void CloseWisdom()
    {
        LolasWisdomCanvas.SetActive(false);
        pauseSystem.UnFreeze();
    }
    public void GameExitAds()
    {
        AdsManager.ShowInterstitialAds();
    }
}
