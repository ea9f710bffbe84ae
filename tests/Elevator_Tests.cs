/*
 * Plays the elevator scene from its timed start, through its four texts, to the load of scene 2.
 * By 3.9 seconds the background is open and the first text is still hidden. At that point the
 * start audio plays at full volume with the loop silent. By 4.2 seconds the first text is typing,
 * and Space completes it. One second later the two sources have swapped volumes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The elevator.</summary>
public class Elevator_Tests : Scene_test
{
    [Fact]
    public void Elevator()
    {
        StandIn.Open(1);
        Elevator_controller elevator = Scene_controller<Elevator_controller, typeWriter>();
        Elevator_Start start = Add<Elevator_Start>("start");
        start.ele_start = elevator.ele_text_01;
        start.black_bg = elevator.bg_anim;
        Audio_Start_loop loop = Add<Audio_Start_loop>("loop", "audio_loop");
        loop.elevator_start = elevator.ele_text_01;
        Audio_Bank_Controller_Tmp bank = Add<Audio_Bank_Controller_Tmp>("audio");
        bank.start_01 = bank.gameObject.AddComponent<AudioSource>();
        bank.main_loop = bank.gameObject.AddComponent<AudioSource>();
        bank.main_loop.volume = 0f;

        Run(3.9);
        Assert.True(elevator.bg_anim.GetBool("open"));
        Assert.False(elevator.ele_text_01.activeSelf);
        Assert.Equal((1f, 0f), (bank.start_01.volume, bank.main_loop.volume));
        Run(0.3);
        Text first = elevator.ele_text_01.GetComponent<Text>();
        Assert.InRange(first.text.Length, 1, 10);
        // With the shown text as the expected prefix, this checks that the text is an opening part
        // of "ele_text_01".
        Assert.StartsWith(first.text, "ele_text_01");
        Key(KeyCode.Space);
        Assert.Equal("ele_text_01", first.text);
        Run(1);
        Assert.Equal((0f, 1f), (bank.start_01.volume, bank.main_loop.volume));

        // Playing all four texts closes the background and loads scene 2.
        Play(elevator.ele_text_01, elevator.ele_text_02, elevator.ele_text_03, elevator.ele_text_04);
        Assert.False(elevator.bg_anim.GetBool("open"));
        Assert.Equal(2, Loaded);
    }
}
