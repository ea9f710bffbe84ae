/*
 * Checks two video paths in the receptionist scene. A timed controller swaps its own player's clip
 * by elapsed time. The desk's clip player moves to the next doorway clip as each line is
 * dismissed, and build index 7 loads after the last line.
 */
using UnityEngine;
using UnityEngine.Video;
using Xunit;

/// <summary>The receptionist and its video clips.</summary>
public class Receptionist_Tests : Scene_test
{
    [Fact]
    public void Receptionist()
    {
        Receptionist_Controller desk = Scene_controller<Receptionist_Controller, typeWriter_RC>();
        desk.rc_clips = Add<VideoPlayer>("clips");
        desk.rec = new VideoClip(5);
        desk.doorway = new VideoClip(5);
        desk.doorway_02 = new VideoClip(5);
        desk.doorway_03 = new VideoClip(5);
        Add<Receptionist_Start>("start").receptionist_start = desk.rc_text_01;
        Receptionist_video_controller timed = Add<Receptionist_video_controller>("video");
        VideoPlayer player = timed.gameObject.AddComponent<VideoPlayer>();
        player.isLooping = true;
        timed.sec = new VideoClip(10);
        timed.doorway = new VideoClip(10);

        // The first swap is expected near 10 seconds: no clip at 9.9, the looping sec clip at
        // 10.1, looping off by 12.1, and the doorway clip looping again by 22.1.
        Run(9.9);
        Assert.Null(player.clip);
        Run(0.2);
        Assert.Same(timed.sec, player.clip);
        Assert.True(player.isLooping);
        Run(2);
        Assert.False(player.isLooping);
        Run(10);
        Assert.Same(timed.doorway, player.clip);
        Assert.True(player.isLooping);

        Assert.Same(desk.rec, desk.rc_clips.clip);
        Play(desk.rc_text_01);
        Assert.Same(desk.doorway, desk.rc_clips.clip);
        Play(desk.rc_text_02);
        Assert.Same(desk.doorway_02, desk.rc_clips.clip);
        Play(desk.rc_text_03);
        Assert.Same(desk.doorway_03, desk.rc_clips.clip);
        Play(desk.rc_text_04);
        Assert.Equal(7, Loaded);
    }
}
