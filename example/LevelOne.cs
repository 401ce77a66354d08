// The host's part of a scene: the main menu's New Game, then level one as its scene would hold
// it, built from the game's own scripts.
using UnityEngine;
using UnityEngine.UI;

public class LevelOne
{
    public const int ground = 8; //the ground's layer
    public GameObject alden;
    public GameObject yaya;
    public PlayerController aldenControl;
    public YayaDubController yayaControl;
    public HealthManager health;
    public LifeManager lives;
    public LolasWisdomManager wisdom;
    public Text score;
    public CameraController cameraControl;
    public GameObject spike;
    public GameObject door;

    public LevelOne()
    {
        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.startLevel = "Level1";
        menu.MaxPlayerHealth = 5;
        menu.MaxPlayerLives = 3;
        menu.NewGame(); //as its button does

        GameObject floor = Place("Ground", 0f, -1f);
        floor.layer = ground;
        floor.AddComponent<Collider2D>().size = new Vector2(100f, 1f);
        alden = Character("Player", 0f);
        aldenControl = alden.AddComponent<PlayerController>();
        Configure(aldenControl);
        aldenControl.activeControl = true;
        alden.AddComponent<Grabber>();
        yaya = Character("YayaDub", -1f);
        yayaControl = yaya.AddComponent<YayaDubController>();
        Configure(yayaControl);

        LevelManager levelManager = new GameObject("LevelManager").AddComponent<LevelManager>();
        levelManager.currentCheckpoint = Place("Checkpoint", 0f, 0f);
        levelManager.deathParticle = new GameObject("DeathParticle");
        levelManager.respawnParticle = new GameObject("RespawnParticle");
        levelManager.respawnDelay = 1f;
        levelManager.pointPenaltyOnDeath = 10;

        health = new GameObject("HealthManager").AddComponent<HealthManager>();
        foreach (System.Reflection.FieldInfo heart in typeof(HealthManager).GetFields())
        {
            if (heart.FieldType == typeof(GameObject))
            {
                heart.SetValue(health, new GameObject(heart.Name));
            }
        }

        lives = new GameObject("LifeManager").AddComponent<LifeManager>();
        lives.AldenLifeCount = new GameObject("AldenLives").AddComponent<Text>();
        lives.YayaLifeCount = new GameObject("YayaLives").AddComponent<Text>();
        lives.gameOverScreen = Hidden("GameOverScreen");
        lives.mainMenu = "MainMenu";
        lives.waitAfterGameOver = 2f;

        PauseMenu pause = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        pause.pauseMenuCanvas = Hidden("PauseMenuCanvas");
        pause.mainMenu = "MainMenu";
        wisdom = new GameObject("LolasWisdomManager").AddComponent<LolasWisdomManager>();
        wisdom.LolasWisdomCanvas = Hidden("LolasWisdomCanvas");
        GameObject scoreLabel = new GameObject("Score");
        score = scoreLabel.AddComponent<Text>();
        scoreLabel.AddComponent<ScoreManager>();

        GameObject cameraObject = Place("Main Camera", 0f, 0f, -10f);
        Camera mainCamera = cameraObject.AddComponent<Camera>();
        cameraControl = cameraObject.AddComponent<CameraController>();
        Parallax parallax = new GameObject("Parallax").AddComponent<Parallax>();
        parallax.mainCamera = mainCamera;
        parallax.backgrounds = new[] { Place("Background", 0f, 0f, -2f).transform };
        parallax.smoothing = 1f;

        spike = Place("Spike", 3f, 0f);
        spike.AddComponent<HurtPlayerOnContact>().damageToGive = 1;
        door = Place("Door", 10f, 0f);
        LevelLoader loader = door.AddComponent<LevelLoader>();
        loader.levelToLoad = "Level2";
    }

    public static GameObject Place(string name, float x, float y, float z = 0f)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static GameObject Hidden(string name)
    {
        GameObject o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    static GameObject Character(string name, float x)
    {
        GameObject body = Place(name, x, 0f);
        body.AddComponent<Collider2D>();
        body.AddComponent<Rigidbody2D>().gravityScale = 3f;
        body.AddComponent<Renderer>();
        body.AddComponent<FallDamage>();
        return body;
    }

    // The two controllers hold the same members.
    static void Configure(dynamic controller)
    {
        controller.moveSpeed = 5f;
        controller.jumpHeight = 10f;
        controller.climbSpeed = 3f;
        GameObject feet = Place("GroundCheck", controller.transform.position.x, -0.5f);
        feet.transform.parent = controller.transform;
        controller.groundCheck = feet.transform;
        controller.groundCheckRadius = 0.2f;
        controller.whatIsGround = (LayerMask)(1 << ground);
        controller.knockBack = 4f;
        controller.knockBackLength = 0.2f;
    }
}
