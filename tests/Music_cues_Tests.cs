/*
 * Checks the FMOD transition components by the parameters they set on the audio master's event.
 * Most of them act when a text shows one dialogue line exactly; a prefix of it is not enough.
 * Plain modules set their cue value at once, and the fading ones climb over seconds. The status
 * cue picks good or bad from the choice counts, and the drink buttons write 0.5 or 0.8. After
 * GatherParameters, a reset holds eight cues and zeroes them. The last test follows the canon
 * switch and its flag across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The music cues set on the audio master's event.</summary>
public class Music_cues_Tests : Scene_test
{
    FMODUnity.StudioEventEmitter audio;
    Text shown;
    /// <summary>
    /// The single line that every line-triggered module here waits for; putting its dialog into a
    /// watched text is what sets them off.
    /// </summary>
    dialog_generator line = Line("the drill starts");

    /// <summary>
    /// Adds the two plain modules, cue A at 0.7 and cue B at 0.3, both watching shown for line. The
    /// canon test adds them disabled to see whether FMOD_Canon_3_Check turns them on.
    /// </summary>
    void Plain_modules(GameObject holder, bool enabled)
    {
        FMOD_Transition_Module module = holder.AddComponent<FMOD_Transition_Module>();
        (module.next_cue_trigger, module.transition_text, module.trigger_text, module.enabled) = (Cue("A", 0.7f), line, shown, enabled);
        FMOD_Transition_Module_double second = holder.AddComponent<FMOD_Transition_Module_double>();
        (second.next_cue_trigger, second.transition_text, second.trigger_text, second.enabled) = (Cue("B", 0.3f), line, shown, enabled);
    }

    [Fact]
    public void Music_cues()
    {
        audio = Audio_master();
        shown = Label("");
        Choices_StatusCheck status = Add<Choices_StatusCheck>("statusCheck", "status_check");
        // good is raised only after this first frame, so when the line appears the counts stand at
        // 1 good against 0 bad.
        Run();
        status.good = 1;
        GameObject cues = Obj("cues");
        Plain_modules(cues, true);
        FMOD_Transition_Module_Fade fade = cues.AddComponent<FMOD_Transition_Module_Fade>();
        (fade.next_cue_trigger, fade.transition_text, fade.trigger_text) = (Cue("fade", 5f), line, shown);
        FMOD_Transition_Module_SlowFade slow = cues.AddComponent<FMOD_Transition_Module_SlowFade>();
        (slow.next_cue_trigger, slow.transition_text, slow.trigger_text) = (Cue("slow", 0.5f), line, shown);
        FMOD_FadeIn_Paramater_Module fade_in = cues.AddComponent<FMOD_FadeIn_Paramater_Module>();
        (fade_in.fade_parameter, fade_in.chapter_4_start, fade_in.text_check) = (Cue("x", 0.5f), line, shown);
        FMOD_DrillerChoice_Transition driller = cues.AddComponent<FMOD_DrillerChoice_Transition>();
        (driller.choice_text, driller.drillers_start) = (shown, line);
        FMOD_DrinkChoice_Transition drink = cues.AddComponent<FMOD_DrinkChoice_Transition>();
        (drink.choice_01, drink.choice_02) = (Btn("coffee"), Btn("water"));
        cues.AddComponent<FMOD_RunAway_Chapter1_Flag>();
        cues.AddComponent<FMOD_Start_Transition>();
        cues.AddComponent<FMOD_Choice_Sim>().audio_parameter = Cue("sim", 0.4f);
        FMOD_StatusCheck_Transition by_status = cues.AddComponent<FMOD_StatusCheck_Transition>();
        (by_status.transition_dialog_choice01, by_status.transition_dialog_choice02, by_status.transition_text_check) = (Line("other"), line, shown);
        (by_status.transition_switch_good, by_status.transition_swtich_bad) = (Cue("good", 1f), Cue("bad", 1f));
        Run();
        // Text that only starts like the line must not set any of the line-triggered cues checked
        // below.
        shown.text = "the drill";
        Run();
        // Main_Transition at 1, sim at its cue value 0.4 and DrinkChoice_01 at 0 are already
        // written without the line.
        Assert.Equal((1f, 0.4f, 0f), (Param(audio, "Main_Transition"), Param(audio, "sim"), Param(audio, "DrinkChoice_01")));
        Assert.All(new[] { "A", "B", "fade", "slow", "fade_3_fadeIn", "Drillers", "good", "bad" }, name => Assert.Null(Param(audio, name)));

        shown.text = line.dialog;
        Run(0.2);
        // With the line shown, plain cues take their values at once: A 0.7, B 0.3 and Drillers 1.
        Assert.Equal((0.7f, 0.3f, 1f), (Param(audio, "A"), Param(audio, "B"), Param(audio, "Drillers")));
        // After 0.2 seconds the fading cues are part way: fade near 0.1, slow near 0.4,
        // fade_3_fadeIn near 0.2. Three seconds later fade is near 1, while slow and fade_3_fadeIn
        // are near 0.5.
        Assert.InRange(Param(audio, "fade").Value, 0.09f, 0.11f);
        Assert.InRange(Param(audio, "slow").Value, 0.39f, 0.41f);
        Assert.InRange(Param(audio, "fade_3_fadeIn").Value, 0.19f, 0.21f);
        // With 1 good choice against 0 bad, only the good cue is set.
        Assert.Null(Param(audio, "bad"));
        Assert.Equal(1f, Param(audio, "good"));
        Run(3);
        Assert.InRange(Param(audio, "fade").Value, 1f, 1.02f);
        Assert.InRange(Param(audio, "slow").Value, 0.5f, 0.57f);
        Assert.InRange(Param(audio, "fade_3_fadeIn").Value, 0.5f, 0.54f);
        Click(drink.choice_01);
        Assert.Equal(0.5f, Param(audio, "DrinkChoice"));
        Click(drink.choice_02);
        Assert.Equal(0.8f, Param(audio, "DrinkChoice"));

        FMOD_Reset_Parameters reset = Add<FMOD_Reset_Parameters>("reset");
        reset.enabled = false;
        reset.GatherParameters();
        // Eight matches the cues made in this test: A, B, fade, slow, x, sim, good and bad.
        Assert.Equal(8, reset.all_transitions.Count);
        // The text is emptied so the line is no longer shown while the reset runs.
        shown.text = "";
        reset.enabled = true;
        Run();
        Assert.All(new[] { "A", "B", "fade", "slow", "good", "x" }, name => Assert.Equal(0f, Param(audio, name)));
    }

    [Fact]
    public void Status_cue_is_the_bad_one_on_a_tie()
    {
        audio = Audio_master();
        Choices_StatusCheck status = Add<Choices_StatusCheck>("statusCheck", "status_check");
        FMOD_StatusCheck_Transition by_status = Add<FMOD_StatusCheck_Transition>("cue");
        (by_status.transition_dialog_choice01, by_status.transition_dialog_choice02) = (line, Line("other"));
        by_status.transition_text_check = Label(line.dialog);
        (by_status.transition_switch_good, by_status.transition_swtich_bad) = (Cue("good", 1f), Cue("bad", 1f));
        // Both counts are 0, a tie, so the bad cue is set and the good cue is left untouched.
        Run();
        Assert.Equal((null, 1f), (Param(audio, "good"), Param(audio, "bad")));
    }

    [Fact]
    public void Canon_switch_needs_a_flag_that_kept_8_good_choices()
    {
        audio = Audio_master();
        shown = Label("");
        Choices_StatusCheck status = Add<Choices_StatusCheck>("statusCheck", "status_check");
        FMOD_Canon_3_Flag flag = Add<FMOD_Canon_3_Flag>("flag", "canon_3");
        Run();
        // 7 good choices neither keep the flag loaded nor set the canon cue; 8 good choices keep
        // it.
        status.good = 7;
        FMOD_Canon_3_Check check = Add<FMOD_Canon_3_Check>("check");
        check.canon_switch = Cue("canon", 1f);
        Plain_modules(check.gameObject, false);
        Run();
        Assert.False(flag.keep_loaded);
        Assert.Null(Param(audio, "canon"));
        status.good = 8;
        Run();
        Assert.True(flag.keep_loaded);

        // The first pass carries the flag across the load of scene 2. The flag is destroyed at the
        // end of that pass, so the second pass runs without it.
        foreach (bool flag_kept in new[] { true, false })
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(2);
            Run();
            Assert.Equal(flag_kept, flag != null);
            shown = Label("");
            check = Add<FMOD_Canon_3_Check>("check");
            check.canon_switch = Cue("canon", 1f);
            Plain_modules(check.gameObject, false);
            Run();
            // With the flag, the check sets canon to 1, leaves both plain modules disabled and
            // stays. Without it, canon stays 0, the modules are enabled and the check object is
            // removed.
            Assert.Equal(flag_kept ? 1f : 0f, Param(audio, "canon"));
            Assert.Equal(!flag_kept, check.GetComponent<FMOD_Transition_Module>().enabled && check.GetComponent<FMOD_Transition_Module_double>().enabled);
            Assert.Equal(flag_kept, check != null);
            Object.Destroy(flag.gameObject);
            Object.Destroy(status.gameObject);
            // canon is set back to 0 so the next pass starts from 0.
            audio.EventInstance.setParameterByName("canon", 0f);
        }
    }
}
