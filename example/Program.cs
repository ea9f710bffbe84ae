// The example: plays the engine's part for the title screen. It builds the scene's objects
// from the scripts in src/, runs frames on the stand-in and takes one command a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Maps each command word to its button. button() fills it and Main looks up the first word
    /// typed here, so a second button registered under the same word replaces the first.
    /// </summary>
    static readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();

    /// <summary>
    /// Creates the object, then sets its tag and active state. A null parent leaves it a root,
    /// because SetParent receives null.
    /// </summary>
    static GameObject make(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
    {
        GameObject game_object = new GameObject(name) { tag = tag };
        game_object.SetActive(active);
        game_object.transform.SetParent(parent?.transform);
        return game_object;
    }

    /// <summary>
    /// The label goes into a Text on the button's own object, so shown() finds that Text and prints
    /// the label in brackets. The button is then registered under its command word.
    /// </summary>
    static Button button(string command, string label, bool active = true, GameObject parent = null)
    {
        GameObject game_object = make(label, active, parent);
        game_object.AddComponent<Text>().text = label;
        buttons[command] = game_object.AddComponent<Button>();
        return buttons[command];
    }

    static void build_title()
    {
        make("audio_master", tag: "audio_master").AddComponent<FMODUnity.StudioEventEmitter>();
        make("background").AddComponent<Image>();

        Start_start title = make("title_controller").AddComponent<Start_start>();
        title.bg_canvas = make("bg_canvas").AddComponent<Animator>();
        // The start, credits, settings and quit buttons are created inactive. Until something
        // activates them, Click returns false and the loop prints "is not shown".
        title.start_text_btn = button("start", "Press to start", false);
        title.start_text_01 = title.start_text_btn.gameObject;
        title.credit_btn = button("credits", "Credits", false);
        title.settings_btn = button("settings", "Settings", false).gameObject;
        title.quit_btn = button("quit", "Quit", false).gameObject;
        title.quit_btn.AddComponent<Quit_Start>();
        // credit_list starts inactive, so its children (the names and the exit button) are not
        // active in the hierarchy and stay hidden and unclickable.
        title.credit_list = make("credit_list", false);
        make("credit_names", parent: title.credit_list).AddComponent<Text>().text = "Credits: story, art, music (placeholder)";
        Credit_Exit credit_exit = make("credit_exit", parent: title.credit_list).AddComponent<Credit_Exit>();
        credit_exit.exit_btn = button("exit", "Exit credits", parent: credit_exit.gameObject);
        credit_exit.start_controller = title.gameObject;
        title.Level_Controller = make("Level_Controller", false);
        // The counter is disabled and sits on an inactive object, so the frame loop calls neither
        // its Start nor its Update.
        title.Level_Controller.AddComponent<Choices_Counter>().enabled = false;

        Menu_QuitRestart menu = make("menu", tag: "quit_menu").AddComponent<Menu_QuitRestart>();
        menu.menu_group = make("menu_group", false, menu.gameObject);
        menu.quit_btn = button("menu_quit", "Quit game", parent: menu.menu_group);
        menu.main_menu_btn = button("main_menu", "Main menu", parent: menu.menu_group);
        menu.exit_menu = button("close", "Close", parent: menu.menu_group);
        menu.game_over = ScriptableObject.CreateInstance<FMOD_transition_SO>();
        menu.gameObject.AddComponent<FMOD_Reset_Parameters>().enabled = false;
        FMOD_VolumeControl volume = make("volume", parent: menu.menu_group).AddComponent<FMOD_VolumeControl>();
        volume.volume_slider = volume.gameObject.AddComponent<Slider>();

        Settings_start settings = make("settings_controller").AddComponent<Settings_start>();
        settings.settings_btn = buttons["settings"];
        settings.menu_group = menu.gameObject;
        settings.quit_btn = menu.quit_btn.gameObject;
        settings.restart_btn = menu.main_menu_btn.gameObject;
        settings.settings_exit = menu.exit_menu;
    }

    /// <summary>The texts of the active objects, buttons in brackets.</summary>
    static string shown()
    {
        // Takes every live Text, keeping only the enabled ones whose object is active in the
        // hierarchy. A Text whose object also has a Button is bracketed, e.g. "shown: Credits:
        // ..., [Exit credits]".
        IEnumerable<string> texts = Resources.FindObjectsOfTypeAll(typeof(Text)).Cast<Text>()
            .Where(t => t.enabled && t.gameObject.activeInHierarchy)
            .Select(t => t.GetComponent<Button>() == null ? t.text : "[" + t.text + "]");
        return "shown: " + string.Join(", ", texts);
    }

    static void Main()
    {
        // Reset also sets log to null, so the next line has to come after it.
        StandIn.Reset("start_v3");
        StandIn.log = Console.Error;
        build_title();
        // One frame first, so each active, enabled script has run Start before the first listing.
        StandIn.Frame();
        Console.WriteLine("title screen built; commands: " + commands());
        Console.WriteLine(shown());

        string line;
        // Stops when a script calls Application.Quit or when input ends.
        while (!StandIn.quit_called && (line = Console.ReadLine()) != null)
        {
            // Remembers how many loads there were, so that only loads caused by this command are
            // printed below.
            int loads = StandIn.loads.Count;
            // For example, "  Wait 2 " becomes ["wait", "2"].
            string[] words = line.Trim().ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            // "wait" needs exactly one number; "wait x" falls through to the help text. At the
            // default step of 1/30 s, "wait 2" runs 60 frames.
            if (words[0] == "wait" && words.Length == 2 && double.TryParse(words[1], out double seconds))
            {
                StandIn.Run(seconds);
            }
            else if (words[0] == "space" || words[0] == "escape")
            {
                // The key counts as down only in the first of the three frames that 0.1 s runs.
                StandIn.Press(words[0] == "space" ? KeyCode.Space : KeyCode.Escape);
                StandIn.Run(0.1);
            }
            else if (buttons.ContainsKey(words[0]) && words.Length == 1)
            {
                if (!StandIn.Click(buttons[words[0]]))
                {
                    Console.WriteLine(words[0] + " is not shown");
                }
                StandIn.Run(0.1);
            }
            else
            {
                Console.WriteLine("commands: " + commands());
                // Nothing ran, so the listing is skipped.
                continue;
            }
            foreach (var scene in StandIn.loads.Skip(loads))
            {
                // A build index outside the list has a blank name, printed as just "loads scene
                // 1".
                Console.WriteLine("loads scene " + scene.buildIndex + (scene.name == "" ? "" : " (" + scene.name + ")"));
            }
            Console.WriteLine(StandIn.quit_called ? "the game quits" : shown());
        }
    }

    static string commands() => "start, credits, exit, settings, close, quit, space, escape, wait N";
}
