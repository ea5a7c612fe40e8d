/*
 * Serializable group of the video-for-coins dialog's title and yes/no Text labels.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class VideoForCoinsElements
{
    public Text videoTitle;
    public Text videoYes;
    public Text videoNo;
}
