using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Persistent record of the drink picked; clicking both buttons sets both flags.
/// </summary>
public class Drink_Choice : MonoBehaviour
{
    public bool Coffee;
    public bool Water;

    public Button coffee_choice;
    public Button water_choice;

    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);

        coffee_choice.onClick.AddListener(coffee_click);
        water_choice.onClick.AddListener(water_click);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void coffee_click()
    {
        Coffee = true;
    }
    
    public void water_click()
    {
        Water = true;
    }
}
