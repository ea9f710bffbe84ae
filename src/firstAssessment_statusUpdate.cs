/*
 * Records the player's good or bad choice in a counter object found by tag. Start prefers the
 * status_check-tagged object and falls back to the MASTER-tagged one. Each click handler picks the
 * counter component by that object's name, statusCheck or Choices_Counter(Sim), and increments its
 * good or bad field.
 */
using UnityEngine;
using UnityEngine.UI;

public class firstAssessment_statusUpdate : MonoBehaviour
{
    public Button Good;
    public Button Bad;
    public GameObject status_update;
    private void Start()
    {
        status_update = GameObject.FindGameObjectWithTag("status_check");

        if (status_update == null)
        {
            Debug.Log("no status game object in scene, load doorwayEnter_v3 first");
            status_update = GameObject.FindWithTag("MASTER");
        }
        Good.onClick.AddListener(good_click);
        Bad.onClick.AddListener(bad_click);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void good_click()
    {
        // An object with any other name gets no update.
        if (status_update.name == "statusCheck")
        {
            status_update.GetComponent<Choices_StatusCheck>().good++;
        }
        else if (status_update.name == "Choices_Counter(Sim)")
        {
            status_update.GetComponent<Choices_Counter>().good_choice++;
        }
    }
    public void bad_click()
    {
        if (status_update.name == "statusCheck")
        {
            status_update.GetComponent<Choices_StatusCheck>().bad++;
        }
        else if (status_update.name == "Choices_Counter(Sim)")
        {
            status_update.GetComponent<Choices_Counter>().bad_choice++;
        }
    }
}
