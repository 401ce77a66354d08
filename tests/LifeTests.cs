/*
 * Tests dying, respawning, losing the game and picking up lives and wisdom. A KillPlayer pit
 * triggers each death. The tests check HealthManager's statics, PlayerPrefs keys, the UI texts and
 * the spawned particle clones across timed step counts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LifeTests : SceneTest
{
    LevelOne level;
    GameObject pit;

    public LifeTests()
    {
        level = new LevelOne();
        pit = new GameObject("Pit");
        pit.AddComponent<KillPlayer>();
    }

    static int Clones(string name)
    {
        // Unity names an instantiated copy after its source with "(Clone)" appended, so this
        // counts the copies of one prefab.
        return EngineHost.objects.Count(o => o.name == name + "(Clone)");
    }

    [Fact]
    public void DeathCostsALifeAndPointsAndRespawnsAtTheCheckpoint()
    {
        EngineHost.Step();
        // Alden is moved to x 6 so the later respawn at x 0 shows a checkpoint rather than the
        // spot of death.
        level.alden.transform.position = new Vector3(6f, 0f);
        Touch(pit, level.alden);
        EngineHost.Step();
        Assert.True(HealthManager.AldenIsDead);
        Assert.False(level.aldenControl.enabled);
        Assert.False(level.alden.GetComponent<Renderer>().enabled);
        Assert.False(level.cameraControl.isFollowing);
        // Lives go from 3 to 2 and the saved score drops by 10.
        Assert.Equal("x 2", level.lives.AldenLifeCount.text);
        Assert.Equal(2, PlayerPrefs.GetInt("AldenCurrentLives"));
        Assert.Equal(-10, PlayerPrefs.GetInt("PlayerCurrentScore"));
        Assert.Equal(1, Clones("DeathParticle"));

        // Forty-five steps on, Alden is still dead. Ten more steps respawn Alden, so the delay
        // falls between those counts.
        EngineHost.Step(45);
        Assert.True(HealthManager.AldenIsDead);
        EngineHost.Step(10);
        Assert.False(HealthManager.AldenIsDead);
        Assert.Equal(0f, level.alden.transform.position.x);
        Assert.Equal(5, HealthManager.AldenHealth);
        Assert.Equal(5, PlayerPrefs.GetInt("AldenCurrentHealth"));
        Assert.True(level.aldenControl.enabled);
        Assert.Equal(3f, level.alden.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(1, Clones("RespawnParticle"));
        // The score text shows the saved -10 only one step after the respawn.
        EngineHost.Step();
        Assert.Equal("-10", level.score.text);
    }

    [Fact]
    public void ACharacterOutOfControlRespawnsBesideItsPartner()
    {
        EngineHost.Step();
        level.alden.transform.position = new Vector3(4f, 0f);
        // Yaya is not in control, so Yaya should reappear at Alden's x 4 rather than at a
        // checkpoint.
        Touch(pit, level.yaya);
        EngineHost.Step(60);
        Assert.Equal(4f, level.yaya.transform.position.x);
        Assert.Equal("x 2", level.lives.YayaLifeCount.text);
    }

    [Fact]
    public void OneHeartLeftKeepsTheCharacterAlive()
    {
        EngineHost.Step();
        // Losing four of five hearts leaves one, which must show as alive with only the first
        // heart icon lit.
        HealthManager.HurtAlden(4);
        EngineHost.Step();
        Assert.False(HealthManager.AldenIsDead);
        Assert.True(level.health.AHealth1.activeSelf);
        Assert.False(level.health.AHealth2.activeSelf);
    }

    [Fact]
    public void ALifePickUpGivesALifeToWhoTouchesIt()
    {
        GameObject pickUp = new GameObject("LifePickUp");
        pickUp.AddComponent<LifePickUp>().lifeSound = pickUp.AddComponent<AudioSource>();
        EngineHost.Step();
        Touch(pickUp, level.yaya);
        EngineHost.Step();
        // Only the toucher gains a life, so Yaya goes from 3 to 4 while Alden stays at 3. Unity's
        // bool check on the pick-up then reads false once the pick-up is destroyed.
        Assert.Equal("x 4", level.lives.YayaLifeCount.text);
        Assert.Equal("x 3", level.lives.AldenLifeCount.text);
        Assert.False(pickUp);
    }

    [Fact]
    public void GameOverHidesTheCharactersAsksForAnAdAndGoesToTheMainMenu()
    {
        // With no lives saved, the next death ends the game.
        PlayerPrefs.SetInt("AldenCurrentLives", 0);
        EngineHost.Step();
        Touch(pit, level.alden);
        EngineHost.Step(2);
        Assert.True(level.lives.gameOverScreen.activeSelf);
        Assert.False(level.alden.activeSelf);
        Assert.False(level.yaya.activeSelf);

        // Ninety steps on, the level and the ad count are unchanged. The loop then allows up to
        // twenty more steps for the menu load, which should ask for exactly one interstitial ad.
        EngineHost.Step(90);
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal(0, AdsManager.interstitialAdsAsked);
        for (int i = 0; i < 20 && Application.loadedLevelName != "MainMenu"; i++)
        {
            EngineHost.Step();
        }
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1, AdsManager.interstitialAdsAsked);
    }

    [Fact]
    public void WisdomShowsItsTextFreezesPlayAndGrantsLivesAndHealth()
    {
        Text text = new GameObject("LolasText").AddComponent<Text>();
        text.gameObject.AddComponent<LolasText>();
        GameObject pickUp = new GameObject("LolasWisdom");
        LolasWisdom wisdom = pickUp.AddComponent<LolasWisdom>();
        wisdom.Wisdom = "Be kind.";
        wisdom.lifeSound = pickUp.AddComponent<AudioSource>();
        wisdom.addLifeText = new GameObject("AddLife").AddComponent<Text>();
        wisdom.addHealthText = new GameObject("AddHealth").AddComponent<Text>();
        wisdom.addLife = 2;
        wisdom.addHealth = 3;
        EngineHost.Step();
        // Alden is at 4 hearts before the pick-up. The addHealth of 3 must stop at the maximum of
        // 5, while lives rise from 3 by 2 to 5.
        HealthManager.HurtAlden(1);

        Touch(pickUp, level.alden);
        EngineHost.SetAxis("Horizontal", 1f);
        EngineHost.Step();
        // Play freezes while the wisdom is shown, so the held right axis must not move Alden.
        float frozen = level.alden.transform.position.x;
        EngineHost.Step(10);
        Assert.Equal(frozen, level.alden.transform.position.x);
        Assert.Equal("Be kind.", text.text);
        Assert.True(level.wisdom.LolasWisdomCanvas.activeSelf);
        Assert.Equal("x 5", level.lives.AldenLifeCount.text);
        Assert.Equal(5, HealthManager.AldenHealth);

        level.wisdom.CloseWisdom();
        EngineHost.Step(10);
        Assert.False(level.wisdom.LolasWisdomCanvas.activeSelf);
        // Closing the wisdom unfreezes play, and the held axis moves Alden right again.
        Assert.True(level.alden.transform.position.x > frozen);
    }
}
