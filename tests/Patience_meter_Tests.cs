/*
 * Follows the patience clock from chapter 2 to chapter 4, into the run-away scene and on to the
 * final scene. It also checks patience_master's click count after a scene load. Each chapter
 * setter puts its chapter into the clock's chap_num. The clock counts down by one every five
 * seconds and picks its video by that value. At 8 it sets game_over, loads the run-away scene and
 * stops. The run-away bank's Restart resets the clock, restarts it, sets return and loads the
 * chapter's restart scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

/// <summary>The patience meter, its chapters, the run-away scene and the final scene.</summary>
public class Patience_meter_Tests : Scene_test
{
    /// <summary>
    /// Makes a chapter whose run-away scene is "run_away" and whose restart scene is "scene_" plus
    /// its number, so Chapter(4) restarts into "scene_4".
    /// </summary>
    static chapter_notcher Chapter(int number)
    {
        chapter_notcher chapter = ScriptableObject.CreateInstance<chapter_notcher>();
        chapter.Chapter = number;
        chapter.RunAway_SceneName = "run_away";
        chapter.Restart_SceneName = "scene_" + number;
        return chapter;
    }

    [Fact]
    public void Patience_meter()
    {
        FMODUnity.StudioEventEmitter audio = Audio_master();
        Patience_check clock = Clock();
        Patiene_Video_Check video = clock.patienceVideo.AddComponent<Patiene_Video_Check>();
        video.patience_view = clock.patienceVideo.AddComponent<VideoPlayer>();
        // Clips are made from 3 to 7, so index 0 holds 3. The clip chosen is at index clock minus
        // 3: at a clock of 6 it is index 3, and at 5 it is index 2.
        video.patience_video = Enumerable.Range(3, 5).Select(n => new VideoClip(n)).ToList();
        chapter_notcher chapter_2 = Chapter(2);
        Add<chapter_2_setter>("setter").chapter_2 = chapter_2;
        Run();
        Assert.Same(chapter_2, clock.chap_num);
        Assert.Equal(0f, Param(audio, "Drink_Choice_01"));
        SceneManager.LoadScene(3);
        Run();
        Add<chapter_3_setter>("setter").chapter_3 = Chapter(3);
        Run();
        Assert.Equal(3, clock.chap_num.Chapter);
        SceneManager.LoadScene(4);
        Run();
        chapter_notcher chapter_4 = Chapter(4);
        Add<chapter_4_setter>("setter").chapter_4 = chapter_4;

        // timer_tmp is zeroed so the countdown starts now. The clock drops from 6 to 5 between 4.9
        // and 5.1 seconds, and to 3 ten seconds later, when the video hides.
        clock.patience_clock = 6;
        clock.timer_tmp = 0;
        Run(4.9);
        Assert.True(clock.patienceVideo.activeSelf);
        Assert.Same(video.patience_video[3], video.patience_view.clip);
        Run(0.2);
        Assert.Equal(5, clock.patience_clock);
        Assert.Same(video.patience_video[2], video.patience_view.clip);
        Run(10);
        Assert.Equal(3, clock.patience_clock);
        Assert.False(clock.patienceVideo.activeSelf);
        // At 0 the clock stays at 0 instead of going lower.
        clock.patience_clock = 0;
        Run(5.2);
        Assert.Equal(0, clock.patience_clock);

        // A clock of 8 ends the chapter: game_over goes to 1, "run_away" loads and the clock is
        // disabled.
        clock.patience_clock = 8;
        Run();
        Assert.Equal(1f, Param(audio, "game_over"));
        Assert.Equal("run_away", StandIn.loads.Last().name);
        Assert.False(clock.enabled);

        typeWriter_dialogBank run_away = Add<typeWriter_dialogBank>("run_away");
        run_away.gameObject.AddComponent<Text>();
        run_away.gameObject.AddComponent<FMOD_Reset_Parameters>().enabled = false;
        run_away.typed_text = new List<dialog_generator> { Line("you ran"), Line("away") };
        run_away.next_btn = Btn("next");
        run_away.chapter_reset = chapter_4;
        run_away.return_cue = Cue("return", 1f);
        Run(0.1);
        Assert.Equal("you", run_away.quote.text);
        // The next button can't be clicked while the first line is still typing.
        Assert.False(StandIn.Click(run_away.next_btn));
        Run(0.5);
        Click(run_away.next_btn);
        Run(0.5);
        Assert.Equal("away", run_away.quote.text);
        Assert.Equal("Restart", run_away.next_btn.GetComponent<Text>().text);
        clock.patience_clock = 5;
        // Restart takes the clock from 5 to 0, enables it, sets return to 1 and loads chapter_4's
        // restart scene, "scene_4".
        Click(run_away.next_btn);
        Assert.Equal((0, true), (clock.patience_clock, clock.enabled));
        Assert.Equal(1f, Param(audio, "return"));
        Assert.Equal("scene_4", StandIn.loads.Last().name);

        Add<finalScene_patienceDisable>("final");
        Run();
        // finalScene_patienceDisable deactivates the whole clock object.
        Assert.False(clock.gameObject.activeSelf);
    }

    /// <summary>patience_master, set up in the title scene, counts the clicks of the next button a later scene holds.</summary>
    [Fact]
    public void Patience_master_after_a_load()
    {
        Audio_master();
        Patience_check clock = Clock();
        patience_master master = clock.gameObject.AddComponent<patience_master>();
        master.next_btn = Btn("title_next");
        master.video_patience = Obj("master_video", parent: clock.gameObject);
        Run();
        // patience_master starts with the clock and its own video turned off.
        Assert.False(clock.enabled || master.video_patience.activeSelf);
        SceneManager.LoadScene(1);
        Run();
        Button next = Btn("next");
        // Tagged next_btn, this button made after the load is the one whose clicks lower
        // timer_check.
        next.tag = "next_btn";
        Run(0.1);
        float timer = master.timer_check;
        StandIn.Click(next);
        // One click lowers timer_check by 1, to three decimal places.
        Assert.Equal(timer - 1, master.timer_check, 3);
        // Twenty more clicks, one per frame, turn the clock and the master's video back on.
        for (int i = 0; i < 20; i++)
        {
            Run();
            StandIn.Click(next);
        }
        Run();
        Assert.True(clock.enabled && master.video_patience.activeSelf);
    }
}
