/*
 * Tests the timed intro messages, enemy patrol and stomping, grabbing movable objects, and doors.
 * The Block helper lays colliders on the ground layer so that EnemyPatrol's probes can find walls
 * and floor. Each test builds its own objects and checks their state after a given number of
 * steps.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : SceneTest
{
    static GameObject Block(float x, float y, float width, float height)
    {
        // Places a block centred at (x, y) on the ground layer, with a box of the given width and
        // height.
        GameObject block = LevelOne.Place("Block", x, y);
        block.layer = LevelOne.ground;
        block.AddComponent<Collider2D>().size = new Vector2(width, height);
        return block;
    }

    [Fact]
    public void LolasIntroRunsItsFiveStepsFrozen()
    {
        PauseMenu pause = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        pause.pauseMenuCanvas = new GameObject("PauseMenuCanvas");
        IntroManager intro = new GameObject("IntroManager").AddComponent<IntroManager>();
        intro.IntroMassageCanvas = new GameObject("IntroCanvas");
        intro.IntroMassageCanvas.SetActive(false);
        intro.Msg_text = new GameObject("Message").AddComponent<Text>();
        // With a wait of 1, the message is hidden after 45 steps and shown by step 55.
        intro.waitLolasMessage = 1f;
        EngineHost.Step(45);
        Assert.False(intro.IntroMassageCanvas.activeSelf);

        EngineHost.Step(10);
        Assert.True(intro.IntroMassageCanvas.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        string first = intro.Msg_text.text;
        // Four calls step through messages 2 to 5, and the canvas stays open throughout.
        for (int step = 2; step <= 5; step++)
        {
            intro.HideLolasMessage();
            Assert.True(intro.IntroMassageCanvas.activeSelf);
        }
        Assert.NotEqual(first, intro.Msg_text.text);
        Assert.StartsWith("Huwag", intro.Msg_text.text);
        // The fifth call closes the intro and restores timeScale to 1.
        intro.HideLolasMessage();
        EngineHost.Step();
        Assert.False(intro.IntroMassageCanvas.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void LevelOneShowsItsTimedMessage()
    {
        LevelOne level = new LevelOne();
        Level1Intro intro = new GameObject("Level1Intro").AddComponent<Level1Intro>();
        intro.LolasIntroMessage = new GameObject("LolasIntroMessage");
        intro.LolasIntroMessage.SetActive(false);
        intro.wisdomText = new GameObject("WisdomText").AddComponent<Text>();
        intro.waitLolasMessage = 1f;
        // After 55 steps with a wait of 1, the message shows and play is frozen.
        EngineHost.Step(55);
        Assert.True(intro.LolasIntroMessage.activeSelf);
        Assert.StartsWith("UNANG YUGTO", intro.wisdomText.text);
        Assert.Equal(0f, Time.timeScale);

        intro.CloseLolasInitMessage();
        EngineHost.Step();
        Assert.False(intro.LolasIntroMessage.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void EnemyTurnsAtAWallAndAtAnEdge()
    {
        // The floor spans x -5 to 5 at y -1. The wall block spans x 3 to 4 and stands in the
        // enemy's way when it moves right from x 1.5.
        Block(0f, -1f, 10f, 1f);
        Block(3.5f, 0f, 1f, 3f);
        GameObject enemy = LevelOne.Place("Enemy", 1.5f, 0f);
        Rigidbody2D body = enemy.AddComponent<Rigidbody2D>();
        EnemyPatrol patrol = enemy.AddComponent<EnemyPatrol>();
        patrol.moveSpeed = 2f;
        patrol.moveRight = true;
        patrol.wallCheckRadius = 0.1f;
        // The layer number becomes a one-bit mask for the wall and edge probes.
        patrol.whatIsWall = 1 << LevelOne.ground;
        // the probes sit ahead of an enemy that faces left at localScale.x 1
        patrol.wallCheck = LevelOne.Place("WallCheck", 0.9f, 0f).transform;
        patrol.wallCheck.parent = enemy.transform;
        patrol.edgeCheck = LevelOne.Place("EdgeCheck", 0.9f, -0.6f).transform;
        patrol.edgeCheck.parent = enemy.transform;

        // Within fifty steps the wall probe should meet the wall, so the enemy turns left at speed
        // 2, ending before x 2.5.
        EngineHost.Step(50);
        Assert.False(patrol.moveRight);
        Assert.Equal(-2f, body.velocity.x);
        Assert.True(enemy.transform.position.x < 2.5f);

        // Two hundred more steps bring the edge probe past the floor's left end near x -5, so the
        // enemy turns right again before leaving the floor.
        EngineHost.Step(200);
        Assert.True(patrol.moveRight);
        Assert.True(enemy.transform.position.x > -5f);
    }

    [Fact]
    public void StompingDamagesBouncesAndDestroysTheEnemy()
    {
        GameObject enemy = new GameObject("Enemy");
        enemy.tag = "Enemy";
        enemy.AddComponent<Collider2D>();
        EnemyHealthManager enemyHealth = enemy.AddComponent<EnemyHealthManager>();
        enemyHealth.enemyHealth = 2;
        GameObject stomper = new GameObject("Player");
        Rigidbody2D body = stomper.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(3f, -8f);
        GameObject feet = new GameObject("Feet");
        feet.transform.parent = stomper.transform;
        GameObject stomp = new GameObject("Stomp");
        // The Rigidbody2D sits two levels up, on Player above Feet, and is the body the stomp has
        // to bounce.
        stomp.transform.parent = feet.transform;
        HurtEnemyOnContact hurt = stomp.AddComponent<HurtEnemyOnContact>();
        hurt.damageToGive = 1;
        hurt.bounceOnEnemy = 12f;

        Touch(stomp, enemy);
        EngineHost.Step();
        Assert.Equal(1, enemyHealth.enemyHealth);
        // The bounce replaces only the y velocity with 12, keeping x at 3, and the enemy's health
        // drops from 2 to 1.
        Assert.Equal(new Vector2(3f, 12f), body.velocity);
        Assert.True(enemy);

        Touch(stomp, enemy);
        EngineHost.Step();
        // A second stomp takes the last health point, and the destroyed enemy reads false.
        Assert.False(enemy);
    }

    [Fact]
    public void BGrabsAMovableObjectAndPullsItUntilTheGripBreaks()
    {
        GameObject holder = new GameObject("Player");
        holder.AddComponent<Collider2D>();
        Rigidbody2D holderBody = holder.AddComponent<Rigidbody2D>();
        Grabber grabber = holder.AddComponent<Grabber>();
        GameObject crate = LevelOne.Place("Crate", 1.5f, 0f);
        crate.tag = "Movable";
        crate.AddComponent<Collider2D>();
        Rigidbody2D crateBody = crate.AddComponent<Rigidbody2D>();
        // The crate sits 1.5 to the right of the holder and has mass 2.
        crateBody.mass = 2f;

        EngineHost.Press(KeyCode.B);
        EngineHost.Step();
        // Holding B grabs the crate, sets the holder's drag to 60 and pulls the crate toward the
        // holder, giving it a negative x velocity.
        Assert.True(grabber.grabbed);
        Assert.Equal(60f, holderBody.drag);
        Assert.True(crateBody.velocity.x < 0f);
        EngineHost.Release(KeyCode.B);
        EngineHost.Step();
        Assert.False(grabber.grabbed);
        Assert.Equal(0f, holderBody.drag);

        EngineHost.Press(KeyCode.B);
        EngineHost.Step();
        // Moving the holder to x -1 puts it 2.5 from the crate, which should break the grip and
        // reset the drag to 0.
        holder.transform.position = new Vector3(-1f, 0f);
        EngineHost.Step();
        Assert.False(grabber.grabbed);
        Assert.Equal(0f, holderBody.drag);
    }

    [Fact]
    public void UpInsideADoorLoadsItsLevel()
    {
        GameObject door = new GameObject("Door");
        door.AddComponent<LevelLoader>().levelToLoad = "Level2";
        GameObject alden = new GameObject("Player");
        alden.AddComponent<Collider2D>();
        // Holding up outside a door must load nothing; loadedLevelName stays null after the reset.
        EngineHost.SetAxis("Vertical", 1f);
        EngineHost.Step();
        Assert.Null(Application.loadedLevelName);

        Touch(door, alden);
        EngineHost.Step();
        Assert.Equal("Level2", Application.loadedLevelName);
    }
}
