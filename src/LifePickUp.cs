using UnityEngine;

public class LifePickUp : MonoBehaviour {

    private LifeManager lifeSystem;
    public AudioSource lifeSound;
    // Use this for initialization
    void Start () {
        lifeSystem = FindObjectOfType<LifeManager>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    //to give life to Player if they touch Live Icon
    void OnTriggerEnter2D(Collider2D other)
    {
        // Both the component and the exact object name must match, so a renamed character collects
        // nothing. The two checks are separate ifs, not else-if.
        if (other.GetComponent<PlayerController>() != null && other.name == "Player")
        {
            lifeSound.Play();
            lifeSystem.GiveAldenLife();
            Destroy(gameObject);
        }

        if (other.GetComponent<YayaDubController>() != null && other.name == "YayaDub")
        {
            lifeSound.Play();
            lifeSystem.GiveYayaLife();
            Destroy(gameObject);
        }
    }
}
