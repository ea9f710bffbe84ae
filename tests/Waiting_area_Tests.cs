/*
 * Plays the waiting area through choice 1: two opening lines, the choice, then choice 1's lines
 * and two more. The other branch and the background's open flag must stay untouched, and build
 * index 3 must load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The waiting area, taking choice 1.</summary>
public class Waiting_area_Tests : Scene_test
{
    [Fact]
    public void Waiting_area()
    {
        WaitingArea_controller area = Scene_controller<WaitingArea_controller, typeWriter_WA>("wa_choice_101", "wa_choice_102");
        choice_controller choices = area.wa_text_03.AddComponent<choice_controller>();
        choices.choice_01 = area.wa_choice_101;
        choices.choice_02 = area.wa_choice_102;
        Add<WaitingArea_Start>("start").wa_start = area.wa_text_01;

        // The first line is expected to appear between 2.9 and 3.9 seconds.
        Run(2.9);
        Assert.False(area.wa_text_01.activeSelf);
        Run(1);
        Play(area.wa_text_01, area.wa_text_02);
        Assert.True(area.wa_choice_101.activeSelf && area.wa_choice_102.activeSelf);

        Key(KeyCode.Alpha1);
        Assert.False(area.wa_text_03.activeSelf || area.wa_choice_102.activeSelf);
        Run(1);
        // One second after choosing, choice 1's alpha must be partly faded, between 0.3 and 0.7.
        Assert.InRange(area.wa_choice_101.GetComponent<Text>().color.a, 0.3f, 0.7f);
        Play(area.wa_text_101_1, area.wa_text_101_2, area.wa_text_04, area.wa_text_05);
        Assert.False(area.wa_text_201_1.activeSelf || area.WaitingArea_anim.GetBool("open"));
        Assert.Equal(3, Loaded);
    }
}
