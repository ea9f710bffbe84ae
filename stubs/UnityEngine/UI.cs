// Stand-in for the Unity engine's UI, event and video components: a plain replacement written
// from the scripts' calls, not Unity's code. It draws nothing and plays nothing.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public Font font { get; set; }
    }

    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        /// <summary>Stand-in only: a clip of the given length in seconds.</summary>
        public VideoClip(double length)
        {
            this.length = length;
        }

        public double length { get; }
    }

    public class VideoPlayer : Behaviour
    {
        VideoClip current;
        double started_at;

        public bool isLooping { get; set; }

        /// <summary>Restarts the time from 0 when the clip changes.</summary>
        public VideoClip clip
        {
            get => current;
            set
            {
                if (!ReferenceEquals(value, current))
                {
                    started_at = StandIn.clock;
                }
                current = value;
            }
        }

        /// <summary>Seconds played of the current clip; it advances with the frames.</summary>
        public double time => current is null ? 0 : StandIn.clock - started_at;
    }
}
