/*
 * Holds two static string-to-int dictionaries, which nothing here assigns.
 */
using System.Collections.Generic;

internal class LookupTables
{
    internal static Dictionary<string, int> First;
    internal static Dictionary<string, int> Second;

    static LookupTables()
    {
    }
}
