/*
 * Builds a two-line dialogue bank whose second line asks a question, plus a two-way choice under a
 * choices group, then clicks through it. While the question is shown, both choice buttons are
 * active and the next button is off, as both Button and Text. Picking the first choice swaps in
 * that choice's own two-line bank and gives the next button back. Clicking past its last line
 * loads scene 4.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The dialogue bank with its choice.</summary>
public class Dialogue_bank_Tests : Scene_test
{
    [Fact]
    public void Dialogue_bank()
    {
        StandIn.Open(3);
        Audio_master();
        Patience_check clock = Clock();
        dialog_generator question = Line("which way?");
        dialog_bank_generator bank = Add<dialog_bank_generator>("bank");
        Text shown = bank.gameObject.AddComponent<Text>();
        bank.dialog_bank = new List<dialog_generator> { Line("hello"), question };
        bank.lvl_control = Obj("level");
        bank.lvl_control.AddComponent<Next_Level>();
        bank.next_click = Btn("next");
        choices_activate group = Add<choices_activate>("choices");
        group.choice_text = shown;
        group.choice_dialog = question;
        dialog_choice_generator choice = Add<dialog_choice_generator>("choice");
        choice.choice_01 = Line("left");
        choice.choice_02 = Line("right");
        choice.choice_01_bank = new List<dialog_generator> { Line("went left"), Line("the end") };
        choice.choice_01_btn = Btn("left", parent: group.gameObject).gameObject;
        choice.choice_02_btn = Btn("right", parent: group.gameObject).gameObject;
        choice.dialog_bank_obj = bank.gameObject;
        // next_button_disable is handed the first choice button; the asserts below expect the next
        // button to be off exactly while that button is active.
        bank.next_click.gameObject.AddComponent<next_button_disable>().choiceGroup = choice.choice_01_btn;

        Run();
        Assert.Equal("hello", shown.text);
        Assert.Equal("left", choice.choice_01_btn.GetComponent<Text>().text);
        Run();
        // After the second frame both choice buttons are hidden, because the question line is not
        // shown yet.
        Assert.False(choice.choice_01_btn.activeSelf || choice.choice_02_btn.activeSelf);
        Click(bank.next_click);
        Assert.Equal("which way?", shown.text);
        // The patience clock reads 1 after the first next click and 3 at the end of the test.
        Assert.Equal(1, clock.patience_clock);
        Run();
        Assert.True(choice.choice_01_btn.activeSelf && choice.choice_02_btn.activeSelf);
        Assert.False(bank.next_click.enabled || bank.next_click.GetComponent<Text>().enabled);
        // StandIn.Click returns false here, so clicking the disabled next button does nothing.
        Assert.False(StandIn.Click(bank.next_click));

        Click(choice.choice_01_btn.GetComponent<Button>());
        Assert.Equal("went left", shown.text);
        Run();
        Assert.False(choice.choice_01_btn.activeSelf);
        Assert.True(bank.next_click.enabled && bank.next_click.GetComponent<Text>().enabled);
        Click(bank.next_click);
        Assert.Equal("the end", shown.text);
        // No load happens until next is clicked on the last line of the choice bank.
        Assert.Empty(StandIn.loads);
        Click(bank.next_click);
        Assert.Equal(4, Loaded);
        Assert.Equal(3, clock.patience_clock);
    }
}
