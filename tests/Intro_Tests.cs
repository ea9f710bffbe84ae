/*
 * Runs the intro scene: a three-line dialogue advanced by Space, a font cycle, an overlay that
 * turns off for one animation name, and then the patience warning. The font swaps every 0.25
 * seconds. Space shows each following line; a further press on the third line closes the fade, and
 * scene 2 loads on the next frame. By 2.1 seconds the warning has turned its text on and started
 * typing. By 7.1 seconds its background is open. By 10.1 seconds it has made a second load, again
 * of scene 2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The intro, its overlay, the font cycle and the patience warning.</summary>
public class Intro_Tests : Scene_test
{
    [Fact]
    public void Intro_and_patience_warning()
    {
        StandIn.Open(1);
        dialog_cycle_intro intro = Add<dialog_cycle_intro>("intro");
        Text shown = intro.gameObject.AddComponent<Text>();
        intro.intro_01 = new List<dialog_generator> { Line("one"), Line("two"), Line("three") };
        intro.Fade_Anim = Add<Animator>("fade");
        intro.Fade_Anim.SetBool("open", true);
        intro.lvl_control = Obj("level");
        intro.lvl_control.AddComponent<Next_Level>().enabled = false;
        Intro_anim_off overlay = Add<Intro_anim_off>("overlay");
        overlay.gameObject.AddComponent<Animator>();
        overlay.gameObject.AddComponent<Image>();
        Font_Cycle cycle = Add<Font_Cycle>("cycle");
        cycle.text_cycle = cycle.gameObject.AddComponent<Text>();
        cycle.cycle_1 = new Font();
        cycle.cycle_2 = new Font();

        Run();
        Assert.Equal("one", shown.text);
        Assert.Same(cycle.cycle_1, cycle.text_cycle.font);
        Run(0.25);
        Assert.Same(cycle.cycle_2, cycle.text_cycle.font);
        Run(0.25);
        Assert.Same(cycle.cycle_1, cycle.text_cycle.font);
        // Anim_Off leaves everything on for any name but "Fade_anim", which turns off both the
        // Image and the Animator.
        overlay.Anim_Off("other");
        Assert.True(overlay.GetComponent<Image>().enabled && overlay.GetComponent<Animator>().enabled);
        overlay.Anim_Off("Fade_anim");
        Assert.False(overlay.GetComponent<Image>().enabled || overlay.GetComponent<Animator>().enabled);

        Key(KeyCode.Space);
        Assert.Equal("two", shown.text);
        Key(KeyCode.Space);
        // Of these two presses, the first shows "three" and the second leaves it shown while
        // closing the fade.
        Key(KeyCode.Space);
        Assert.Equal("three", shown.text);
        Assert.False(intro.Fade_Anim.GetBool("open"));
        Run();
        Assert.Equal(2, Loaded);

        Patience_Warning_Controller warning = Add<Patience_Warning_Controller>("warning");
        warning.bg_fade = Add<Animator>("fade");
        Text warning_text = Label("be patient");
        warning_text.enabled = false;
        warning_text.gameObject.AddComponent<typeWriter_blank>().enabled = false;
        warning.text_start = warning_text.gameObject;
        Run(2.1);
        Assert.True(warning_text.enabled);
        // At 2.1 seconds only the first word has been typed.
        Assert.Equal("be", warning_text.text);
        Run(5);
        Assert.True(warning.bg_fade.GetBool("open"));
        // At 7.1 seconds the background fade is open but no new load has happened yet; that load
        // comes by 10.1 seconds.
        Assert.Single(StandIn.loads);
        Run(3);
        Assert.Equal(2, StandIn.loads.Count);
        Assert.Equal(2, Loaded);
    }
}
