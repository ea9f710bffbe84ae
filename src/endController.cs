/*
 * Plays the end-credits sequence. It fades the background, shows each credit object in turn on a
 * timed coroutine, stops the carried-over audio, removes the patience clock and quit menu objects,
 * and returns to scene 0. Start finds those objects by tag and takes the FMOD event instance from
 * the audio master's emitter. end_cycle sets sound_off near its end, and Update acts on that flag
 * every frame until the scene changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class endController : MonoBehaviour
{
    // Start is called before the first frame update
    public Animator bg_image;
    public GameObject end_credit;
    public GameObject audio_credit;
    public GameObject assistant_credit;
    public GameObject copyright_credit;

    public bool sound_off;
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    public GameObject patience_obj;
    public GameObject menu_obj;
    public List<dialog_bank_generator> end_credit_list;

    void Start()
    {
        // The background animator is opened here, and end_cycle closes it again after five
        // seconds.
        bg_image.SetBool("open", true);
        StartCoroutine(end_cycle());

        audio_master = GameObject.FindWithTag("audio_master");

        if (audio_master == null)
        {
            Debug.Log("there is no audio playing");
        }
        
        // Cached so that Update can destroy them along with the audio master once sound_off is
        // set.
        patience_obj = GameObject.FindGameObjectWithTag("pt_clock");
        menu_obj = GameObject.FindGameObjectWithTag("quit_menu");
        // With no audio_master only the warning above is logged, and audio_switch stays unset.
        if (audio_master != null)
        {
            audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // sound_off stays true for the last second of end_cycle, so the stop and Destroy calls
        // repeat every frame until scene 0 loads.
        if (sound_off == true)
        {

            audio_switch.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
            Destroy(audio_master);
            Destroy(patience_obj);
            Destroy(menu_obj);
    }
    }

    /// <summary>
    /// Total runtime is about 5+5+5+0.5+5+0.5+5+2+2+5+1 = 36 seconds before returning to scene 0.
    /// </summary>
    public IEnumerator end_cycle()
    {
      yield return new WaitForSeconds(5);
      bg_image.SetBool("open", false);
      yield return new WaitForSeconds(5);
      end_credit.SetActive(true);
      yield return new WaitForSeconds(5);
      end_credit.SetActive(false);
      yield return new WaitForSeconds(.5f);
      audio_credit.SetActive(true);
      yield return new WaitForSeconds(5);
      audio_credit.SetActive(false);
      yield return new WaitForSeconds(.5f);
      assistant_credit.SetActive(true);
      yield return new WaitForSeconds(5);
      assistant_credit.SetActive(false);
      yield return new WaitForSeconds(2);
      copyright_credit.SetActive(true);
      yield return new WaitForSeconds(2);
      copyright_credit.SetActive(false);
      yield return new WaitForSeconds(5);
      // Set one second before scene 0 loads, which gives the ALLOWFADEOUT stop in Update time to
      // fade the audio.
      sound_off = true;
      yield return new WaitForSeconds(1);
      SceneManager.LoadScene(0);
    }

}
