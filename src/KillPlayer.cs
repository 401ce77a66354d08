using UnityEngine;

public class KillPlayer : MonoBehaviour
{
    public LevelManager levelManager;
    // Start is called before the first frame update
    void Start()
    {
        levelManager = FindObjectOfType<LevelManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.name == "Player")
        {
            // The hurt cooldown is skipped, and HealthManager's next Update sees zero health and
            // respawns.
            HealthManager.KillAlden();
        }
        else if(other.name == "YayaDub")
        {
            HealthManager.KillYaya();
        }
    }
}
