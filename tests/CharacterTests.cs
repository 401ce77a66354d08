/*
 * Tests how characters move and how they interact with the camera, the parallax background,
 * hazards, hard landings and ladders. Each test builds a fresh LevelOne and drives it only through
 * EngineHost's axes, key presses and steps, then reads positions, velocities and flags.
 */
using UnityEngine;
using Xunit;

public class CharacterTests : SceneTest
{
    /// <summary>
    /// Rebuilt for each test, because xUnit runs the constructor once per fact.
    /// </summary>
    LevelOne level;

    public CharacterTests()
    {
        level = new LevelOne();
    }

    [Fact]
    public void ControlWalksFacesJumpsAndTabHandsItOver()
    {
        Rigidbody2D alden = level.alden.GetComponent<Rigidbody2D>();
        Rigidbody2D yaya = level.yaya.GetComponent<Rigidbody2D>();
        // Alden starts in control, so only Alden should move while Yaya stays at x -1.
        EngineHost.SetAxis("Horizontal", 1f);
        EngineHost.Step(10);
        // Ten steps holding right are expected to leave Alden at x 1, compared to three decimal
        // places.
        Assert.Equal(1f, level.alden.transform.position.x, 3);
        Assert.Equal(1f, level.alden.transform.localScale.x);
        Assert.Equal(-1f, level.yaya.transform.position.x);

        EngineHost.SetAxis("Horizontal", -1f);
        // With the axis at -1 and Space pressed on the ground, one step should flip the facing to
        // -1 and set velocity (-5, 10): horizontal speed 5 and jump speed 10.
        EngineHost.Press(KeyCode.Space);
        EngineHost.Step();
        Assert.Equal(-1f, level.alden.transform.localScale.x);
        Assert.Equal(new Vector2(-5f, 10f), alden.velocity);

        // in the air, Space does not jump
        level.alden.transform.position = new Vector3(0f, 2f);
        alden.velocity = Vector2.zero;
        EngineHost.Press(KeyCode.Space);
        EngineHost.Step();
        Assert.Equal(0f, alden.velocity.y);

        // Tab should hand control to Yaya, so Alden's horizontal velocity drops to 0 and Yaya
        // takes the held -1 axis as -5.
        EngineHost.Press(KeyCode.Tab);
        EngineHost.Step();
        Assert.False(level.aldenControl.activeControl);
        Assert.True(level.yayaControl.activeControl);
        Assert.Equal(0f, alden.velocity.x);
        Assert.Equal(-5f, yaya.velocity.x);
    }

    [Fact]
    public void CameraFollowsTheCharacterInControlAndStopsWhenTold()
    {
        EngineHost.SetAxis("Horizontal", 1f);
        EngineHost.Step(10);
        EngineHost.SetAxis("Horizontal", 0f);
        // A still step lets the camera settle on Alden at x 1, while the camera keeps its z of
        // -10.
        EngineHost.Step();
        Transform cam = level.cameraControl.transform;
        Assert.Equal(1f, cam.position.x, 3);
        Assert.Equal(-10f, cam.position.z);

        // After Tab the camera should reach Yaya at x -1 within two steps.
        EngineHost.Press(KeyCode.Tab);
        EngineHost.Step(2);
        Assert.Equal(-1f, cam.position.x, 3);

        // Once isFollowing is cleared, the camera x must stay the same over ten more steps.
        level.cameraControl.isFollowing = false;
        float stopped = cam.position.x;
        EngineHost.Step(10);
        Assert.Equal(stopped, cam.position.x);
    }

    [Fact]
    public void BackgroundShiftsAgainstTheCamera()
    {
        Camera cam = LevelOne.Place("Camera", 0f, 0f, -10f).AddComponent<Camera>();
        GameObject layer = LevelOne.Place("Layer", 0f, 0f, -2f);
        Parallax parallax = new GameObject("Parallax").AddComponent<Parallax>();
        parallax.mainCamera = cam;
        parallax.backgrounds = new[] { layer.transform };
        // With smoothing at 1000, one step is expected to apply the whole shift: a camera move of
        // 0.5 puts the layer at z -2 at x -1.
        parallax.smoothing = 1000f;
        EngineHost.Step();

        cam.transform.position = new Vector3(0.5f, 0f, -10f);
        EngineHost.Step();
        Assert.Equal(-1f, layer.transform.position.x, 3);
    }

    [Fact]
    public void HazardHurtsKnocksBackAndWaitsTheHurtInterval()
    {
        Rigidbody2D alden = level.alden.GetComponent<Rigidbody2D>();
        // The first step lets the scene start before the spike is touched.
        EngineHost.Step();
        EngineHost.SetAxis("Horizontal", 1f);
        Touch(level.spike, level.alden);
        EngineHost.Step();
        Assert.Equal(4, HealthManager.AldenHealth);
        Assert.True(level.health.AHealth4.activeSelf);
        Assert.False(level.health.AHealth5.activeSelf);
        // pushed left and up, away from the spike on its right; the keys wait
        Assert.Equal(new Vector2(-4f, 4f), alden.velocity);

        // The second touch comes inside the hurt interval that the first hit started, so health
        // stays at 4. After twelve steps, the held right axis sets the x velocity back to 5.
        Touch(level.spike, level.alden);
        EngineHost.Step(12);
        Assert.Equal(4, HealthManager.AldenHealth);
        Assert.Equal(5f, alden.velocity.x);
    }

    [Fact]
    public void AHardLandingCostsHealth()
    {
        EngineHost.Step();
        // A landing at relative velocity y -45 costs two hearts, taking health from 5 to 3.
        level.alden.SendMessage("OnCollisionEnter2D", new Collision2D { relativeVelocity = new Vector2(3f, -45f) });
        EngineHost.Step();
        Assert.Equal(3, HealthManager.AldenHealth);
        Assert.False(level.health.AHealth4.activeSelf);

        EngineHost.Step(30);
        // After thirty steps, a landing at y -20 costs nothing, so -20 stays under the damage
        // threshold.
        level.alden.SendMessage("OnCollisionEnter2D", new Collision2D { relativeVelocity = new Vector2(0f, -20f) });
        EngineHost.Step();
        Assert.Equal(3, HealthManager.AldenHealth);
    }

    [Fact]
    public void LadderClimbsWithoutGravityUntilLeft()
    {
        GameObject ladder = new GameObject("Ladder");
        ladder.AddComponent<LadderZone>();
        Rigidbody2D alden = level.alden.GetComponent<Rigidbody2D>();
        EngineHost.Step();
        Touch(ladder, level.alden);
        EngineHost.SetAxis("Vertical", 1f);
        EngineHost.Step();
        // While Alden is on the ladder, gravity is off and the vertical axis 1 climbs at y speed
        // 3.
        Assert.Equal(0f, alden.gravityScale);
        Assert.Equal(3f, alden.velocity.y);

        // Leaving the trigger should clear onLadder and restore gravityScale 3.
        Touch(ladder, level.alden, "OnTriggerExit2D");
        EngineHost.Step();
        Assert.False(level.aldenControl.onLadder);
        Assert.Equal(3f, alden.gravityScale);
    }
}
