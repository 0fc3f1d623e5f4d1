/// <summary>
/// Maps a string to one of equal length, XORing each character's low byte with the length minus its
/// index and its high byte with the index, then interns the result.
/// </summary>
public class StringCodec
{
    public StringCodec()
    {

    }
    //进行加密字符串
    public static string DecodeString(string v)
    {
        int length = v.Length;
        char[] result = new char[length];
        for (int i = 0; i < result.Length; i++)
        {
            char r = v[i];
            byte left = (byte)(r ^ length - i);
            byte right = (byte)((r) >> 8 ^ i);
            result[i] = (char)((right << 8) | (left));
        }
        return string.Intern(new string(result));
    }
}
