// Stand-in for the engine's built-in components and assets (Animation, AudioSource, AudioClip,
// Texture, Material, Renderer, TextMesh, GUIText, GUITexture, GUIStyle, Camera, Collider): the
// members the scripts call, computed plainly from positions, times and names. No rendering or sound.
using System;

namespace UnityEngine
{
    /// <summary>Has no clips: Play takes any name, which then counts as playing.</summary>
    public class Animation : Behaviour
    {
        private string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    /// <summary>Plays nothing aloud: a clip counts as playing for its length in game time.</summary>
    public class AudioSource : Behaviour
    {
        private double endTime = -1;

        public AudioClip clip;
        public bool mute;

        public bool isPlaying { get { return clip != null && EngineHost.time < endTime; } }

        public void Play()
        {
            endTime = clip == null ? -1 : EngineHost.time + clip.length;
        }

        public void Stop()
        {
            endTime = -1;
        }

        /// <summary>Makes a temporary "One shot audio" object that plays the clip and is destroyed after it.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var oneShot = new GameObject("One shot audio");
            oneShot.transform.position = position;
            AudioSource source = oneShot.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Destroy(oneShot, clip == null ? 0 : clip.length);
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        private Material ownMaterial;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material()); }
            set { ownMaterial = value; }
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class GUIText : Behaviour
    {
        private Material ownMaterial;

        public string text;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material()); }
            set { ownMaterial = value; }
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        /// <summary>
        /// True when the screen point lies in pixelInset placed at the transform's position, which
        /// is in viewport units (0 to 1 of the screen). Whether the object is shown does not count.
        /// </summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 place = transform.position;
            var onScreen = new Rect(place.x * Screen.width + pixelInset.x, place.y * Screen.height + pixelInset.y,
                pixelInset.width, pixelInset.height);
            return onScreen.Contains(screenPosition);
        }
    }

    public class GUIStyle
    {
    }

    /// <summary>A perspective camera looking along its rotation's forward axis.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 viewport = ScreenToViewportPoint(position);
            float halfHeight = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float halfWidth = halfHeight * Screen.width / Screen.height;
            var direction = new Vector3((viewport.x * 2 - 1) * halfWidth, (viewport.y * 2 - 1) * halfHeight, 1);
            return new Ray(transform.position, transform.rotation * direction);
        }
    }

    /// <summary>A box of the given size around its transform's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;

        internal Vector3 min { get { return transform.position - size * 0.5f; } }
        internal Vector3 max { get { return transform.position + size * 0.5f; } }

        internal bool Overlaps(Collider other)
        {
            return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y
                && min.z < other.max.z && other.min.z < max.z;
        }

        /// <summary>The distance along the ray where it enters the box, or -1 when it misses.</summary>
        internal float Enter(Ray ray)
        {
            double near = 0, far = double.PositiveInfinity;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] low = { min.x, min.y, min.z };
            float[] high = { max.x, max.y, max.z };
            for (int axis = 0; axis < 3; axis++)
            {
                if (direction[axis] == 0)
                {
                    if (origin[axis] < low[axis] || origin[axis] > high[axis]) return -1;
                    continue;
                }
                double t1 = (low[axis] - origin[axis]) / direction[axis];
                double t2 = (high[axis] - origin[axis]) / direction[axis];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? (float)near : -1;
        }
    }
}
