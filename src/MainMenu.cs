using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MainMenu : MonoBehaviour {
   
    public string startLevel;
    public string levelSelect;

    public int MaxPlayerHealth;
    public int MaxPlayerLives;
	// Use this for initialization
	void Start () {
        

    }
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Resets score, maximum health, and both characters' health and lives in PlayerPrefs before
    /// the first level loads, so scenes start from these values.
    /// </summary>
    public void NewGame()
    {
        PlayerPrefs.SetInt("PlayerCurrentScore", 0);
        PlayerPrefs.SetInt("PlayerMaxHealth", MaxPlayerHealth);
        PlayerPrefs.SetInt("AldenCurrentHealth", MaxPlayerHealth);
        PlayerPrefs.SetInt("YayaCurrentHealth", MaxPlayerHealth);
        PlayerPrefs.SetInt("AldenCurrentLives", MaxPlayerLives);
        PlayerPrefs.SetInt("YayaCurrentLives", MaxPlayerLives);
        Application.LoadLevel(startLevel);
    }
    //start game from new game but skip the first level and just select a level from the way made already
    public void LevelSelect()
    {
        // Unlike NewGame, the score is left as saved.
        PlayerPrefs.SetInt("PlayerMaxHealth", MaxPlayerHealth);
        PlayerPrefs.SetInt("AldenCurrentHealth", MaxPlayerHealth);
        PlayerPrefs.SetInt("YayaCurrentHealth", MaxPlayerHealth);
        PlayerPrefs.SetInt("AldenCurrentLives", MaxPlayerLives);
        PlayerPrefs.SetInt("YayaCurrentLives", MaxPlayerLives);
        Application.LoadLevel(levelSelect);
    }

   // to go to developer's twitter page as promotion and to let player follow my games :D
    public void Twitter()
    {
        Application.OpenURL("https://twitter.com/example_dev");
    }
    //just like twitter, go to youtube page
    public void Youtube()
    {
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
    }
    //to quit application
    public void QuitGame()
    {
        Application.Quit();
    }
}
