using UnityEngine;
using Xunit;

// The scripts share static state: PlayerPrefs, HealthManager's and PauseMenu's statics, the scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineHost.Reset();
        HealthManager.AldenHurtInterval = 0f;
        HealthManager.YayaHurtInterval = 0f;
        PauseMenu.isPaused = false;
        PauseMenu.ShowPausedScreen = false;
        AdsManager.interstitialAdsAsked = 0;
    }

    // the engine's trigger message, as the host sends it
    protected static void Touch(GameObject trigger, GameObject character, string message = "OnTriggerEnter2D")
    {
        trigger.SendMessage(message, character.GetComponent<Collider2D>());
    }
}
