using UnityEngine;

public class finalScene_patienceDisable : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject patience_meter;
    void Start()
    {
        // Expects a pt_clock object carried over from earlier scenes; deactivating it hides the
        // idle timer for this scene.
        patience_meter = GameObject.FindGameObjectWithTag("pt_clock");
        patience_meter.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
