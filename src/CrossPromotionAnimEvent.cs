using UnityEngine;

/// <summary>
/// Animation event holder on the cross promotion; its events belong to the menu scene.
/// </summary>
public class CrossPromotionAnimEvent : MonoBehaviour
{
}
