/*
 * Builds a one-line game-over dialogue bank with bad_level 2, then checks where its next button
 * leads. When status_check holds 3 bad choices, taking the second choice shows its bank. The next
 * click then loads scene 5, closes the fade, and resets and stops the patience clock. When the bad
 * count comes from a Choices_Counter holding exactly 2, the click loads scene 6 instead and the
 * clock keeps running.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game-over branch at the end of a chapter's bank.</summary>
public class Game_over_Tests : Scene_test
{
    Patience_check clock;
    dialog_bank_generator_GameOver bank;
    Text shown;

    void Build()
    {
        StandIn.Open(4);
        Audio_master();
        clock = Clock();
        bank = Add<dialog_bank_generator_GameOver>("bank");
        shown = bank.gameObject.AddComponent<Text>();
        bank.dialog_bank = new List<dialog_generator> { Line("so?") };
        bank.Fade_Anim = Add<Animator>("fade");
        bank.lvl_control = Obj("level");
        bank.lvl_control.AddComponent<Next_Level>();
        bank.next_click = Btn("next");
        // With this value, 3 bad choices lead to scene 5 and 2 bad choices lead to scene 6 in the
        // tests below.
        bank.bad_level = 2;
    }

    [Fact]
    public void Game_over_branch()
    {
        Choices_StatusCheck status = Add<Choices_StatusCheck>("statusCheck", "status_check");
        Build();
        dialog_choice_generator_GameOver choice = Add<dialog_choice_generator_GameOver>("choice");
        choice.choice_01 = Line("stay");
        choice.choice_02 = Line("go");
        choice.choice_02_bank = new List<dialog_generator> { Line("you go") };
        choice.choice_01_btn = Btn("stay").gameObject;
        choice.choice_02_btn = Btn("go").gameObject;
        choice.dialog_bank_obj = bank.gameObject;
        Run();
        Assert.Equal("go", choice.choice_02_btn.GetComponent<Text>().text);
        status.bad = 3;
        Click(choice.choice_02_btn.GetComponent<Button>());
        Assert.Equal("you go", shown.text);
        Run(5.2);
        // The clock is set to 5 before the click so the reset to 0 can be seen.
        clock.patience_clock = 5;
        Click(bank.next_click);
        Assert.Equal(5, Loaded);
        Assert.False(bank.Fade_Anim.GetBool("open"));
        Assert.Equal((0, 0f, false), (clock.patience_clock, clock.timer_tmp, clock.enabled));
    }

    [Fact]
    public void Bad_count_at_bad_level_goes_on_with_the_clock_running()
    {
        Choices_Counter sim = Obj("Choices_Counter(Sim)", "MASTER").AddComponent<Choices_Counter>();
        // Disabled, the counter gets no Update calls, so its bad_choice field is the part in play.
        sim.enabled = false;
        sim.bad_choice = 2;
        Build();
        Run();
        Click(bank.next_click);
        Assert.Equal(6, Loaded);
        Assert.True(clock.enabled);
    }
}
