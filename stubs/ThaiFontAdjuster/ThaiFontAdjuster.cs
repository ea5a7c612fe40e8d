// Stand-in for the third-party ThaiFontAdjuster Unity plug-in, which is not available here.
// Adjust() rewrites Thai tone marks and upper/lower vowels that would collide with each other
// or with tall / descender consonants into the shifted glyph forms that Thai fonts keep in the
// Private Use Area (U+F700-U+F71A). Any other text comes back unchanged.
using System;
using System.Text;

public static class ThaiFontAdjuster
{
    static bool IsConsonant(char c) { return c >= '\u0E01' && c <= '\u0E2E'; }
    static bool IsTall(char c) { return c == '\u0E1B' || c == '\u0E1D' || c == '\u0E1F' || c == '\u0E2C'; }
    static bool IsUpperVowel(char c) { return c == '\u0E31' || (c >= '\u0E34' && c <= '\u0E37') || c == '\u0E47' || c == '\u0E4D'; }
    static bool IsToneMark(char c) { return c >= '\u0E48' && c <= '\u0E4C'; }
    static bool IsLowerVowel(char c) { return c >= '\u0E38' && c <= '\u0E3A'; }

    // Upper vowel shifted left (for tall consonants).
    static char UpperVowelLeft(char c)
    {
        switch (c)
        {
            case '\u0E31': return '\uF710';
            case '\u0E47': return '\uF712';
            case '\u0E4D': return '\uF711';
            default: return (char)(c - 0x0E34 + 0xF701); // U+0E34-U+0E37 -> U+F701-U+F704
        }
    }

    public static string Adjust(string s)
    {
        if (string.IsNullOrEmpty(s)) return s;

        var sb = new StringBuilder(s.Length);
        char consonant = '\0';   // consonant the current marks sit on ('\0' = none)
        int consonantPos = -1;   // its index in sb
        bool upperVowel = false; // an upper vowel has been placed on it

        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            char next = i + 1 < s.Length ? s[i + 1] : '\0';

            if (IsConsonant(c))
            {
                consonant = c;
                consonantPos = sb.Length;
                upperVowel = false;
                sb.Append(c);
            }
            else if (consonant != '\0' && IsUpperVowel(c))
            {
                upperVowel = true;
                sb.Append(IsTall(consonant) ? UpperVowelLeft(c) : c);
            }
            else if (consonant != '\0' && IsToneMark(c))
            {
                int k = c - 0x0E48;
                bool high = upperVowel || next == '\u0E33'; // SARA AM carries an upper nikhahit
                if (IsTall(consonant))
                    sb.Append((char)((high ? 0xF713 : 0xF705) + k)); // left / down-left
                else
                    sb.Append(high ? c : (char)(0xF70A + k));        // unchanged / down
            }
            else if (consonant != '\0' && IsLowerVowel(c))
            {
                if (consonant == '\u0E0E' || consonant == '\u0E0F')
                    sb.Append((char)(c - 0x0E38 + 0xF718)); // lower vowel shifted down
                else
                {
                    if (consonant == '\u0E0D') sb[consonantPos] = '\uF70F'; // ญ without descender
                    else if (consonant == '\u0E10') sb[consonantPos] = '\uF700'; // ฐ without descender
                    sb.Append(c);
                }
            }
            else
            {
                // Anything else (other vowels, digits, Latin, spaces...) ends the current cluster.
                consonant = '\0';
                sb.Append(c);
            }
        }
        return sb.ToString();
    }
}
