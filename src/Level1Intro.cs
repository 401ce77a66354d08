/*
 * Waits waitLolasMessage seconds of uninterrupted play, then freezes the game and shows the
 * level's opening message. CloseLolasInitMessage hides it and unfreezes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1Intro : MonoBehaviour
{
    public GameObject LolasIntroMessage;
    PauseMenu pauseSystem;
    public float waitLolasMessage;
    public Text wisdomText;
    LifeManager lifeSystem;
    LolasWisdomManager wisdomSystem;
    // Start is called before the first frame update
    void Start()
    {
        pauseSystem = FindObjectOfType<PauseMenu>();
        lifeSystem = FindObjectOfType<LifeManager>();
        wisdomSystem = FindObjectOfType<LolasWisdomManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // The countdown runs only while no overlay is showing (intro message, game over, pause,
        // wisdom) and both characters are alive and not mid-respawn. Otherwise it pauses and
        // resumes later.
        if(! LolasIntroMessage.activeSelf &&  ! lifeSystem.gameOverScreen.activeSelf  && ! pauseSystem.pauseMenuCanvas.activeSelf && ! wisdomSystem.LolasWisdomCanvas.activeSelf && waitLolasMessage > 0 && HealthManager.AldenHealth > 0 && ! HealthManager.AldenIsDead && HealthManager.YayaHealth > 0 && ! HealthManager.YayaIsDead)
        {
            waitLolasMessage -= Time.deltaTime;
            // Showing the message once the timer drops below zero also stops the countdown, since
            // waitLolasMessage > 0 no longer holds.
            if(waitLolasMessage < 0)
            {
                ShowLolasInitMessage();
            }
        }
    }

    public void ShowLolasInitMessage()
    {
        wisdomText.text = "UNANG YUGTO: Alden at Yaya, bilang unang  pagsubok, kailangan n'yo munang bumili ng burger sa dulo ng kalye at nagugutom na kaming mga lola n'yo.";

        pauseSystem.Freeze();
        LolasIntroMessage.SetActive(true);
    }

    public void CloseLolasInitMessage()
    {
        LolasIntroMessage.SetActive(false);
        pauseSystem.UnFreeze();
    }
}
