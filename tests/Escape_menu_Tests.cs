/*
 * Opens scene 2 with an escape menu, its volume slider and a parameter reset, then works the menu
 * by keys and clicks. Escape toggles the menu group, and the exit button closes it too. Quit calls
 * quit. Main menu loads scene 0, sets game_over to 1, resets Drillers to 0, stops the audio event
 * and removes the audio master, clock and menu objects. A second test checks that Escape leaves
 * the menu closed when no scene is opened.
 */
using System.Collections.Generic;
using FMOD.Studio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The escape menu and the volume slider.</summary>
public class Escape_menu_Tests : Scene_test
{
    [Fact]
    public void Escape_menu_and_volume()
    {
        StandIn.Open(2);
        FMODUnity.StudioEventEmitter audio = Audio_master();
        GameObject clock = Obj("clock", "pt_clock");
        Menu_QuitRestart menu = Add<Menu_QuitRestart>("menu", "quit_menu");
        menu.menu_group = Obj("menu_group", active: false, parent: menu.gameObject);
        menu.quit_btn = Btn("quit", parent: menu.menu_group);
        menu.main_menu_btn = Btn("main_menu", parent: menu.menu_group);
        menu.exit_menu = Btn("exit", parent: menu.menu_group);
        menu.game_over = Cue("game_over", 1f);
        FMOD_Reset_Parameters reset = menu.gameObject.AddComponent<FMOD_Reset_Parameters>();
        reset.enabled = false;
        reset.all_transitions = new List<FMOD_transition_SO> { Cue("Drillers", 1f) };
        FMOD_VolumeControl volume = Add<FMOD_VolumeControl>("volume", parent: menu.menu_group);
        volume.volume_slider = Add<Slider>("slider", parent: menu.menu_group);
        // A slider value of -20 must give a Master bus volume of 0.1. That is 10 to the power
        // -20/20, the usual decibel-to-linear conversion.
        volume.volume_slider.value = -20f;
        // Drillers is set to 1 so the main menu button can be seen to reset it to 0.
        audio.EventInstance.setParameterByName("Drillers", 1f);
        Run();

        Key(KeyCode.Escape);
        Assert.True(menu.menu_group.activeSelf);
        Run();
        FMODUnity.RuntimeManager.GetBus("bus:/Master").getVolume(out float level);
        Assert.Equal(0.1f, level, 4);
        Key(KeyCode.Escape);
        Assert.False(menu.menu_group.activeSelf);
        // Reopening the menu and clicking exit must close the group just as Escape does.
        Key(KeyCode.Escape);
        Click(menu.exit_menu);
        Assert.False(menu.menu_group.activeSelf);

        Key(KeyCode.Escape);
        Click(menu.quit_btn);
        Assert.True(StandIn.quit_called);
        Click(menu.main_menu_btn);
        Assert.Equal(0, Loaded);
        Assert.Equal(1f, Param(audio, "game_over"));
        Assert.Equal(0f, Param(audio, "Drillers"));
        audio.EventInstance.getPlaybackState(out PLAYBACK_STATE state);
        Assert.Equal(PLAYBACK_STATE.STOPPED, state);
        Assert.True(audio == null && clock == null && menu == null);
    }

    [Fact]
    public void Escape_does_not_open_the_menu_on_start_v3()
    {
        // No StandIn.Open call is made here; the test name ties this case to start_v3, where
        // Escape must leave the group hidden.
        Audio_master();
        Menu_QuitRestart menu = Add<Menu_QuitRestart>("menu");
        menu.menu_group = Obj("menu_group", active: false, parent: menu.gameObject);
        menu.quit_btn = menu.main_menu_btn = menu.exit_menu = Btn("button");
        Run();
        Key(KeyCode.Escape);
        Assert.False(menu.menu_group.activeSelf);
    }
}
