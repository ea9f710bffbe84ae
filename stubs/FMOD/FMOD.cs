// Stand-in for FMOD Studio and its Unity integration (FMOD, FMOD.Studio, FMODUnity): a plain
// replacement written from the scripts' calls, not FMOD's code. It plays no sound; it stores what it
// is told, so that a host reads it back through the getters.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FMOD
{
    public enum RESULT { OK, ERR_INVALID_HANDLE, ERR_EVENT_NOTFOUND }
}

namespace FMOD.Studio
{
    public enum STOP_MODE { ALLOWFADEOUT, IMMEDIATE }

    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }

    /// <summary>A handle: copies of it act on the same event.</summary>
    public struct EventInstance
    {
        sealed class Event
        {
            public readonly Dictionary<string, float> parameters = new Dictionary<string, float>();
            public PLAYBACK_STATE state = PLAYBACK_STATE.PLAYING;
        }

        Event playing;

        internal static EventInstance create() => new EventInstance { playing = new Event() };

        public RESULT setParameterByName(string name, float value, bool ignoreseekspeed = false)
        {
            if (playing is null)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            playing.parameters[name] = value;
            return RESULT.OK;
        }

        public RESULT getParameterByName(string name, out float value)
        {
            value = 0f;
            if (playing is null)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            return playing.parameters.TryGetValue(name, out value) ? RESULT.OK : RESULT.ERR_EVENT_NOTFOUND;
        }

        public RESULT stop(STOP_MODE mode)
        {
            if (playing is null)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            playing.state = PLAYBACK_STATE.STOPPED;
            return RESULT.OK;
        }

        public RESULT getPlaybackState(out PLAYBACK_STATE state)
        {
            state = playing is null ? PLAYBACK_STATE.STOPPED : playing.state;
            return playing is null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
    }

    /// <summary>A handle to a mixer bus: copies of it act on the same bus.</summary>
    public struct Bus
    {
        sealed class Level
        {
            public float volume = 1f;
        }

        Level level;

        internal static Bus create() => new Bus { level = new Level() };

        public RESULT setVolume(float volume)
        {
            if (level is null)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            level.volume = volume;
            return RESULT.OK;
        }

        public RESULT getVolume(out float volume)
        {
            volume = level is null ? 0f : level.volume;
            return level is null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
    }
}

namespace FMODUnity
{
    /// <summary>A component whose EventInstance is its event, playing from its creation.</summary>
    public class StudioEventEmitter : MonoBehaviour
    {
        public FMOD.Studio.EventInstance EventInstance { get; } = FMOD.Studio.EventInstance.create();
    }

    public static class RuntimeManager
    {
        static readonly Dictionary<string, FMOD.Studio.Bus> buses = new Dictionary<string, FMOD.Studio.Bus>();

        static RuntimeManager()
        {
            StandIn.reset += buses.Clear;
        }

        /// <summary>One bus per path.</summary>
        public static FMOD.Studio.Bus GetBus(string path)
        {
            if (!buses.TryGetValue(path, out FMOD.Studio.Bus bus))
            {
                bus = FMOD.Studio.Bus.create();
                buses[path] = bus;
            }
            return bus;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EventRefAttribute : Attribute
    {
    }
}
