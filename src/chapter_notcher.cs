/*
 * A chapter data asset holding a chapter number plus the run-away and restart scene names.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Chapter_state", menuName = "Chapter")]
public class chapter_notcher : ScriptableObject
{
    public int Chapter;
    public string RunAway_SceneName;
    public string Restart_SceneName;
}
