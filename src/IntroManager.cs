/*
 * Runs a five-message opening dialogue. Update counts waitLolasMessage down while the canvas is
 * hidden, then shows the first message and freezes the game through PauseMenu. Each call to
 * HideLolasMessage advances MessageSqnc to the next text. The call made on the fifth message hides
 * the canvas and unfreezes.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroManager : MonoBehaviour
{
    public GameObject IntroMassageCanvas;
    public CanvasGroup IntroMassageCanvasGroup;
    public GameObject UserControlCanvas;
    public Text Msg_text;
    public Text Btn_text;
    PauseMenu pauseSystem;
    public float waitLolasMessage;
    /// <summary>
    /// 0 means no message shown yet; 1 to 5 name the text currently on screen.
    /// </summary>
    int MessageSqnc;
    // Start is called before the first frame update
    void Start()
    {
        pauseSystem = FindObjectOfType<PauseMenu>();
        MessageSqnc = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Once the timer passes below zero, the waitLolasMessage > 0 test fails, so the first
        // message is shown only once. A starting value of 0 or less never shows it.
        if(!IntroMassageCanvas.activeSelf && waitLolasMessage > 0)
        {
            waitLolasMessage -= Time.deltaTime;
            if(waitLolasMessage < 0)
            {
                ShowLolasMessage();
            }
        }
    }

    public void ShowLolasMessage()
    {
        MessageSqnc = 1; //1st Message
        Msg_text.text = "Alden, Yaya. Ito na ang tamang panahon para hanapin n'yo ang susi ng inyong forever.";

        pauseSystem.Freeze();
        IntroMassageCanvas.SetActive(true);
    }

    public void ShowLolasMessage2()
    {
        MessageSqnc = 2; //2nd Message
        Msg_text.text = "Subalit may mga pagsubok na hahadlang para mahanap ang susi na ito.";
    }

    public void ShowLolasMessage3()
    {
        MessageSqnc = 3; //3rd Message
        Msg_text.text = "Simulan nyo na ang paglalakbay...";
    }

    public void ShowLolasMessage4()
    {
        MessageSqnc = 4; //4th Message
        Msg_text.text = "At Ikaw! Oo Ikaw nga! Ikaw na nagcocontrol kay Alden at Yaya sa larong ito.";
    }

    public void ShowLolasMessage5()
    {
        MessageSqnc = 5; //5th Message
        Msg_text.text = "Huwag mong biguin si Yaya at Alden na mahanap ang forever nila. BABALA!!!";
    }

    public void HideLolasMessage()
    {
        // Calls made before the first message (case 0) do nothing.
        switch (MessageSqnc)
        {
            case 0: //Nothing
                break;
            
            case 1: //message 1
                ShowLolasMessage2(); // open message 2
                break;
            
            case 2: //message 2
                ShowLolasMessage3(); // open message 3
                break;
            
            case 3: //message 3
                ShowLolasMessage4(); // open message 4
                break;

            case 4: //message 4
                ShowLolasMessage5(); // open message 5
                break;
            
            case 5: //message 5
                IntroMassageCanvas.SetActive(false);
                pauseSystem.UnFreeze();
                break;
        }
    }
}
