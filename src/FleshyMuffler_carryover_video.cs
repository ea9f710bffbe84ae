using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Persistent record of the coal or fish choice, read in a later scene.
/// </summary>
public class FleshyMuffler_carryover_video : MonoBehaviour
{
    public Button choice_01;
    public Button choice_02;
    public bool coal_select;
    public bool fish_select;

    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);

        choice_01.onClick.AddListener(coal_choice);
        choice_02.onClick.AddListener(fish_choice);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void coal_choice()
    {
        coal_select = true;
    }
    public void fish_choice()
    {
        fish_select = true;
    }
}
