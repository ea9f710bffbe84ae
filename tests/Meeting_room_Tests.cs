/*
 * Plays the meeting room through choice 2. After the first three texts, both choice texts show.
 * Pressing 2 hides the fourth text and choice 1, starts the fade on choice 2, and brings in the
 * train image while the sunglasses stay clear. The choice 2 texts and the shared closing texts
 * then play, and scene 4 loads. The choice 1 text is never shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The meeting room, taking choice 2.</summary>
public class Meeting_room_Tests : Scene_test
{
    [Fact]
    public void Meeting_room()
    {
        StandIn.Open(3);
        MeetingRoom_Controller room = Scene_controller<MeetingRoom_Controller, typeWriter_MR>("mr_choice_text_01", "mr_choice_text_02");
        MR_chocie_controller choices = room.mr_text_04.AddComponent<MR_chocie_controller>();
        choices.choice_01 = room.mr_choice_text_01;
        choices.choice_02 = room.mr_choice_text_02;
        Image sunglasses = Add<Image>("sunglasses");
        Image train_pit = Add<Image>("train_pit");
        foreach (Image image in new[] { sunglasses, train_pit })
        {
            // Both images start fully transparent, so the alpha read a second after the choice
            // shows which one has begun to appear.
            image.color = new Color(1f, 1f, 1f, 0f);
            image.gameObject.AddComponent<image_alpha_flare>().enabled = false;
        }
        room.sunglasses = sunglasses.gameObject;
        room.train_pit = train_pit.gameObject;
        Add<MeetingRoom_Start>("start").MR_start = room.mr_text_01;

        Run(4);
        Play(room.mr_text_01, room.mr_text_02, room.mr_text_03);
        Assert.True(room.mr_choice_text_01.activeSelf && room.mr_choice_text_02.activeSelf);
        Key(KeyCode.Alpha2);
        Assert.False(room.mr_text_04.activeSelf || room.mr_choice_text_01.activeSelf);
        Run(1);
        Assert.True(room.mr_choice_text_02.GetComponent<Fade_choice>().start_fade);
        // One second after pressing 2, the train image alpha is between 0.2 and 0.3.
        Assert.InRange(train_pit.color.a, 0.2f, 0.3f);
        Assert.Equal(0f, sunglasses.color.a);

        Play(room.mr_text_choice_201, room.mr_text_choice_202, room.mr_text_05, room.mr_text_06, room.mr_text_07, room.mr_text_08, room.mr_text_09);
        Assert.False(room.mr_text_choice_101.activeSelf);
        Assert.Equal(4, Loaded);
    }
}
