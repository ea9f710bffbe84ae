/*
 * Drives the projection scene through choice 1. The scene controller and its typewriters are built
 * by reflection, and the choice controller and start object are wired by hand. Frames and keys are
 * then fed, each line is checked as shown, typed and hidden in turn, and build index 5 must load
 * at the end.
 */
using UnityEngine;
using Xunit;

/// <summary>The projection, taking choice 1.</summary>
public class Projection_Tests : Scene_test
{
    [Fact]
    public void Projection()
    {
        Projection_Controller projection = Scene_controller<Projection_Controller, typeWriter_PJ>("pj_choice_text_01", "pj_choice_text_02");
        PJ_choice_controller choices = projection.pj_text_02.AddComponent<PJ_choice_controller>();
        choices.choice_01 = projection.pj_choice_text_01;
        choices.choice_02 = projection.pj_choice_text_02;
        Add<Projection_Start>("start").PJ_Start = projection.pj_text_01;

        Run(4);
        Play(projection.pj_text_01);
        Assert.True(projection.pj_choice_text_01.activeSelf && projection.pj_choice_text_02.activeSelf);
        // Alpha1 takes choice 1, so the second line and choice 2 must hide while choice 1's fade
        // component is switched on.
        Key(KeyCode.Alpha1);
        Assert.False(projection.pj_text_02.activeSelf || projection.pj_choice_text_02.activeSelf);
        Assert.True(projection.pj_choice_text_01.GetComponent<Fade_choice>().enabled);
        Run(1);
        Play(projection.pj_choice_text_101, projection.pj_choice_text_102, projection.pj_text_03, projection.pj_text_04,
            projection.pj_text_05, projection.pj_text_06, projection.pj_text_07);
        Assert.Equal(5, Loaded);
    }
}
