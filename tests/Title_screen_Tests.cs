/*
 * Builds the title scene and its persistent escape menu in one helper, then checks two starts.
 * With the level controller inactive, the buttons appear just after 8 seconds, and credits,
 * settings, quit and start each act. With it active and a Choices_Manager given, that manager's
 * scene loads at the same moment and the counter takes its values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The title screen and the sim start.</summary>
public class Title_screen_Tests : Scene_test
{
    /// <summary>
    /// Kept as fields so both tests can reach the built objects after Build_title.
    /// </summary>
    Start_start title;
    Menu_QuitRestart menu;
    Button settings;
    Button credit_exit;

    /// <summary>The title scene as its objects hold it, with the persistent escape menu.</summary>
    void Build_title(bool level_controller_active, Choices_Manager choices = null)
    {
        Audio_master();
        title = Add<Start_start>("title");
        title.bg_canvas = Add<Animator>("bg");
        title.start_text_btn = Btn("start", false);
        title.start_text_01 = title.start_text_btn.gameObject;
        title.credit_btn = Btn("credits", false);
        settings = Btn("settings", false);
        title.settings_btn = settings.gameObject;
        title.quit_btn = Btn("quit", false).gameObject;
        title.quit_btn.AddComponent<Quit_Start>();
        title.credit_list = Obj("credit_list", active: false);
        credit_exit = Btn("credit_exit", parent: title.credit_list);
        Credit_Exit exit = credit_exit.gameObject.AddComponent<Credit_Exit>();
        exit.exit_btn = credit_exit;
        exit.start_controller = title.gameObject;
        // level_controller_active picks the path: inactive gives the plain title, and active gives
        // the sim start that loads the manager's scene.
        title.Level_Controller = Obj("Level_Controller", active: level_controller_active);
        Choices_Counter counter = title.Level_Controller.AddComponent<Choices_Counter>();
        // Starts disabled, and the sim start test expects it enabled after the load.
        counter.enabled = false;
        counter.choices = choices;

        menu = Add<Menu_QuitRestart>("menu", "quit_menu");
        menu.menu_group = Obj("menu_group", active: false, parent: menu.gameObject);
        menu.quit_btn = Btn("menu_quit", parent: menu.menu_group);
        menu.main_menu_btn = Btn("main_menu", parent: menu.menu_group);
        menu.exit_menu = Btn("menu_exit", parent: menu.menu_group);
        menu.gameObject.AddComponent<FMOD_Reset_Parameters>().enabled = false;
        // Links the settings button to the menu. Opening it must show the group with quit and main
        // menu hidden, and exiting must show them again.
        Settings_start settings_start = Add<Settings_start>("settings_start");
        settings_start.settings_btn = settings;
        settings_start.menu_group = menu.gameObject;
        settings_start.quit_btn = menu.quit_btn.gameObject;
        settings_start.restart_btn = menu.main_menu_btn.gameObject;
        settings_start.settings_exit = menu.exit_menu;
    }

    [Fact]
    public void Title_screen()
    {
        Build_title(false);
        // 7.9 then 0.2 seconds brackets the reveal: at 7.9 the open flag is already set but no
        // button shows yet.
        Run(7.9);
        Assert.True(title.bg_canvas.GetBool("open"));
        Assert.False(title.start_text_01.activeSelf || title.credit_btn.gameObject.activeSelf || title.settings_btn.activeSelf || title.quit_btn.activeSelf);
        Run(0.2);
        Assert.True(title.start_text_01.activeSelf && title.credit_btn.gameObject.activeSelf && title.settings_btn.activeSelf && title.quit_btn.activeSelf);

        Click(title.credit_btn);
        Assert.True(title.credit_list.activeSelf);
        Click(credit_exit);
        Assert.False(title.credit_list.activeSelf);

        Click(settings);
        Assert.True(menu.menu_group.activeSelf);
        Assert.False(menu.quit_btn.gameObject.activeSelf || menu.main_menu_btn.gameObject.activeSelf);
        Click(menu.exit_menu);
        Assert.False(menu.menu_group.activeSelf);
        Assert.True(menu.quit_btn.gameObject.activeSelf && menu.main_menu_btn.gameObject.activeSelf);

        Click(title.quit_btn.GetComponent<Button>());
        Assert.True(StandIn.quit_called);
        Click(title.start_text_btn);
        Assert.Equal(1, Loaded);
    }

    [Fact]
    public void Sim_start()
    {
        Choices_Manager choices = ScriptableObject.CreateInstance<Choices_Manager>();
        choices.good = 5;
        choices.bad = 2;
        choices.coffee = true;
        choices.knocked = true;
        // This name must be one of those reset in Scene_test's constructor, here the one at build
        // index 4.
        choices.scene_load = "scene_4";
        Build_title(true, choices);
        Run(7.9);
        Assert.Empty(StandIn.loads);
        Run(0.2);

        Choices_Counter counter = title.Level_Controller.GetComponent<Choices_Counter>();
        Assert.Equal("scene_4", StandIn.loads[0].name);
        Assert.Equal(4, Loaded);
        Assert.True(counter != null && counter.enabled);
        // Water stays false because the manager only set coffee.
        Assert.Equal((5, 2, true, false, true), (counter.good_choice, counter.bad_choice, counter.coffee_choice, counter.water_choice, counter.knocked));
        Assert.True(title == null);
    }
}
