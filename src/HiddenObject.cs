using UnityEngine;

/// <summary>
/// Sits on every hidden object of a level scene.
/// </summary>
public class HiddenObject : MonoBehaviour
{
    public string hiddenObjectName;                 // Set in the scene; the key the controller's EnableCollider knows
    public string translatedWord;                   // The word shown in the list, set by the level script
}
