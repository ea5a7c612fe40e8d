using System;

/// <summary>
/// Combo state: isCombo while the combo time runs, and at most one multiplier flag at a time.
/// </summary>
[Serializable]
public class Combos
{
    public bool isCombo;
    public bool combo2x;
    public bool combo3x;
    public bool combo4x;
    public bool combo5x;
    public bool combo6x;
}
