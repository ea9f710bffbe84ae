using System.Linq;
using System.Reflection;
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
        return Label(name, active, parent).gameObject.AddComponent<Button>();
    }

    /// <summary>The audio master, kept across loads, with the emitter of the music event.</summary>
    protected static FMODUnity.StudioEventEmitter Audio_master()
    {
        FMODUnity.StudioEventEmitter emitter = Add<FMODUnity.StudioEventEmitter>("audio_master", "audio_master");
        emitter.gameObject.AddComponent<Audio_Master>();
        return emitter;
    }

    /// <summary>The parameter's value on the emitter's event, or null when it was never set.</summary>
    protected static float? Param(FMODUnity.StudioEventEmitter emitter, string name)
    {
        return emitter.EventInstance.getParameterByName(name, out float value) == FMOD.RESULT.OK ? value : null;
    }

    /// <summary>The patience clock, tagged pt_clock, with its video object as a child.</summary>
    protected static Patience_check Clock(chapter_notcher chapter = null)
    {
        Patience_check clock = Add<Patience_check>("patience", "pt_clock");
        clock.patienceVideo = Obj("patience_video", "pt_video", parent: clock.gameObject);
        clock.FMOD_gameOver = Cue("game_over", 1f);
        clock.chap_num = chapter;
        return clock;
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
        Assert.True(StandIn.errors.Count == 0, string.Join("\n", StandIn.errors));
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

    /// <summary>
    /// A chapter scene's controller C: its Animator fields get the background, which holds the
    /// Next_Level that bg_obj names; each text field gets an inactive object holding its line (the
    /// field's name) and the typewriter TW pointing back at the controller; the choice fields named
    /// get a Text and a disabled Fade_choice instead.
    /// </summary>
    protected static C Scene_controller<C, TW>(params string[] choices) where C : MonoBehaviour where TW : MonoBehaviour
    {
        C controller = Add<C>("controller");
        Animator bg = Add<Animator>("bg");
        bg.gameObject.AddComponent<Next_Level>();
        foreach (FieldInfo field in typeof(C).GetFields())
        {
            if (field.FieldType == typeof(Animator))
            {
                field.SetValue(controller, bg);
            }
            else if (field.Name == "bg_obj")
            {
                field.SetValue(controller, bg.gameObject);
            }
            else if (field.FieldType == typeof(GameObject) && (choices.Contains(field.Name) || field.Name.Contains("text")))
            {
                GameObject line = Label(field.Name, false).gameObject;
                field.SetValue(controller, line);
                if (choices.Contains(field.Name))
                {
                    line.AddComponent<Fade_choice>().enabled = false;
                    continue;
                }
                TW writer = line.AddComponent<TW>();
                typeof(TW).GetFields().Single(f => f.FieldType == typeof(GameObject)).SetValue(writer, controller.gameObject);
            }
        }
        return controller;
    }

    /// <summary>Each line in turn is shown, typed in full; Space moves on and the next line types for a second.</summary>
    protected static void Play(params GameObject[] lines)
    {
        foreach (GameObject line in lines)
        {
            Assert.True(line.activeSelf, line.name + " is not shown");
            Assert.Equal(line.name, line.GetComponent<Text>().text);
            Key(KeyCode.Space);
            Assert.False(line.activeSelf, line.name + " stays shown");
            Run(1);
        }
    }

    protected static int Loaded => StandIn.loads.Last().buildIndex;
}
