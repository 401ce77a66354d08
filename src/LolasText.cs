using UnityEngine;
using UnityEngine.UI;

public class LolasText : MonoBehaviour {
    
    public static string wText;
    private Text text;
    // Use this for initialization
    void Start () {
        text = GetComponent<Text>();


    }
    
    // Update is called once per frame
    void Update () {
        // Refreshed every frame from the static field, and concatenating with an empty string
        // shows null as empty.
        text.text = string.Empty + wText;
        
    }
    //to set other scripts text
    public static void ShowText(string WisdomText)
    {
        wText = WisdomText;
    }
}
