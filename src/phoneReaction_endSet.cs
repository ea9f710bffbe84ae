/*
 * Picks the ending line at scene start from the running good and bad tallies and adds it to a
 * dialog bank. Start finds the status_check-tagged object, falling back to MASTER. setEnd then
 * reads the tallies from Choices_StatusCheck or Choices_Counter, depending on that object's name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class phoneReaction_endSet : MonoBehaviour
{
    // Start is called before the first frame update
    public dialog_generator good_end;
    public dialog_generator bad_end;
    public GameObject text_bank;
    public GameObject status_check;
    void Start()
    {
        status_check = GameObject.FindWithTag("status_check");
        if (status_check==null)
        {
            status_check = GameObject.FindWithTag("MASTER");
        }
        setEnd();
    }

    // Update is called once per frame
    void Update()
    { }

    public void setEnd()
    {
        // A single line is appended to the end of the bank; an object with any other name adds
        // nothing.
        if (status_check.name == "statusCheck")
        {
            // A tie goes to the bad ending: with good 2 and bad 2 this test fails, and bad_end is
            // added.
            if (status_check.GetComponent<Choices_StatusCheck>().good > status_check.GetComponent<Choices_StatusCheck>().bad)
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.Add(good_end);
            }
            else if (status_check.GetComponent<Choices_StatusCheck>().good <= status_check.GetComponent<Choices_StatusCheck>().bad)
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.Add(bad_end);
            }
        }
        else if (status_check.name == "Choices_Counter(Sim)")
        {
            if (status_check.GetComponent<Choices_Counter>().good_choice> status_check.GetComponent<Choices_Counter>().bad_choice)
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.Add(good_end);
            }
            else if (status_check.GetComponent<Choices_Counter>().good_choice <= status_check.GetComponent<Choices_Counter>().bad_choice) 
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.Add(bad_end); 
            }
        }
    }
    
}
