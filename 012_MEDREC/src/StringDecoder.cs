/*
 * Static text helpers: DecodeUnicodeBase64 turns Base64 into UTF-16 little-endian text, and
 * InvertCharacters maps each character to 255 minus its low byte.
 */
using System;
using System.Security.Cryptography;
using System.Text;

internal class StringDecoder
{
    private static bool stateFlag;
    private static bool flagOne = false;
    private static bool flagTwo = false;
    private static bool flagThree = false;
    internal static void SetFlag(bool enabled)
    {
    }
    internal static string InvertCharacters(string text)
    {
        string s = "";
        // The byte cast keeps only the low eight bits, so 'A' (65) becomes char 190.
        for (int index = 0; index < text.Length; index++)

            s = s + ((char)(255 - ((byte)text[index])));
        return s;
    }

    internal static string DecodeUnicodeBase64(string text)
    {

        byte[] s = Convert.FromBase64String(text);
        return Encoding.Unicode.GetString(s, 0, s.Length);
    }
    internal static int GetZero()
    {
        return 0;
    }

    internal static object GetNull()
    {
        return null;
    }

    internal static void DoNothing()
    {
    }
}
