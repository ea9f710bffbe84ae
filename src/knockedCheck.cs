/*
 * Adds one of two dialog lists to a dialog bank at start, depending on whether the player knocked.
 * Start finds the knocked-tagged object, or the MASTER-tagged one if there is none.
 * knockedCheck_append then reads the knocked flag from knocked_set or Choices_Counter according to
 * that object's name. It appends knocked_bank when the flag is true and entered_bank otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class knockedCheck : MonoBehaviour
{
    // Start is called before the first frame update
    public List<dialog_generator> knocked_bank;
    public List<dialog_generator> entered_bank;
    public GameObject text_bank;
    public GameObject knockedCheck_obj;
    void Start()
    {
        knockedCheck_obj = GameObject.FindGameObjectWithTag("knocked");
        if (knockedCheck_obj == null)
        {
            knockedCheck_obj = GameObject.FindGameObjectWithTag("MASTER");
        }
        // Called once from Start, so a list is added at most once per scene load.
        knockedCheck_append();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void knockedCheck_append()
    {
        // If the found object has neither name, nothing is appended.
        if (knockedCheck_obj.name == "knocked_obj")
        {
            if (knockedCheck_obj.GetComponent<knocked_set>().knocked == true)
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.AddRange(knocked_bank);
            }
            else
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.AddRange(entered_bank);
            }
        }
        else if (knockedCheck_obj.name == "Choices_Counter(Sim)")
        {
            if (knockedCheck_obj.GetComponent<Choices_Counter>().knocked == true)
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.AddRange(knocked_bank);
            }
            else
            {
                text_bank.GetComponent<dialog_bank_generator>().dialog_bank.AddRange(entered_bank);
            }
        }
    
    }
}
