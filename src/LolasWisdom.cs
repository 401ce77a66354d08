/*
 * A pickup that reacts when either character touches it. It puts its Wisdom text into LolasText,
 * opens the wisdom panel (which freezes play through the pause menu) and destroys itself. It then
 * grants addLife lives and addHealth health to the character that touched it. The reward labels
 * are filled in first.
 */
using UnityEngine;
using UnityEngine.UI;

public class LolasWisdom : MonoBehaviour {

    
    private LolasWisdomManager wisdomManager;
    public string Wisdom;
    private LifeManager lifeSystem;
    private HealthManager healthSystem;
    public AudioSource lifeSound;
    public Text addLifeText;
    public Text addHealthText;
    public int addLife;
    public int addHealth;

    // Use this for initialization
    void Start () {
       
        wisdomManager = FindObjectOfType<LolasWisdomManager>();
        lifeSystem = FindObjectOfType<LifeManager>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        // The labels are updated for any collider carrying either controller, even if its name
        // matches neither branch below.
        if (other.GetComponent<PlayerController>() != null || other.GetComponent<YayaDubController>() != null)
        {
            addLifeText.text = "x " + addLife;
            addHealthText.text = "x " + addHealth;
            if (other.name == "Player")
            { 
                LolasText.ShowText(Wisdom);
                wisdomManager.ShowWisdom();
                // Unity delays the actual destruction until the end of the frame, so the rewards
                // below are still granted.
                Destroy(gameObject);
                lifeSound.Play();                
                // addLife lives are granted, as the label shows.
                for(int i = 0; i < addLife; i++)
                {
                    // Each call adds one life, saves it and refreshes the label, so addLife 3
                    // gives +3. A value of 0 or less gives none.
                    lifeSystem.GiveAldenLife();
                }
                if(addHealth > 0)
                {
                    // Health is added only for a positive amount.
                    HealthManager.AddAldenHealth(addHealth);
                }
            }
            else if (other.name == "YayaDub")
            {
                LolasText.ShowText(Wisdom);
                wisdomManager.ShowWisdom();
                Destroy(gameObject);
                lifeSound.Play();
                for (int i = 0; i < addLife; i++)
                {
                    lifeSystem.GiveYayaLife();
                }
                if (addHealth > 0)
                {
                    HealthManager.AddYayaHealth(addHealth);
                }

            }
        }
    }
    
}
