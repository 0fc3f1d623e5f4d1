/*
 * Holds three shared static string-to-int dictionaries, which stay null here until assigned.
 */
using System.Collections.Generic;

/*
 总字典表
*/
class LookupTables
{
    internal static Dictionary<string, int> KeyIndex;
    internal static Dictionary<string, int> NameIndex;
    internal static Dictionary<string, int> ValueIndex;
}
