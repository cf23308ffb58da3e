/*
 * Returns the lowercase hex MD5 of a string's UTF-8 bytes, using one shared MD5 instance.
 */
using System.Security.Cryptography;
using System.Text;

public class DigestTools
{
    private static readonly MD5 md5 = MD5.Create();

    public DigestTools()
    {
    }

    public static string GetMD5(string src)
    {
        byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(src));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < bytes.Length; i++)
        {
            // "x2" gives two lowercase hex digits per byte, so the 16-byte hash becomes a
            // 32-character string.
            sb.Append(bytes[i].ToString("x2"));
        }
        return sb.ToString();
    }
}
