// The start: plays the engine's part for level one, as Unity would from its scene, and prints
// what a player would see after each step.
using System;
using System.Linq;
using UnityEngine;

LevelOne level = new LevelOne();
EngineHost.Step();
Show("New Game, level one starts");

EngineHost.SetAxis("Horizontal", 1f);
EngineHost.Step(30);
Show("Alden walks right");

level.spike.SendMessage("OnTriggerEnter2D", level.alden.GetComponent<Collider2D>());
EngineHost.Step(15);
Land(level.alden);
Show("Alden touches the spike, is knocked back and lands");

EngineHost.Press(KeyCode.Tab);
EngineHost.Step(20);
Show("Tab: Yaya takes control and walks");
EngineHost.Press(KeyCode.Tab);
EngineHost.Step();
Show("Tab: control goes back to Alden");

EngineHost.Press(KeyCode.Escape);
EngineHost.Step(20);
Show("Escape: paused");
EngineHost.Press(KeyCode.Escape);
EngineHost.Step();
Show("Escape: resumed");

while (level.alden.transform.position.x < level.door.transform.position.x)
{
    EngineHost.Step();
}
level.door.SendMessage("OnTriggerEnter2D", level.alden.GetComponent<Collider2D>());
EngineHost.SetAxis("Horizontal", 0f);
EngineHost.SetAxis("Vertical", 1f);
EngineHost.Step();
Show("Alden reaches the door and holds up");

// The stand-in has no gravity: the host puts the character back on the ground, a soft landing.
void Land(GameObject character)
{
    Rigidbody2D body = character.GetComponent<Rigidbody2D>();
    character.SendMessage("OnCollisionEnter2D", new Collision2D { relativeVelocity = body.velocity });
    body.velocity = new Vector2(body.velocity.x, 0f);
    character.transform.position = new Vector3(character.transform.position.x, 0f);
}

void Show(string step)
{
    Console.WriteLine(step);
    Console.WriteLine($"  Alden {level.alden.transform.position} hearts {Hearts("AHealth")} lives {level.lives.AldenLifeCount.text}{(level.aldenControl.activeControl ? " (in control)" : "")}");
    Console.WriteLine($"  Yaya  {level.yaya.transform.position} hearts {Hearts("YHealth")} lives {level.lives.YayaLifeCount.text}{(level.yayaControl.activeControl ? " (in control)" : "")}");
    Console.WriteLine($"  score {level.score.text}, camera at {level.cameraControl.transform.position}, {(Time.timeScale == 0f ? "paused" : "playing")}, level {Application.loadedLevelName}");
}

// the hearts shown, counted from the HealthManager's ui elements
int Hearts(string prefix)
{
    return typeof(HealthManager).GetFields().Where(f => f.Name.StartsWith(prefix)).Count(f => ((GameObject)f.GetValue(level.health)).activeSelf);
}
