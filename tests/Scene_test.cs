using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for a test: builds the objects a scene would hold, runs frames, presses
/// keys and clicks buttons on the stand-in, which starts clean for every test.
/// </summary>
public abstract class Scene_test
{
    protected Scene_test()
    {
        StandIn.Reset("start_v3", "scene_1", "scene_2", "scene_3", "scene_4", "scene_5", "scene_6", "scene_7", "scene_8", "run_away");
    }

    protected static GameObject Obj(string name, string tag = "Untagged", bool active = true, GameObject parent = null)
    {
        GameObject game_object = new GameObject(name) { tag = tag };
        game_object.SetActive(active);
        game_object.transform.SetParent(parent?.transform);
        return game_object;
    }

    protected static T Add<T>(string name, string tag = "Untagged", bool active = true, GameObject parent = null) where T : Component
    {
        return Obj(name, tag, active, parent).AddComponent<T>();
    }

    protected static Text Label(string text, bool active = true, GameObject parent = null)
    {
        Text label = Add<Text>(text, active: active, parent: parent);
        label.text = text;
        return label;
    }

    /// <summary>A button with its label, as the UI holds them.</summary>
    protected static Button Btn(string name, bool active = true, GameObject parent = null)
    {
        Button button = Label(name, active, parent).gameObject.AddComponent<Button>();
        return button;
    }

    protected static FMODUnity.StudioEventEmitter Audio_master()
    {
        return Add<FMODUnity.StudioEventEmitter>("audio_master", "audio_master");
    }

    /// <summary>The parameter's value on the emitter's event, or null when it was never set.</summary>
    protected static float? Param(FMODUnity.StudioEventEmitter emitter, string name)
    {
        return emitter.EventInstance.getParameterByName(name, out float value) == FMOD.RESULT.OK ? value : null;
    }

    protected static dialog_generator Line(string text)
    {
        dialog_generator line = ScriptableObject.CreateInstance<dialog_generator>();
        line.dialog = text;
        return line;
    }

    protected static FMOD_transition_SO Cue(string name, float value)
    {
        FMOD_transition_SO cue = ScriptableObject.CreateInstance<FMOD_transition_SO>();
        cue.transition_name = name;
        cue.parameter_value = value;
        return cue;
    }

    /// <summary>Runs frames for the seconds given; no script may have thrown.</summary>
    protected static void Run(double seconds = 0)
    {
        if (seconds > 0)
        {
            StandIn.Run(seconds);
        }
        else
        {
            StandIn.Frame();
        }
        Assert.Empty(StandIn.errors);
    }

    protected static void Key(KeyCode key)
    {
        StandIn.Press(key);
        Run();
    }

    /// <summary>Clicks after a frame, as a player sees a button before clicking it.</summary>
    protected static void Click(Button button)
    {
        Run();
        Assert.True(StandIn.Click(button), button.name + " is not clickable");
        Run();
    }

    protected static int Loaded => StandIn.loads.Last().buildIndex;
}
