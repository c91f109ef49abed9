// Stand-in for the host program's part of the engine: the player loop that the engine runs and the
// editor's scene setup. The example and the tests drive it: they make objects and components with
// their fields set as the editor would, feed the mouse and keys, and step frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public sealed class Drawn
        {
            public readonly string kind;
            public readonly Rect rect;
            public readonly object content;

            public Drawn(string kind, Rect rect, object content)
            {
                this.kind = kind;
                this.rect = rect;
                this.content = content;
            }
        }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double wakeAt;
        }

        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static List<Drawn> drawing = new List<Drawn>();
        internal static double time;
        internal static bool mouseDown, mouseUp;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static bool pressNext, releaseNext;
        private static readonly HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        internal static string levelToLoad;
        private static int frameCount;

        public static Vector3 mousePosition;
        /// <summary>The build's level list, for LoadLevel by index.</summary>
        public static readonly List<string> levels = new List<string> { "main_menu" };
        public static bool quit;
        public static readonly List<string> log = new List<string>();
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static List<Drawn> screen = new List<Drawn>();
        /// <summary>Where Resources.Load looks: the Resources folder copied beside the program.</summary>
        public static string resourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>Sets the mouse's screen position (pixels, y from the bottom).</summary>
        public static void MoveMouse(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0);
        }

        /// <summary>The mouse button goes down in the next frame.</summary>
        public static void PressMouse()
        {
            pressNext = true;
        }

        /// <summary>The mouse button comes up in the next frame.</summary>
        public static void ReleaseMouse()
        {
            releaseNext = true;
        }

        public static void PressKey(KeyCode key)
        {
            keysNext.Add(key);
        }

        /// <summary>Steps frames of the given length until seconds have passed.</summary>
        public static void Run(float seconds, float frame = 0.05f)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Step(frame);
        }

        /// <summary>One frame: triggers, Awake, Start, Update, coroutines, OnGUI, then destroys and the level load.</summary>
        public static void Step(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            mouseDown = pressNext;
            mouseUp = releaseNext;
            pressNext = releaseNext = false;
            keysDown.Clear();
            keysDown.UnionWith(keysNext);
            keysNext.Clear();

            Triggers();
            // Awake runs here at the start of the first frame after the object is made, just
            // before Start, unlike Unity, which calls Awake as soon as the object or component is
            // created.
            foreach (MonoBehaviour script in ActiveScripts().Where(s => !s.awoken).ToList())
            {
                script.awoken = true;
                Call(script, "Awake", null);
            }
            foreach (MonoBehaviour script in ActiveScripts().Where(s => !s.started).ToList())
            {
                script.started = true;
                if (Call(script, "Start", null) is IEnumerator start) StartCoroutine(script, start);
            }
            // Only Update is called each frame; FixedUpdate and LateUpdate never run in this stub,
            // unlike Unity, which calls both.
            foreach (MonoBehaviour script in ActiveScripts().Where(s => s.started).ToList())
                if (Live(script)) Call(script, "Update", null);
            foreach (Routine routine in routines.ToList())
            {
                if (!Live(routine.owner)) routines.Remove(routine);
                else if (routine.frame < frameCount && time >= routine.wakeAt && !Advance(routine)) routines.Remove(routine);
            }
            drawing = new List<Drawn>();
            GUI.matrix = Matrix4x4.identity;
            // OnGUI runs once per frame here, unlike Unity, which calls it once per GUI event, so
            // at least for layout and for repaint.
            foreach (MonoBehaviour script in ActiveScripts().Where(s => s.started).ToList())
                if (Live(script)) Call(script, "OnGUI", null);
            screen = drawing;
            EndOfFrame();
        }

        /// <summary>Clears the world and the engine's state between runs.</summary>
        public static void Clear()
        {
            foreach (GameObject go in objects.ToList()) Unmake(go);
            objects.Clear();
            destroys.Clear();
            routines.Clear();
            touching.Clear();
            drawing = new List<Drawn>();
            screen = drawing;
            log.Clear();
            time = 0;
            frameCount = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            mouseDown = mouseUp = pressNext = releaseNext = false;
            keysDown.Clear();
            keysNext.Clear();
            mousePosition = Vector3.zero;
            levelToLoad = null;
            Application.loadedLevelName = "";
            Application.loadedLevel = -1;
            quit = false;
            GUI.matrix = Matrix4x4.identity;
            iPhoneSettings.screenCanDarken = true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Advance(routine)) routines.Add(routine);
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        private static bool Advance(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return false;
            }
            routine.frame = frameCount;
            routine.wakeAt = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : time;
            return true;
        }

        /// <summary>Calls a script's method by name, public or private, and logs what it throws, as the engine does.</summary>
        internal static object Call(MonoBehaviour script, string methodName, object[] args)
        {
            MethodInfo method = FindMethod(script.GetType(), methodName, args == null ? 0 : args.Length);
            if (method == null) return null;
            try
            {
                return method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return null;
            }
        }

        private static MethodInfo FindMethod(Type type, string methodName, int argCount)
        {
            for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (MethodInfo method in type.GetMethods(AnyInstance | BindingFlags.DeclaredOnly))
                    if (method.Name == methodName && method.GetParameters().Length <= argCount) return method;
            return null;
        }

        /// <summary>SendMessage's work: true when some script of go had the method.</summary>
        internal static bool Send(GameObject go, string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (FindMethod(script.GetType(), methodName, 1) == null) continue;
                received = true;
                Call(script, methodName, new[] { value });
            }
            return received;
        }

        internal static IEnumerable<Collider> ActiveColliders()
        {
            return objects.Where(go => go.active && !go.destroyed).SelectMany(go => go.components.OfType<Collider>()).ToList();
        }

        private static IEnumerable<MonoBehaviour> ActiveScripts()
        {
            return objects.Where(go => go.active && !go.destroyed).SelectMany(go => go.components.OfType<MonoBehaviour>());
        }

        private static bool Live(MonoBehaviour script)
        {
            return !script.destroyed && script.gameObject.active && !script.gameObject.destroyed;
        }

        /// <summary>Sends OnTriggerEnter to both sides when two collider boxes begin to overlap.</summary>
        private static void Triggers()
        {
            var colliders = ActiveColliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Any two overlapping colliders on different objects count here, with no
                    // trigger flag or Rigidbody checked, unlike Unity, where a trigger message
                    // needs one collider of the pair to be a trigger and one to carry a Rigidbody.
                    if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    // A pair that stays overlapping gets no OnTriggerStay, and a pair that stops
                    // overlapping is just left out of now with no OnTriggerExit, unlike Unity,
                    // which sends both.
                    if (touching.Contains((a, b))) continue;
                    Send(a.gameObject, "OnTriggerEnter", b);
                    Send(b.gameObject, "OnTriggerEnter", a);
                }
            touching = now;
        }

        private static void EndOfFrame()
        {
            foreach (var due in destroys.Where(d => d.Value <= time).ToList())
            {
                destroys.Remove(due);
                if (due.Key is GameObject go) Unmake(go);
                else if (due.Key is Component component)
                {
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
            if (levelToLoad == null) return;
            foreach (GameObject go in objects.ToList())
                if (!Kept(go)) Unmake(go);
            Application.loadedLevelName = levelToLoad;
            Application.loadedLevel = levels.IndexOf(levelToLoad);
            levelToLoad = null;
        }

        private static bool Kept(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (t.gameObject.keepOnLoad) return true;
            return false;
        }

        private static void Unmake(GameObject go)
        {
            // Destroyed scripts get no OnDestroy call here, unlike Unity, which calls OnDestroy on
            // each script of a destroyed object.
            go.destroyed = true;
            foreach (Component component in go.components) component.destroyed = true;
            foreach (Transform child in go.transform.children.ToList()) Unmake(child.gameObject);
            objects.Remove(go);
            go.transform.parent = null;
        }
    }
}
