using UnityEngine;

public class LevelLoader : MonoBehaviour
{
    public bool playerInZone; //whether the player is in the the zone to activate this level loader
    public string levelToLoad; //what level this loader loads

    // Start is called before the first frame update
    void Start()
    {
        playerInZone = false;
    }

    // Update is called once per frame
    void Update()
    {
        // This fires on every frame that up is held in the zone. levelToLoad must name a scene in
        // the build.
        if(Input.GetAxisRaw("Vertical") > 0 && playerInZone) //load level if player is touching level loader and hits "Up button"
        {
            Application.LoadLevel(levelToLoad);
        }
    }

    public void LoadLevel()
    {
        Application.LoadLevel(levelToLoad);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only Alden, named Player, arms the zone, and YayaDub entering it has no effect.
        if(other.name == "Player")
        {
            playerInZone = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.name == "Player")
        {
            playerInZone = false;
        }
    }
}
