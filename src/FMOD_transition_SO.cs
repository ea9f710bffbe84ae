/*
 * A data asset that pairs an FMOD parameter name with a value to set.
 */
using UnityEngine;

[CreateAssetMenu(fileName ="FMOD_transition", menuName = "Audio Transition")]
public class FMOD_transition_SO : ScriptableObject
{
    public string transition_name;
    public float parameter_value;
}
