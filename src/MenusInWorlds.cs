using UnityEngine;
using System;

/// <summary>
/// Serializable group of the world scene's menu roots.
/// </summary>
[Serializable]
public class MenusInWorlds
{
    public GameObject worldMenu;
}
