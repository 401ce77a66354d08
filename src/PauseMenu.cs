/*
 * Two static flags, shared by every instance, decide each frame in Update whether time runs and
 * whether the pause canvas shows; the public methods only set the flags. isPaused stops time.
 * ShowPausedScreen chooses between the visible pause menu from Escape or PauseToggle and the
 * silent freeze used by Freeze.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
    public GameObject pauseMenuCanvas;
    public string levelSelect;
    public string mainMenu;
    public static bool isPaused;
    public static bool ShowPausedScreen;
    // Use this for initialization
    void Start () {        
       
    }
	
	// Update is called once per frame
	void Update () {
       
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            PauseToggle();
        }
        if(isPaused && ShowPausedScreen)
        {
            pauseMenuCanvas.SetActive(true);
            // With timeScale at 0, Update still runs, so Escape can still unpause.
            Time.timeScale = 0f;
        }
        else if(isPaused && !ShowPausedScreen)
        {
            Time.timeScale = 0f;
            pauseMenuCanvas.SetActive(false);
        }
        else
        {          
            pauseMenuCanvas.SetActive(false);
            Time.timeScale = 1f;
        }
        
        
       
    }

    public void PauseToggle()
    {
        isPaused = !isPaused;
        // The pause screen is shown exactly while paused through this toggle.
        ShowPausedScreen = isPaused;
    }
    
    public void Resume()
    {

        isPaused = false;
        ShowPausedScreen = isPaused;
    }
    public void Freeze()
    {

        isPaused = true;
        ShowPausedScreen = false;
    }
    public void UnFreeze()
    {

        isPaused = false;
        ShowPausedScreen = false;
    }

    public void QuitToMain()
    {
        // timeScale and the static flags survive a scene load, so they are reset first.
        Resume();
        Time.timeScale = 1f;
        Application.LoadLevel(mainMenu);
    }

   
}
