using UnityEngine;

/// <summary>
/// Destroys the carried-over "knocked" object on entering the scene.
/// </summary>
public class Knocked_Destroy : MonoBehaviour
{
    public GameObject knocked;
    // Start is called before the first frame update
    void Start()
    {
        knocked = GameObject.FindGameObjectWithTag("knocked");

        Destroy(knocked);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
