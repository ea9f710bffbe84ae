/*
 * Checks two ending sequences against the clock. Next_Level_Exe(6) holds the fade open for about
 * one second, then closes it. Scene 6 loads about three seconds after that. The credits run walks
 * a timeline of check points. At each one it compares which credit is shown, the end and closing
 * backgrounds, the closing texts and the quit call. At the end the audio event must be stopped and
 * the audio master, clock and menu objects gone, with scene 0 loading a second later.
 */
using FMOD.Studio;
using UnityEngine;
using Xunit;

/// <summary>The Wonderville end, the credits and the closing texts.</summary>
public class Ending_Tests : Scene_test
{
    [Fact]
    public void Ending()
    {
        Next_Level_Wonderville_end wonderville = Add<Next_Level_Wonderville_end>("wonderville");
        wonderville.fade_anim = Add<Animator>("fade");
        wonderville.fade_anim.SetBool("open", true);
        Run();
        wonderville.StartCoroutine(wonderville.Next_Level_Exe(6));
        Run(0.9);
        Assert.True(wonderville.fade_anim.GetBool("open"));
        Run(0.2);
        Assert.False(wonderville.fade_anim.GetBool("open"));
        Run(2.8);
        Assert.Empty(StandIn.loads);
        Run(0.2);
        Assert.Equal(6, Loaded);

        FMODUnity.StudioEventEmitter audio = Audio_master();
        Patience_check clock = Clock();
        GameObject menu = Obj("menu", "quit_menu");
        endController end = Add<endController>("end");
        end.bg_image = Add<Animator>("bg");
        GameObject[] credits = { end.end_credit = Obj("end", active: false), end.audio_credit = Obj("audio", active: false),
            end.assistant_credit = Obj("assistant", active: false), end.copyright_credit = Obj("copyright", active: false) };
        cont_start closing = Add<cont_start>("closing");
        closing.bg_canvas = Add<Animator>("closing_bg");
        closing.cont_test_01 = Obj("first", active: false);
        closing.cont_text_02 = Obj("second", active: false);

        // (seconds from the start, the credit shown then or -1)
        (double at, int credit)[] timeline = { (4.9, -1), (9.9, -1), (10.1, 0), (14.9, 0), (15.1, -1), (15.6, 1), (20.4, 1),
            (20.6, -1), (21.1, 2), (25.9, 2), (26.1, -1), (28.1, 3), (29.9, 3), (30.1, -1), (34.9, -1) };
        double now = 0;
        foreach ((double at, int credit) in timeline)
        {
            // Only the gap since the previous check point is run, so at always holds the total
            // time since the credits began.
            Run(at - now);
            now = at;
            for (int i = 0; i < credits.Length; i++)
            {
                Assert.True(credits[i].activeSelf == (i == credit), "credit " + i + " at " + at);
            }
            Assert.Equal(at < 5, end.bg_image.GetBool("open"));
            // Worked case at 10.1 seconds: both closing texts are on, being past 2 and 7. The
            // closing background is still open, being before 12. The end background is closed,
            // being past 5. Quit has not been called, being before 15.
            Assert.Equal((at > 2, at > 7, at < 12), (closing.cont_test_01.activeSelf, closing.cont_text_02.activeSelf, closing.bg_canvas.GetBool("open")));
            Assert.Equal(at > 15, StandIn.quit_called);
        }
        Assert.True(audio != null && clock != null && menu != null);
        Run(0.2);
        audio.EventInstance.getPlaybackState(out PLAYBACK_STATE state);
        Assert.Equal(PLAYBACK_STATE.STOPPED, state);
        Assert.True(audio == null && clock == null && menu == null);
        Assert.Equal(1, StandIn.loads.Count);
        Run(1);
        Assert.Equal(0, Loaded);
    }
}
