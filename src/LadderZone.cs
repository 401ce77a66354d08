using UnityEngine;

public class LadderZone : MonoBehaviour
{
    private PlayerController thePlayer;
    private YayaDubController thePlayer2;
    // Start is called before the first frame update
    void Start()
    {
        // Both lookups take the first instance found, so each controller is expected once per
        // scene.
        thePlayer = FindObjectOfType<PlayerController>(); //refer player to the first player controller it finds
        thePlayer2 = FindObjectOfType<YayaDubController>(); 
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.name == "Player")
        {
            thePlayer.onLadder = true;
        }
        if(other.name == "YayaDub")
        {
            thePlayer2.onLadder = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.name == "Player")
        {
            thePlayer.onLadder = false;
        }
        if(other.name == "YayaDub")
        {
            thePlayer2.onLadder = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
