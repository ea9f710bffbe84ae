using UnityEngine;

public class Force_Sceen_Ratio : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Clears all saved PlayerPrefs on every start.
        PlayerPrefs.DeleteAll();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
