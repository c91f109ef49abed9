// Stand-in for the engine's static services (Input, Time, Screen, Application, Resources, Debug,
// Physics, GUI, iPhoneSettings) and small types (KeyCode, WaitForSeconds, RequireComponent): the
// members the scripts call. Their state is set by EngineHost, the host's part.
using System;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return EngineHost.mousePosition; } }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && EngineHost.mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && EngineHost.mouseUp;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return EngineHost.keysDown.Contains(key);
        }
    }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float time { get { return (float)EngineHost.time; } }
    }

    public static class Screen
    {
        public static int width { get; set; } = 480;
        public static int height { get; set; } = 800;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; } = -1;

        /// <summary>The load happens at the end of the frame; the last request of a frame wins.</summary>
        public static void LoadLevel(string name)
        {
            EngineHost.levelToLoad = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(EngineHost.levels[index]);
        }

        public static void Quit()
        {
            EngineHost.quit = true;
        }
    }

    public static class Resources
    {
        /// <summary>A Texture2D named after a picture in the Resources folder, or null when there is none.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!typeof(Texture2D).IsAssignableFrom(systemTypeInstance) && systemTypeInstance != typeof(Texture)) return null;
            string file = Path.Combine(EngineHost.resourcesFolder, path + ".png");
            if (!File.Exists(file)) return null;
            byte[] png = File.ReadAllBytes(file);
            // The PNG header's IHDR chunk holds width and height, big-endian, at bytes 16 and 20.
            return new Texture2D(BigEndian(png, 16), BigEndian(png, 20)) { name = path };
        }

        private static int BigEndian(byte[] b, int at)
        {
            return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            EngineHost.log.Add(message?.ToString());
        }

        public static void LogError(object message)
        {
            EngineHost.log.Add("Error: " + message);
        }
    }

    public static class Physics
    {
        /// <summary>The nearest active collider box that the ray crosses within distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float nearest = distance;
            bool found = false;
            foreach (Collider collider in EngineHost.ActiveColliders())
            {
                float enter = collider.Enter(ray);
                if (enter < 0 || enter > nearest) continue;
                nearest = enter;
                hitInfo.transform = collider.transform;
                found = true;
            }
            return found;
        }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;

        /// <summary>True in the frame the mouse button is released inside position.</summary>
        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            Draw("Button", position, image);
            Vector3 mouse = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
            return Input.GetMouseButtonUp(0) && position.Contains(matrix.inverse.MultiplyPoint(mouse));
        }

        public static void Label(Rect position, Texture image)
        {
            Draw("Label", position, image);
        }

        public static void Box(Rect position, string text)
        {
            Draw("Box", position, text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("DrawTexture", position, image);
        }

        /// <summary>Keeps what was drawn, placed on the screen through matrix, y counted from the top.</summary>
        private static void Draw(string kind, Rect position, object content)
        {
            Vector3 low = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
            Vector3 high = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
            EngineHost.drawing.Add(new EngineHost.Drawn(kind, new Rect(low.x, low.y, high.x - low.x, high.y - low.y), content));
        }
    }

    public static class iPhoneSettings
    {
        public static bool screenCanDarken = true;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;

        public RequireComponent(Type requiredComponent)
        {
            this.requiredComponent = requiredComponent;
        }
    }
}
