/*
 * Lets the player choose to knock or enter and keeps the choice on an object that survives scene
 * loads. It scores the choice on the status_check counter: knocking counts as good and entering as
 * bad. Start also enables chapter_set's chapter_2_setter component.
 */
using UnityEngine;
using UnityEngine.UI;

public class knocked_set : MonoBehaviour
{
    // Start is called before the first frame update
    public Button knocked_btn;
    public Button enter_btn;
    public bool knocked;
    public GameObject status_update;
    public GameObject chapter_set;
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        knocked_btn.onClick.AddListener(knocked_clicked);
        enter_btn.onClick.AddListener(enter_clicked);
        status_update = GameObject.FindGameObjectWithTag("status_check");
        chapter_set.GetComponent<chapter_2_setter>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void knocked_clicked()
    {
        knocked = true;
        status_update.GetComponent<Choices_StatusCheck>().good++;
    }
    
    public void enter_clicked()
    {
        knocked = false;
        status_update.GetComponent<Choices_StatusCheck>().bad++;
    }
}
