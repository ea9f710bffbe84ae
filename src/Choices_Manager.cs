/*
 * A ScriptableObject asset from the "choices" create menu that only stores public tallies, flags
 * and scene, dialog and FMOD values.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "ChoicesState", menuName = "choices")]
public class Choices_Manager : ScriptableObject
{
    public int bad;
    public int good;

    public bool coffee;

    public bool water;

    public bool knocked;

    public string scene_load;

    public int dialog_start;

    public string FMOD_parameter;
}
