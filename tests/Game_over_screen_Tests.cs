/*
 * Builds a chapter 2 game-over screen with a two-line bank, hidden Restart and Quit buttons, and a
 * reset holding the Drillers cue; both tests share it through the fields Build sets. The screen
 * sets game_over to 1 as it starts. After the last line the next button hides, and both buttons
 * appear two seconds later. Restart zeroes the good and bad counts, turns the clock on, sets
 * return to 1 and Drillers to 0, and loads scene 2, matching the chapter number. Quit calls quit
 * and removes the audio master.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game-over screen with its Restart and Quit.</summary>
public class Game_over_screen_Tests : Scene_test
{
    FMODUnity.StudioEventEmitter audio;
    Patience_check clock;
    Choices_StatusCheck status;
    dialog_bank_generator_Restart screen;

    void Build()
    {
        audio = Audio_master();
        chapter_notcher chapter = ScriptableObject.CreateInstance<chapter_notcher>();
        chapter.Chapter = 2;
        clock = Clock(chapter);
        // The clock starts disabled so Restart can be seen to enable it.
        clock.enabled = false;
        status = Add<Choices_StatusCheck>("statusCheck", "status_check");
        screen = Add<dialog_bank_generator_Restart>("screen");
        screen.gameObject.AddComponent<Text>();
        FMOD_Reset_Parameters reset = screen.gameObject.AddComponent<FMOD_Reset_Parameters>();
        reset.enabled = false;
        reset.all_transitions = new List<FMOD_transition_SO> { Cue("Drillers", 1f) };
        screen.dialog_bank = new List<dialog_generator> { Line("it is over"), Line("try again?") };
        screen.Fade_Anim = Add<Animator>("fade");
        screen.lvl_control = Obj("level");
        screen.lvl_control.AddComponent<Next_Level>();
        screen.next_click = Btn("next");
        screen.return_cue = Cue("return", 1f);
        screen.game_over_cue = Cue("game_over", 1f);
        screen.Restart = Btn("restart", false);
        screen.Quit = Btn("quit", false);
        Run();
    }

    [Fact]
    public void Game_over_screen()
    {
        Build();
        Assert.Equal(1f, Param(audio, "game_over"));
        audio.EventInstance.setParameterByName("Drillers", 1f);
        status.good = 4;
        status.bad = 5;
        Click(screen.next_click);
        Assert.Equal("try again?", screen.GetComponent<Text>().text);
        Click(screen.next_click);
        Assert.False(screen.next_click.gameObject.activeSelf);
        // Both buttons switch on between 1.9 and 2.0 seconds after the last next click.
        Run(1.9);
        Assert.False(screen.Restart.gameObject.activeSelf || screen.Quit.gameObject.activeSelf);
        Run(0.1);
        Assert.True(screen.Restart.gameObject.activeSelf && screen.Quit.gameObject.activeSelf);

        Click(screen.Restart);
        Assert.Equal((0, 0, true), (status.good, status.bad, clock.enabled));
        Assert.Equal((1f, 0f), (Param(audio, "return"), Param(audio, "Drillers")));
        Assert.Equal(2, Loaded);
    }

    [Fact]
    public void Quit_removes_the_audio_master_and_quits()
    {
        Build();
        screen.Quit.gameObject.SetActive(true);
        Click(screen.Quit);
        Assert.True(StandIn.quit_called);
        Assert.True(audio == null);
    }
}
