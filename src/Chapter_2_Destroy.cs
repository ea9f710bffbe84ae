using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Removes the persistent "knocked" and "status_check" objects from earlier scenes.
/// </summary>
public class Chapter_2_Destroy : MonoBehaviour
{
    public GameObject knocked;
    public GameObject status_check; 

    // Start is called before the first frame update
    void Start()
    {
        knocked = GameObject.FindGameObjectWithTag("knocked");
        status_check = GameObject.FindGameObjectWithTag("status_check");

        Destroy(knocked);
        Destroy(status_check);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
