/*
 * Checks two video behaviours. videoPlayback_check steps its player through a clip bank and stays
 * on the last clip. video_controller_switch gathers players tagged video_player and activates only
 * the one whose bank line matches the shown text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

/// <summary>Video switching.</summary>
public class Video_switching_Tests : Scene_test
{
    [Fact]
    public void Video_switching()
    {
        videoPlayback_check playback = Add<videoPlayback_check>("playback");
        VideoPlayer player = playback.gameObject.AddComponent<VideoPlayer>();
        // Clips of 2, 3 and 1 seconds. The second clip is expected between 1.4 and 1.6 seconds and
        // the third by 4.2, with no change after that.
        playback.clip_bank = new List<VideoClip> { new VideoClip(2), new VideoClip(3), new VideoClip(1) };
        Text shown = Label("");
        video_controller_switch switcher = Add<video_controller_switch>("switch");
        switcher.text_check = shown;
        VideoPlayer[] players = new VideoPlayer[2];
        for (int i = 0; i < 2; i++)
        {
            players[i] = Add<VideoPlayer>("player " + i, "video_player");
            players[i].gameObject.AddComponent<dialog_bank_check_videoSwitch>().bank_check = Line("line " + i);
        }
        switcher.GatherVideo();
        // Called before any frame, it must find both players in creation order.
        Assert.Equal(players, switcher.player_bank);

        Run(1.4);
        Assert.Same(playback.clip_bank[0], player.clip);
        Assert.False(players[0].gameObject.activeSelf || players[1].gameObject.activeSelf);
        Run(0.2);
        Assert.Same(playback.clip_bank[1], player.clip);
        Assert.InRange(player.time, 0, 0.1);
        Run(2.6);
        Assert.Same(playback.clip_bank[2], player.clip);
        Run(1);
        Assert.Same(playback.clip_bank[2], player.clip);

        shown.text = "line 1";
        Run();
        Assert.True(players[1].gameObject.activeSelf);
        Assert.False(players[0].gameObject.activeSelf);
        shown.text = "line 0";
        Run();
        Assert.True(players[0].gameObject.activeSelf);
        Assert.False(players[1].gameObject.activeSelf);
    }
}
