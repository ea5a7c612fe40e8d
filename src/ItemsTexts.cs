using System;
using UnityEngine.UI;

/// <summary>
/// The four labels of the list of words to find.
/// </summary>
[Serializable]
public class ItemsTexts
{
    public Text item1text;
    public Text item2text;
    public Text item3text;
    public Text item4text;
}
