/// <summary>
/// Rebuilds each character by XOR-ing its low byte with the distance to the end of the string and
/// its high byte with its index, then interns the result.
/// </summary>
public class StringDecoder
{
    public static string Decode(string input)
    {
        int length = input.Length;
        char[] chars = new char[length];
        for (int i = 0; i < length; i++)
        {
            char current = input[i];
            byte low = (byte)((current ^ (length - i)));
            byte high = (byte)(((current >> 8) ^ i));
            int code = (int)((ushort)(high << 8 | low));
            chars[i] = (char)code;
        }

        return string.Intern(new string(chars));
    }
}
