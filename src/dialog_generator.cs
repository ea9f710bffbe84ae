/*
 * Asset holding one dialog string, edited in a text box of 10 to 30 lines.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "dialogOption", menuName = "Dialog")]
public class dialog_generator : ScriptableObject
{
    [TextArea(10, 30)]
    public string dialog;


}
