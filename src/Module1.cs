/*
 * XOR-decodes a string one character at a time with an integer key, and returns null to callers
 * from another assembly.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
    public static string SERT(string encoded, int sentKey)
    {
        if (Assembly.GetExecutingAssembly().FullName !=
            Assembly.GetCallingAssembly().FullName)
            return null;

        var result = new StringBuilder();
        string str = encoded;

        for (var i = 0; i < str.Length; ++i)
        {
            var ch = str[i];
            // The cast keeps only the low 16 bits of the key, since a char holds 16 bits.
            result.Append((char)(ch ^ sentKey));
        }

        return result.ToString();
    }
}
