using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Each button appends its branch's dialogue to the shared bank and moves one step forward.
/// </summary>
public class dialog_choice_generator : MonoBehaviour
{
    //first choice: switches one dialog with another AND adds and replaces the list from one to the other 
    public dialog_generator choice_01;
    public dialog_generator choice_02;
    public List<dialog_generator> choice_01_bank;
    public List<dialog_generator> choice_02_bank;

    public GameObject choice_01_btn;
    public GameObject choice_02_btn;

    //connects to the original dialog_generator and acts as the initial storer of dialogs
    public GameObject dialog_bank_obj;

    // Start is called before the first frame update
    void Start()
    {
        choice_01_btn.GetComponent<Text>().text = choice_01.dialog;
        choice_02_btn.GetComponent<Text>().text = choice_02.dialog;

        choice_01_btn.GetComponent<Button>().onClick.AddListener(choice_01_click);
        choice_02_btn.GetComponent<Button>().onClick.AddListener(choice_02_click);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void choice_01_click()
    {
        // AddRange appends to the end, so the branch lines come after any entries already in the
        // bank, and pressing both buttons appends both lists.
        dialog_bank_obj.GetComponent<dialog_bank_generator>().dialog_bank.AddRange(choice_01_bank);                                             //gets the data in dialog_bank_obj (and adds the range)

        // The pre-increment changes the bank's own text_count; with an empty branch list and the
        // bank at its end, the index is out of range.
        int i = ++dialog_bank_obj.GetComponent<dialog_bank_generator>().text_count;

        dialog_bank_obj.GetComponent<Text>().text = dialog_bank_obj.GetComponent<dialog_bank_generator>().dialog_bank[i].dialog;
    }

    public void choice_02_click()
    {
        dialog_bank_obj.GetComponent<dialog_bank_generator>().dialog_bank.AddRange(choice_02_bank);

        int i = ++dialog_bank_obj.GetComponent<dialog_bank_generator>().text_count;
        
        dialog_bank_obj.GetComponent<Text>().text = dialog_bank_obj.GetComponent<dialog_bank_generator>().dialog_bank[i].dialog;
    }
}
