/*
 * Sets up two dialog choice buttons for a game-over sequence. When one is clicked, it adds that
 * choice's follow-up lines to a shared dialog bank and shows the next line. Start copies each
 * choice's dialog into its button's Text and wires the two click handlers. Each handler appends
 * its own bank to the list on dialog_bank_obj, advances that object's text_count, and writes the
 * entry at the new count into dialog_bank_obj's Text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class dialog_choice_generator_GameOver : MonoBehaviour
{
    // Start is called before the first frame update

    public dialog_generator choice_01;
    public dialog_generator choice_02;
    public List<dialog_generator> choice_01_bank;
    public List<dialog_generator> choice_02_bank;
    public GameObject choice_01_btn;
    public GameObject choice_02_btn;
    public GameObject dialog_bank_obj;
    private void Start()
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
        dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().dialog_bank.AddRange(choice_01_bank);
        dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().text_count++;
        int count_num = dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().text_count;
        // The bank is extended before the index is read, so the shown line can be one just added.
        // For example, with 3 entries and text_count 2, a click adding 2 lines moves text_count to
        // 3 and shows the first added line.
        dialog_bank_obj.GetComponent<Text>().text = dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().dialog_bank[count_num].dialog;
    }
    /// <summary>
    /// Same steps as choice_01_click, using choice_02_bank.
    /// </summary>
    public void choice_02_click()
    {
        dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().dialog_bank.AddRange(choice_02_bank);
        dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().text_count++;
        int count_num = dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().text_count;
        dialog_bank_obj.GetComponent<Text>().text = dialog_bank_obj.GetComponent<dialog_bank_generator_GameOver>().dialog_bank[count_num].dialog;
    }

}
