using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// RespawnAldenCo and RespawnYayaCo return a character here, so it must be set before either
    /// runs.
    /// </summary>
    public GameObject currentCheckpoint; //initially this checkpoint will be the point where the player spawns
    private PlayerController player;
    private YayaDubController YayaDub;
    public GameObject deathParticle;
    public GameObject respawnParticle;

    public float respawnDelay;
    private CameraController cam;
    public int pointPenaltyOnDeath;
    float gravityStore;
    // Yaya's own, as her respawn can wait while Alden's does
    float yayaGravityStore;
    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<PlayerController>();
        YayaDub = FindObjectOfType<YayaDubController>();
        cam = FindObjectOfType<CameraController>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void RespawnAlden()
    {
        // The coroutine is started by name, so the method must keep exactly this name.
        StartCoroutine("RespawnAldenCo");
    }

    public IEnumerator RespawnAldenCo() //when Alden Dies
    {
        // Alden is hidden and held where he died: with control, rendering and gravity off and
        // velocity cleared, the body cannot move during the delay.
        Instantiate(deathParticle, player.transform.position, player.transform.rotation);
        player.enabled = false; //turn off control

        player.GetComponent<Renderer>().enabled = false;
        // The camera stops following so it stays on the death spot during the delay.
        cam.isFollowing = false;
        // The stored gravity is put back after the delay, before control returns.
        gravityStore = player.GetComponent<Rigidbody2D>().gravityScale; //Store gravity
        player.GetComponent<Rigidbody2D>().gravityScale = 0;
        player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        // The point penalty applies at death, not at respawn.
        ScoreManager.AddPoints(-pointPenaltyOnDeath);
        
        yield return new WaitForSeconds(respawnDelay); //Respawn Delay
        player.GetComponent<Rigidbody2D>().gravityScale = gravityStore;
        player.transform.position = currentCheckpoint.transform.position; //transforms the players position to that of the current checkpoint
        player.enabled = true; //turn on control
        player.GetComponent<Renderer>().enabled = true; // to reappear. Same with script above
        // Health is restored before the dead flag clears, because a cleared flag with health still
        // at 0 would make HealthManager start another respawn.
        HealthManager.RestoreAldenHealth();
        HealthManager.AldenIsDead = false;
        player.knockBackCount = 0f;
        cam.isFollowing = true;
        // The respawn effect plays at the checkpoint, where Alden now stands.
        Instantiate(respawnParticle, currentCheckpoint.transform.position, currentCheckpoint.transform.rotation);
    }
    public void RespawnAldenToYaya()
    {
        // This is used when Yaya holds control, so Alden returns beside her instead of at the
        // checkpoint.
        StartCoroutine("RespawnAldenToYayaCo");
    }

    public IEnumerator RespawnAldenToYayaCo() //when Alden Dies and Yayadub is the active control
    {
        // Yaya's position is copied at the moment of death, so Alden reappears where she stood
        // then, not where she is after the delay.
        Vector3 RespawnPos = new Vector3(YayaDub.transform.position.x, YayaDub.transform.position.y, YayaDub.transform.position.z);
        Instantiate(deathParticle, player.transform.position, player.transform.rotation);
        player.enabled = false; //turn off control

        player.GetComponent<Renderer>().enabled = false;
        cam.isFollowing = false;
        gravityStore = player.GetComponent<Rigidbody2D>().gravityScale; //Store gravity
        player.GetComponent<Rigidbody2D>().gravityScale = 0;
        player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        ScoreManager.AddPoints(-pointPenaltyOnDeath);
        
        yield return new WaitForSeconds(respawnDelay); //Respawn Delay
        player.GetComponent<Rigidbody2D>().gravityScale = gravityStore;
        player.transform.position = RespawnPos; //transforms the players position to where Yaya was when Alden died
        player.enabled = true; //turn on control
        player.GetComponent<Renderer>().enabled = true; // to reappear. Same with script above
        HealthManager.RestoreAldenHealth();
        HealthManager.AldenIsDead = false;
        player.knockBackCount = 0f;
        cam.isFollowing = true;
        Instantiate(respawnParticle, RespawnPos, YayaDub.transform.rotation);
    }

    public void RespawnYaya()
    {
        StartCoroutine("RespawnYayaCo");
    }

    /// <summary>
    /// These are the same steps as RespawnAldenCo, applied to Yaya, who returns to the current
    /// checkpoint.
    /// </summary>
    public IEnumerator RespawnYayaCo() //when Yaya dies
    {
        Instantiate(deathParticle, YayaDub.transform.position, YayaDub.transform.rotation);
        YayaDub.enabled = false; //turn off control

        YayaDub.GetComponent<Renderer>().enabled = false;
        cam.isFollowing = false;
        yayaGravityStore = YayaDub.GetComponent<Rigidbody2D>().gravityScale; //Store gravity
        YayaDub.GetComponent<Rigidbody2D>().gravityScale = 0;
        YayaDub.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        ScoreManager.AddPoints(-pointPenaltyOnDeath);
        yield return new WaitForSeconds(respawnDelay); //Respawn Delay
        YayaDub.GetComponent<Rigidbody2D>().gravityScale = yayaGravityStore;
        YayaDub.transform.position = currentCheckpoint.transform.position; //transforms the YayaDubs position to that of the current checkpoint
        YayaDub.enabled = true; //turn on control
        YayaDub.GetComponent<Renderer>().enabled = true; // to reappear. Same with script above
        HealthManager.RestoreYayaHealth();
        HealthManager.YayaIsDead = false;
        YayaDub.knockBackCount = 0f;
        cam.isFollowing = true;
        Instantiate(respawnParticle, currentCheckpoint.transform.position, currentCheckpoint.transform.rotation);
    }

    public void RespawnYayaToAlden()
    {
        StartCoroutine("RespawnYayaToAldenCo");
    }

    /// <summary>
    /// This mirrors RespawnAldenToYayaCo: Alden's position is taken when Yaya dies, not after the
    /// delay.
    /// </summary>
    public IEnumerator RespawnYayaToAldenCo() //when Yaya dies and Alden is the active control
    {
        Vector3 RespawnPos = new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z);
        Instantiate(deathParticle, YayaDub.transform.position, YayaDub.transform.rotation);
        YayaDub.enabled = false; //turn off control

        YayaDub.GetComponent<Renderer>().enabled = false;
        cam.isFollowing = false;
        yayaGravityStore = YayaDub.GetComponent<Rigidbody2D>().gravityScale; //Store gravity
        YayaDub.GetComponent<Rigidbody2D>().gravityScale = 0;
        YayaDub.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        ScoreManager.AddPoints(-pointPenaltyOnDeath);
        yield return new WaitForSeconds(respawnDelay); //Respawn Delay
        YayaDub.GetComponent<Rigidbody2D>().gravityScale = yayaGravityStore;
        YayaDub.transform.position = RespawnPos; //transforms the YayaDubs position to where Alden was when Yaya died
        YayaDub.enabled = true; //turn on control
        YayaDub.GetComponent<Renderer>().enabled = true; // to reappear. Same with script above
        HealthManager.RestoreYayaHealth();
        HealthManager.YayaIsDead = false;
        YayaDub.knockBackCount = 0f;
        cam.isFollowing = true;
        Instantiate(respawnParticle, RespawnPos, player.transform.rotation);
    }
}
