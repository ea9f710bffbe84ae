/*
 * Checks how choice tallies persist across scene loads and what later scenes build from them. The
 * first test clicks assessment, door, drink and muffler buttons, then loads build index 2 and
 * checks the bank's lines, the drink clip and the leaving videos. It then loads index 3 and checks
 * which objects are destroyed. The second test feeds the same readers from a counter tagged MASTER
 * instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using Xunit;

/// <summary>Good/bad tallies and what later scenes read from them.</summary>
public class Tallies_Tests : Scene_test
{
    /// <summary>
    /// The bank and its Text are set by Later_scene and read after clicks to see which line is
    /// shown.
    /// </summary>
    dialog_bank_generator bank;
    Text shown;
    /// <summary>
    /// Kept as fields so Later_scene's ending and the leaving video's disable_text share the same
    /// bad_end instance.
    /// </summary>
    dialog_generator good_end = Line("good end");
    dialog_generator bad_end = Line("bad end");

    /// <summary>A later scene's bank, with the knocked and entered lines and the ending set from the tallies.</summary>
    void Later_scene(dialog_generator opening)
    {
        // Both readers point text_bank at this bank. With the opening line at index 0, the tests
        // expect the door line at index 1 and the ending at index 2.
        bank = Add<dialog_bank_generator>("bank");
        shown = bank.gameObject.AddComponent<Text>();
        bank.dialog_bank = new List<dialog_generator> { opening };
        bank.lvl_control = Obj("level");
        bank.lvl_control.AddComponent<Next_Level>();
        bank.next_click = Btn("next");
        knockedCheck knocked = Add<knockedCheck>("knocked_check");
        knocked.text_bank = bank.gameObject;
        knocked.knocked_bank = new List<dialog_generator> { Line("you knocked") };
        knocked.entered_bank = new List<dialog_generator> { Line("you came in") };
        phoneReaction_endSet ending = Add<phoneReaction_endSet>("ending");
        ending.text_bank = bank.gameObject;
        ending.good_end = good_end;
        ending.bad_end = bad_end;
    }

    /// <summary>
    /// Which of the two clips ends up on the player shows which drink tally was read.
    /// </summary>
    Drink_video Drink_player()
    {
        Drink_video drink = Add<Drink_video>("drink_video");
        drink.gameObject.AddComponent<VideoPlayer>();
        drink.coffee_clip = new VideoClip(3);
        drink.water_clip = new VideoClip(3);
        return drink;
    }

    [Fact]
    public void Tallies_and_carry_overs()
    {
        Audio_master();
        Clock();
        Choices_StatusCheck status = Add<Choices_StatusCheck>("statusCheck", "status_check");
        firstAssessment_statusUpdate assessment = Add<firstAssessment_statusUpdate>("assessment");
        assessment.Good = Btn("good");
        assessment.Bad = Btn("bad");
        knocked_set door = Add<knocked_set>("knocked_obj", "knocked");
        door.knocked_btn = Btn("knock");
        door.enter_btn = Btn("enter");
        door.chapter_set = Obj("chapter");
        // The setter starts disabled, and one frame later the door setup is expected to have
        // enabled it.
        door.chapter_set.AddComponent<chapter_2_setter>().enabled = false;
        Drink_Choice drink = Add<Drink_Choice>("Drink_Choice", "drink_choice");
        drink.coffee_choice = Btn("coffee");
        drink.water_choice = Btn("water");
        FleshyMuffler_carryover_video muffler = Add<FleshyMuffler_carryover_video>("muffler", "fleshy_carryOver");
        muffler.choice_01 = Btn("coal");
        muffler.choice_02 = Btn("fish");
        Run();
        Assert.True(door.chapter_set.GetComponent<chapter_2_setter>().enabled);
        foreach (Button button in new[] { assessment.Good, assessment.Bad, door.enter_btn, door.knocked_btn, drink.water_choice, muffler.choice_02 })
        {
            Click(button);
        }
        // The six clicks give two good and two bad. Knocked is true even though enter was clicked
        // before knock.
        Assert.Equal((2, 2, true), (status.good, status.bad, door.knocked));

        SceneManager.LoadScene(2);
        Run();
        Later_scene(Line("back at the desk"));
        Add<Knocked_Destroy>("knocked_destroy");
        Drink_video drink_video = Drink_player();
        Leaving_Convo_videoStart leaving = Add<Leaving_Convo_videoStart>("leaving");
        leaving.coal_video = Obj("coal", active: false);
        leaving.fish_video = Obj("fish", active: false);
        leaving.disable_text = bad_end;
        leaving.text_check = shown;
        Run();
        // Knocked_Destroy is expected to have destroyed the door, and Unity's == null is true for
        // destroyed objects.
        Assert.True(door == null);
        Assert.Same(drink_video.water_clip, drink_video.GetComponent<VideoPlayer>().clip);
        Assert.True(leaving.fish_video.activeSelf && !leaving.coal_video.activeSelf);
        Click(bank.next_click);
        Assert.Equal("you knocked", shown.text);
        Assert.True(leaving.fish_video.activeSelf);
        Click(bank.next_click);
        // Reaching the bad end hides the fish video, and by then the muffler and leaving objects
        // are gone.
        Assert.Equal("bad end", shown.text);
        Assert.False(leaving.fish_video.activeSelf);
        Assert.True(muffler == null && leaving == null);

        SceneManager.LoadScene(3);
        Run();
        Add<Chapter_2_Destroy>("chapter_2");
        Run();
        Assert.True(status == null && drink != null);
    }

    [Fact]
    public void Sim_counter_takes_the_tallies_when_only_MASTER_exists()
    {
        // Preset with coffee and one good choice. The bank, ending and clip must follow these
        // values, and the two clicks add to them, giving 2 good and 1 bad.
        Choices_Counter sim = Obj("Choices_Counter(Sim)", "MASTER").AddComponent<Choices_Counter>();
        sim.enabled = false;
        sim.coffee_choice = true;
        sim.good_choice = 1;
        firstAssessment_statusUpdate assessment = Add<firstAssessment_statusUpdate>("assessment");
        assessment.Good = Btn("good");
        assessment.Bad = Btn("bad");
        Later_scene(Line("hi"));
        Drink_video drink_video = Drink_player();
        Run();
        Assert.Equal("you came in", bank.dialog_bank[1].dialog);
        Assert.Equal("good end", bank.dialog_bank[2].dialog);
        Assert.Same(drink_video.coffee_clip, drink_video.GetComponent<VideoPlayer>().clip);
        Click(assessment.Good);
        Click(assessment.Bad);
        Assert.Equal((2, 1), (sim.good_choice, sim.bad_choice));
    }
}
