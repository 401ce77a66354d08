/*
 * Keeps a life count for each of the two characters, loaded from PlayerPrefs in Start and written
 * back on every change so the counts carry across scene loads, and each change also refreshes that
 * character's "x N" label. Update checks the counts every frame: once either drops below zero it
 * shows the game-over screen and hides both characters. While that screen is active,
 * waitAfterGameOver counts down, and once it goes negative an interstitial ad is shown and the
 * main menu loads. CheckGameOver leads to ShowGameOver on a separate path, which schedules
 * HideGameOver five seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeManager : MonoBehaviour
{
    private int AldenlifeCounter;
    private int YayalifeCounter;
    public Text AldenLifeCount;
    public Text YayaLifeCount;
    public GameObject gameOverScreen;
    public PlayerController Alden;
    public YayaDubController Yaya;
    public string mainMenu;
    public float waitAfterGameOver;

    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so both counts start at 0 unless NewGame
        // or LevelSelect stored them first.
        AldenlifeCounter = PlayerPrefs.GetInt("AldenCurrentLives");
        YayalifeCounter = PlayerPrefs.GetInt("YayaCurrentLives");
        AldenLifeCount.text = "x " + AldenlifeCounter;
        YayaLifeCount.text = "x " + YayalifeCounter;
        // These lookups replace any references set in the inspector with the first instance found
        // in the scene.
        Alden = FindObjectOfType<PlayerController>();
        Yaya = FindObjectOfType<YayaDubController>();
       
    }

    // Update is called once per frame
    void Update()
    {

        // The test is strictly below zero, so a count of 0 keeps playing. For example, at 0 lives,
        // one TakeAldenLife call makes -1 and triggers this.
        if (this.AldenlifeCounter < 0 || this.YayalifeCounter < 0)
        {
            gameOverScreen.SetActive(true);
            Alden.gameObject.SetActive(false);
            Yaya.gameObject.SetActive(false);
        }
         
        // ShowGameOver also activates this screen, so the countdown runs after either path.
        if (gameOverScreen.activeSelf)
        {
            waitAfterGameOver -= Time.deltaTime;
        }
        // For example, with waitAfterGameOver at 3, the menu loads about three seconds after the
        // screen appears.
        if (waitAfterGameOver < 0f)
        {
            AdsManager.ShowInterstitialAds();
            Application.LoadLevel(mainMenu);           
        }

    }

    //when alden or yaya die
    public void ShowGameOver()
    {
        if (gameOverScreen != null)
        {
            gameOverScreen.SetActive(true);
        }
        Alden.gameObject.SetActive(false);
        // The string must match the method name exactly.
        Invoke("HideGameOver", 5f);
    }
    //to show game over screen 
    public void HideGameOver()
    {
        Application.LoadLevel(mainMenu);
        gameOverScreen.SetActive(true);
    }



    //if Player has 0 lives
    public void CheckGameOver()
    {
        // Unlike Update's check, this one fires at zero lives as well.
        if (AldenlifeCounter <= 0)
        {
            this.ShowGameOver();
        }
    }

    //to get Alden Life
    public void GiveAldenLife()
    {
        AldenlifeCounter++;
        PlayerPrefs.SetInt("AldenCurrentLives", AldenlifeCounter);
        AldenLifeCount.text = "x " + AldenlifeCounter;
    }

    //to take Alden Life
    public void TakeAldenLife()
    {
        AldenlifeCounter--;
        PlayerPrefs.SetInt("AldenCurrentLives", AldenlifeCounter);
        AldenLifeCount.text = "x " + AldenlifeCounter;
    }


    //to get Yaya Life
    public void GiveYayaLife()
    {
        YayalifeCounter++;
        PlayerPrefs.SetInt("YayaCurrentLives", YayalifeCounter);
        YayaLifeCount.text = "x " + YayalifeCounter;
    }

    //to take Yaya Life
    public void TakeYayaLife()
    {
        YayalifeCounter--;
        PlayerPrefs.SetInt("YayaCurrentLives", YayalifeCounter);
        YayaLifeCount.text = "x " + YayalifeCounter;
    }
}
