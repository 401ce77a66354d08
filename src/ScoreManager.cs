using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public static int score;
    private Text text;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        score = PlayerPrefs.GetInt("PlayerCurrentScore");
    }

    // Update is called once per frame
    void Update()
    {
        text.text = string.Empty + score;
    }

    //a penalty is negative
    public static void AddPoints(int pointsToAdd)
    {
        score += pointsToAdd;
        PlayerPrefs.SetInt("PlayerCurrentScore", score);
    }
}
