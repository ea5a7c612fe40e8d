using UnityEngine;

/// <summary>
/// Animation event holder on the logo; its events belong to the menu scene.
/// </summary>
public class LogoAnimationAnimEvent : MonoBehaviour
{
}
