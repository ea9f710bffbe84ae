using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Debug or sim entry point: copies preset choices into a persistent object, then loads the chosen
/// scene.
/// </summary>
public class Choices_Counter : MonoBehaviour
{
    public Choices_Manager choices;
    public int good_choice;
    public int bad_choice;
    public bool coffee_choice;
    public bool water_choice;
    public bool knocked;

    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);

        good_choice = choices.good;
        bad_choice = choices.bad;
        coffee_choice = choices.coffee;
        water_choice = choices.water;
        knocked = choices.knocked;

        // The fields are copied before the load so other scripts can read them from the persistent
        // object.
        SceneManager.LoadScene(choices.scene_load);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
