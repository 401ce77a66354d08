/*
 * Tests the main menu and the pause menu. MainMenu must write each character's health and lives
 * into PlayerPrefs, keep the score on level select and zero it on a new game, and record the
 * opened links and the quit request. PauseMenu is toggled by Escape or its methods, and each test
 * checks the canvas state and Time.timeScale after a step.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MainMenuSavesTheGameAndLoadsItsLevel()
    {
        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.startLevel = "Level1";
        menu.levelSelect = "LevelSelect";
        menu.MaxPlayerHealth = 5;
        menu.MaxPlayerLives = 3;
        // The score is preset to 40 so the test can tell that level select keeps it and a new game
        // resets it.
        PlayerPrefs.SetInt("PlayerCurrentScore", 40);

        // Level select fills the max and current values from MaxPlayerHealth 5 and MaxPlayerLives
        // 3 for both characters.
        menu.LevelSelect();
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Assert.Equal(5, PlayerPrefs.GetInt("PlayerMaxHealth"));
        Assert.Equal(40, PlayerPrefs.GetInt("PlayerCurrentScore"));
        Assert.Equal(5, PlayerPrefs.GetInt("YayaCurrentHealth"));
        Assert.Equal(3, PlayerPrefs.GetInt("AldenCurrentLives"));

        menu.NewGame();
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerCurrentScore"));
        Assert.Equal(5, PlayerPrefs.GetInt("AldenCurrentHealth"));
        Assert.Equal(3, PlayerPrefs.GetInt("YayaCurrentLives"));

        // Each link method is checked through Application.openedURL, and QuitGame through
        // quitAsked.
        menu.Twitter();
        Assert.Equal("https://twitter.com/example_dev", Application.openedURL);
        menu.Youtube();
        Assert.Equal("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID", Application.openedURL);
        menu.QuitGame();
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void EscapePausesAndResumesAndQuitGoesToTheMainMenu()
    {
        PauseMenu pause = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        pause.pauseMenuCanvas = new GameObject("PauseMenuCanvas");
        pause.mainMenu = "MainMenu";
        EngineHost.Step();
        Assert.False(pause.pauseMenuCanvas.activeSelf);

        EngineHost.Press(KeyCode.Escape);
        EngineHost.Step();
        Assert.True(pause.pauseMenuCanvas.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        EngineHost.Press(KeyCode.Escape);
        EngineHost.Step();
        Assert.False(pause.pauseMenuCanvas.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // A pause opened by the method must be undone by Resume, with the canvas hidden and
        // timeScale back at 1.
        pause.PauseToggle();
        EngineHost.Step();
        pause.Resume();
        EngineHost.Step();
        Assert.False(pause.pauseMenuCanvas.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        pause.PauseToggle();
        EngineHost.Step();
        // Quitting while paused must restore timeScale to 1 before the main menu loads, or the
        // next scene would start stopped.
        pause.QuitToMain();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("MainMenu", Application.loadedLevelName);

        // the next level's pause menu starts unpaused
        PauseMenu next = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        next.pauseMenuCanvas = new GameObject("PauseMenuCanvas");
        EngineHost.Step();
        Assert.False(next.pauseMenuCanvas.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void FreezeStopsTimeWithThePauseCanvasHidden()
    {
        PauseMenu pause = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        pause.pauseMenuCanvas = new GameObject("PauseMenuCanvas");
        // Freeze stops time like a pause but leaves the canvas hidden.
        pause.Freeze();
        EngineHost.Step();
        Assert.False(pause.pauseMenuCanvas.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        pause.UnFreeze();
        EngineHost.Step();
        Assert.Equal(1f, Time.timeScale);
    }
}
