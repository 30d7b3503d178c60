// Stand-in for the Unity engine: components that only hold the state the scripts set and read,
// not Unity itself. Nothing is animated, drawn, heard or collided.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string state { get; private set; }
        public void Play(string stateName) => state = stateName;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
