/*
 * Keeps the health of two characters in static fields and saves it to PlayerPrefs under
 * AldenCurrentHealth and YayaCurrentHealth. Other scripts change it through the static Hurt, Add,
 * Restore and Kill methods. Update reacts once per death by starting a LevelManager respawn and
 * taking a life through LifeManager, and it redraws five UI icons per character. A death flag
 * blocks repeat handling until the respawn coroutine clears it. A per-character cooldown makes the
 * Hurt methods ignore hits for HurtInterval seconds after one lands.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class HealthManager : MonoBehaviour
{
    public static int AldenHealth;
    public static int YayaHealth;
    public static bool respawning;
    public static float HurtInterval = 0.5f; //seconds without damage after getting hurt
    /// <summary>
    /// Remaining cooldown in seconds; HurtAlden starts it at HurtInterval and Update counts it
    /// down.
    /// </summary>
    public static float AldenHurtInterval;
    public static float YayaHurtInterval;
    PlayerController Alden;
    YayaDubController YayaDub;
    LevelManager levelManager; //for respawning
    LifeManager lifeSystem;
    /// <summary>
    /// Set by Update when a death is handled and cleared by LevelManager after the respawn delay;
    /// Level1Intro also reads it.
    /// </summary>
    public static bool AldenIsDead;
    public static bool YayaIsDead;
    

    //Player health ui elements
    public GameObject AHealth1; //health1 ui element
    public GameObject AHealth2; //health2 ui element
    public GameObject AHealth3; //health3 ui element
    public GameObject AHealth4; //health4 ui element
    public GameObject AHealth5; //health5 ui element   
    public GameObject YHealth1; 
    public GameObject YHealth2; 
    public GameObject YHealth3; 
    public GameObject YHealth4; 
    public GameObject YHealth5; 
    void Start()
    {
        // GetInt returns 0 for a key never saved, and Update treats 0 health as a death.
        AldenHealth = PlayerPrefs.GetInt("AldenCurrentHealth");
        YayaHealth = PlayerPrefs.GetInt("YayaCurrentHealth");
        // These references are looked up once; Update calls into them, so each object must exist
        // in the scene.
        levelManager = FindObjectOfType<LevelManager>();
        lifeSystem = FindObjectOfType<LifeManager>();
        Alden = FindObjectOfType<PlayerController>();
        YayaDub = FindObjectOfType<YayaDubController>();
        AldenIsDead = false;
        YayaIsDead = false;
    }

    void Update()
    {
        // The flag makes this run once per death. Without it, each frame until the respawn
        // coroutine ends would start another respawn and take another life.
        if(AldenHealth <= 0 && !AldenIsDead)
        {
            // Clamping matters for the display: negative health would fall to the default case
            // below and show all five icons.
            AldenHealth = 0;
            // If this character is the one under control it returns to the checkpoint; otherwise
            // it reappears where the other character stands.
            if(Alden.activeControl == true)
            {
                levelManager.RespawnAlden();
            }
            else
            {
                levelManager.RespawnAldenToYaya();
            }
            lifeSystem.TakeAldenLife();
            AldenIsDead = true;
        }
        if(YayaHealth <= 0 && !YayaIsDead)
        {
            YayaHealth = 0;
            if(YayaDub.activeControl == true)
            {
                levelManager.RespawnYaya();
            }
            else
            {
                levelManager.RespawnYayaToAlden();
            }
            lifeSystem.TakeYayaLife();
            YayaIsDead = true;
        }
        // Shows the first N icons for health N: for example, 3 lights icons 1 to 3 and hides 4 and
        // 5. Values above 5 fall to default and show all five.
        switch(AldenHealth)
        {
            case 0: //zero health
                AHealth1.SetActive(false);
                AHealth2.SetActive(false);
                AHealth3.SetActive(false);
                AHealth4.SetActive(false);
                AHealth5.SetActive(false);
                break;
            case 1: //1 health
                AHealth1.SetActive(true);
                AHealth2.SetActive(false);
                AHealth3.SetActive(false);
                AHealth4.SetActive(false);
                AHealth5.SetActive(false);
                break;
            case 2: //2 health
                AHealth1.SetActive(true);
                AHealth2.SetActive(true);
                AHealth3.SetActive(false);
                AHealth4.SetActive(false);
                AHealth5.SetActive(false);
                break;
            case 3: //3 health
                AHealth1.SetActive(true);
                AHealth2.SetActive(true);
                AHealth3.SetActive(true);
                AHealth4.SetActive(false);
                AHealth5.SetActive(false);
                break;
            case 4: //4 health
                AHealth1.SetActive(true);
                AHealth2.SetActive(true);
                AHealth3.SetActive(true);
                AHealth4.SetActive(true);
                AHealth5.SetActive(false);
                break;
            case 5: //5 health
                AHealth1.SetActive(true);
                AHealth2.SetActive(true);
                AHealth3.SetActive(true);
                AHealth4.SetActive(true);
                AHealth5.SetActive(true);
                break;
            default: //anything else
                AHealth1.SetActive(true);
                AHealth2.SetActive(true);
                AHealth3.SetActive(true);
                AHealth4.SetActive(true);
                AHealth5.SetActive(true);
                break;
        }
        switch(YayaHealth)
        {
            case 0: //zero health
                YHealth1.SetActive(false);
                YHealth2.SetActive(false);
                YHealth3.SetActive(false);
                YHealth4.SetActive(false);
                YHealth5.SetActive(false);
                break;
            case 1: //1 health
                YHealth1.SetActive(true);
                YHealth2.SetActive(false);
                YHealth3.SetActive(false);
                YHealth4.SetActive(false);
                YHealth5.SetActive(false);
                break;
            case 2: //2 health
                YHealth1.SetActive(true);
                YHealth2.SetActive(true);
                YHealth3.SetActive(false);
                YHealth4.SetActive(false);
                YHealth5.SetActive(false);
                break;
            case 3: //3 health
                YHealth1.SetActive(true);
                YHealth2.SetActive(true);
                YHealth3.SetActive(true);
                YHealth4.SetActive(false);
                YHealth5.SetActive(false);
                break;
            case 4: //4 health
                YHealth1.SetActive(true);
                YHealth2.SetActive(true);
                YHealth3.SetActive(true);
                YHealth4.SetActive(true);
                YHealth5.SetActive(false);
                break;
            case 5: //5 health
                YHealth1.SetActive(true);
                YHealth2.SetActive(true);
                YHealth3.SetActive(true);
                YHealth4.SetActive(true);
                YHealth5.SetActive(true);
                break;
            default: //anything else
                YHealth1.SetActive(true);
                YHealth2.SetActive(true);
                YHealth3.SetActive(true);
                YHealth4.SetActive(true);
                YHealth5.SetActive(true);
                break;
        }
        // Counts down by frame time and may end slightly below zero; HurtAlden accepts hits at any
        // value of 0 or less.
        if(AldenHurtInterval > 0)
        {
            AldenHurtInterval -= Time.deltaTime; //not taking any damage during cooldown
        }
        if(YayaHurtInterval > 0)
        {
            YayaHurtInterval -= Time.deltaTime; 
        }
    }

    //static used as function that can be used everywhere without needing a gameObject HealthManager
    public static void RestoreAldenHealth()
    {
        // Full health comes from PlayerMaxHealth and is saved, so the next level starts with it.
        AldenHealth = PlayerPrefs.GetInt("PlayerMaxHealth");
        PlayerPrefs.SetInt("AldenCurrentHealth", AldenHealth);
    }
    /// <summary>
    /// Same as RestoreAldenHealth for the other character: sets health to PlayerMaxHealth and saves
    /// it.
    /// </summary>
    public static void RestoreYayaHealth()
    {
        YayaHealth = PlayerPrefs.GetInt("PlayerMaxHealth");
        PlayerPrefs.SetInt("YayaCurrentHealth", YayaHealth);
    }

    /// <summary>
    /// Adds health capped at PlayerMaxHealth. With a max of 5, health 2 plus 2 gives 4, while
    /// health 3 plus 4 would be 7, so it is set to 5.
    /// </summary>
    public static void AddAldenHealth(int HealthToGive)
    {
        if(AldenHealth + HealthToGive < PlayerPrefs.GetInt("PlayerMaxHealth"))
        {
            AldenHealth += HealthToGive;
            PlayerPrefs.SetInt("AldenCurrentHealth", AldenHealth);
        }
        else
        {
            AldenHealth = PlayerPrefs.GetInt("PlayerMaxHealth");
            PlayerPrefs.SetInt("AldenCurrentHealth", AldenHealth);
        }
    }
    public static void AddYayaHealth(int HealthToGive)
    {
        if(YayaHealth + HealthToGive < PlayerPrefs.GetInt("PlayerMaxHealth"))
        {
            YayaHealth += HealthToGive;
            PlayerPrefs.SetInt("YayaCurrentHealth", YayaHealth);
        }
        else
        {
            YayaHealth = PlayerPrefs.GetInt("PlayerMaxHealth");
            PlayerPrefs.SetInt("YayaCurrentHealth", YayaHealth);
        }
    }

    //Hurt Alden 
    public static void HurtAlden(int damageToGive)
    {
        // Hits during the cooldown are dropped, not queued. With HurtInterval 0.5, a second hit
        // 0.2 seconds after the first does nothing.
        if(AldenHurtInterval <= 0)
        {
            AldenHurtInterval = HurtInterval;
            // There is no floor here; health can go below zero, and Update clamps it to 0 on its
            // next frame.
            AldenHealth -= damageToGive; //health-=
            PlayerPrefs.SetInt("AldenCurrentHealth", AldenHealth);
        }
    }

    public static void HurtYaya(int damageToGive)
    {
        if(YayaHurtInterval <= 0)
        {
            YayaHurtInterval = HurtInterval;
            YayaHealth -= damageToGive; //health-=
            PlayerPrefs.SetInt("YayaCurrentHealth", YayaHealth);
        }
    }

    /// <summary>
    /// Skips the cooldown; Update handles the death on its next frame.
    /// </summary>
    public static void KillAlden() //meaning no matter how much health you have, you die
    {
        AldenHealth = 0;
        PlayerPrefs.SetInt("AldenCurrentHealth", AldenHealth);
    }
    public static void KillYaya()
    {
        YayaHealth = 0;
        PlayerPrefs.SetInt("YayaCurrentHealth", YayaHealth);
    }
}
