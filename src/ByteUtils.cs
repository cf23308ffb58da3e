/*
 * Splits a 16-bit unsigned value into bytes, or reorders its bytes, so that the high byte comes
 * first, as network byte order needs.
 */
using UnityEngine;

//改名为ByteUtils 跟lua中的命名对齐
public class ByteUtils {

    public ByteUtils()  { }

    //ushort转网络字节序
    public static byte[] Convet2Bytes(ushort val)
    {
        byte[] NetBytes = new byte[2];
        // Example: 0x1234 gives {0x12, 0x34}.
        NetBytes[0] = (byte)((val & (0xff << 8)) >> 8);
        NetBytes[1] = (byte)(val & (0xff));
        return NetBytes;
    }

    //将short由本地字节序转网络字节序(大端模式值)
    public static ushort ConvetShort(ushort val)
    {
        byte byte_0 = (byte)(val & (0xff));
        byte byte_1 = (byte)((val & (0xff << 8)) >> 8);
        // Always swaps the two bytes, so 0x1234 becomes 0x3412.
        return (ushort)((byte_0 << 8) + byte_1);
    }
}
