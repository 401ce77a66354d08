// Stand-in for the Unity engine: time, input, saved values, the application and 2D queries.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        // the frame's time times timeScale, so nothing counts down while paused
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    // counts scaled time, like deltaTime
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // EngineHost presses and releases keys and sets axes for the coming frames.
    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> up = new HashSet<KeyCode>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
    }

    // kept in memory
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    // No scene is loaded here: the calls are recorded.
    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static string openedURL { get; internal set; }
        public static bool quitAsked { get; internal set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }

        public static void Quit()
        {
            quitAsked = true;
        }
    }

    // Queries over the boxes of the active colliders; no physics simulation.
    public static class Physics2D
    {
        public static bool queriesStartInColliders = true;

        static IEnumerable<Collider2D> Colliders()
        {
            return EngineHost.Active<Collider2D>().Where(c => c.enabled);
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (Collider2D collider in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                Vector2 center = collider.transform.position;
                float dx = Math.Max(Math.Abs(point.x - center.x) - collider.size.x / 2f, 0f);
                float dy = Math.Max(Math.Abs(point.y - center.y) - collider.size.y / 2f, 0f);
                if (dx * dx + dy * dy <= radius * radius)
                {
                    return collider;
                }
            }
            return null;
        }

        // the nearest collider the ray enters within distance
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            Vector2 d = direction.normalized;
            foreach (Collider2D collider in Colliders())
            {
                Vector2 center = collider.transform.position;
                Vector2 half = collider.size * 0.5f;
                bool inside = Math.Abs(origin.x - center.x) <= half.x && Math.Abs(origin.y - center.y) <= half.y;
                float enter = 0f;
                float exit = distance;
                if (inside && !queriesStartInColliders)
                {
                    continue;
                }
                if (Slab(origin.x, d.x, center.x - half.x, center.x + half.x, ref enter, ref exit)
                    && Slab(origin.y, d.y, center.y - half.y, center.y + half.y, ref enter, ref exit)
                    && enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hit.collider = collider;
                }
            }
            return hit;
        }

        static bool Slab(float origin, float d, float low, float high, ref float enter, ref float exit)
        {
            if (d == 0f)
            {
                return origin >= low && origin <= high;
            }
            float t1 = (low - origin) / d;
            float t2 = (high - origin) / d;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return true;
        }
    }
}
