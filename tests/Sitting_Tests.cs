/*
 * Plays the sitting scene through choice 2. It checks that Space and a later 1 do not disturb the
 * choice, then plays choice 2's lines and the remaining lines until build index 6 loads.
 */
using UnityEngine;
using Xunit;

/// <summary>Sitting, taking choice 2; a 1 pressed after it is ignored.</summary>
public class Sitting_Tests : Scene_test
{
    [Fact]
    public void Sitting()
    {
        Sitting_Controller sitting = Scene_controller<Sitting_Controller, typeWriter_ST>("st_choice_text_01", "st_choice_text_02");
        ST_choice_controller choices = sitting.st_text_01.AddComponent<ST_choice_controller>();
        choices.choice_01 = sitting.st_choice_text_01;
        choices.choice_02 = sitting.st_choice_text_02;
        choices.st_count_obj = sitting.gameObject;
        Add<Sitting_Start>("start").ST_Start = sitting.st_text_01;

        Run(4);
        Assert.True(sitting.st_choice_text_01.activeSelf && sitting.st_choice_text_02.activeSelf);
        // Space while the choices show must not end the choice step: the first line is still shown
        // a second later.
        Key(KeyCode.Space);
        Run(1);
        Assert.True(sitting.st_text_01.activeSelf);
        Key(KeyCode.Alpha2);
        // Alpha1 straight after Alpha2 must not switch branches, so choice 1 and its first line
        // stay hidden while choice 2 shows.
        Key(KeyCode.Alpha1);
        Assert.False(sitting.st_text_01.activeSelf || sitting.st_choice_text_01.activeSelf || sitting.st_choice_text_101.activeSelf);
        Assert.True(sitting.st_choice_text_02.activeSelf);
        Run(1);
        Play(sitting.st_choice_text_201, sitting.st_choice_text_202, sitting.st_choice_text_203,
            sitting.st_text_02, sitting.st_text_03, sitting.st_text_04, sitting.st_text_05, sitting.st_text_06,
            sitting.st_text_07, sitting.st_text_08, sitting.st_text_09, sitting.st_text_10, sitting.st_text_11);
        Assert.Equal(6, Loaded);
    }
}
