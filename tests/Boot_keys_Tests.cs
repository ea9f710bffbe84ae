/*
 * Runs the boot components for one frame, then presses keys and checks the scene loads that
 * follow. On that first frame the frame rate is capped at 30 with vsync off and the saved "seen"
 * key is deleted. The 1280 by 720 display is written height first, as "720X1280". Space switches
 * to start_v3, keeping the audio master and restart objects but not the size label. R makes the
 * second load and removes the restart object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Boot and restart keys.</summary>
public class Boot_keys_Tests : Scene_test
{
    [Fact]
    public void Boot_and_restart_keys()
    {
        StandIn.Open(5);
        StandIn.display = new Resolution { width = 1280, height = 720 };
        PlayerPrefs.SetInt("seen", 1);
        Audio_Master audio = Add<Audio_Master>("audio_master", "audio_master");
        Add<Force_Sceen_Ratio>("ratio");
        Text size = Label("size");
        size.gameObject.AddComponent<Show_screenshize>();
        Add<performance_start>("performance");
        tmp_restart restart = Add<tmp_restart>("restart");
        Run();
        Assert.Equal((30, 0), (Application.targetFrameRate, QualitySettings.vSyncCount));
        Assert.False(PlayerPrefs.HasKey("seen"));
        Assert.Equal("720X1280", size.text);

        Key(KeyCode.Space);
        Assert.Equal("start_v3", SceneManager.GetActiveScene().name);
        Assert.True(audio != null && restart != null && size == null);

        Key(KeyCode.R);
        Assert.Equal(2, StandIn.loads.Count);
        Assert.True(restart == null);

        // wordplay_restartControl loads on Escape only after some time has run, and WR_Next_level
        // loads scene 2 on its first frame.
        Add<wordplay_restartControl>("wordplay");
        Run();
        Key(KeyCode.Escape);
        Run(0.1);
        Assert.Equal(3, StandIn.loads.Count);

        Add<WR_Next_level>("next");
        Run();
        Assert.Equal(2, Loaded);
    }
}
