// Part of the game server stand-in: GFSocket's wire encoding (4-byte big-endian length, then Base64 of AES-128-ECB/PKCS7 over the tagged JSON of LitJsonMapper).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using MileZa.Net;

namespace GameServer
{
    public static class Wire
    {
        // The key AMFSerialize uses (the encoding the protocol needs).
        private const string Key = "REPLACE_KEY_0001";

        public static byte[] Frame(string cmd, object[] args)
        {
            Hashtable table = new Hashtable();
            table[LitJsonMapper.KEY_METHOD] = cmd;
            table[LitJsonMapper.KEY_OBJECTS] = args;
            byte[] json = Encoding.UTF8.GetBytes(LitJsonMapper.ToJson(table));
            byte[] text = Encoding.ASCII.GetBytes(Convert.ToBase64String(Cipher(true).TransformFinalBlock(json, 0, json.Length)));
            byte[] frame = new byte[4 + text.Length];
            frame[0] = (byte)(text.Length >> 24);
            frame[1] = (byte)(text.Length >> 16);
            frame[2] = (byte)(text.Length >> 8);
            frame[3] = (byte)text.Length;
            Buffer.BlockCopy(text, 0, frame, 4, text.Length);
            return frame;
        }

        /// <summary>Takes each whole frame off the front of pending and decodes it to (k, v).</summary>
        public static List<KeyValuePair<string, object[]>> Take(List<byte> pending)
        {
            List<KeyValuePair<string, object[]>> msgs = new List<KeyValuePair<string, object[]>>();
            while (pending.Count >= 4)
            {
                int len = (pending[0] << 24) | (pending[1] << 16) | (pending[2] << 8) | pending[3];
                if (len < 0 || len > (1 << 24))
                {
                    throw new InvalidOperationException("bad frame length " + len);
                }
                if (pending.Count < 4 + len)
                {
                    break;
                }
                byte[] body = Convert.FromBase64String(Encoding.ASCII.GetString(pending.GetRange(4, len).ToArray()));
                pending.RemoveRange(0, 4 + len);
                Hashtable table = LitJsonMapper.ToObj(Encoding.UTF8.GetString(Cipher(false).TransformFinalBlock(body, 0, body.Length)));
                msgs.Add(new KeyValuePair<string, object[]>((string)table[LitJsonMapper.KEY_METHOD], table[LitJsonMapper.KEY_OBJECTS] as object[] ?? new object[0]));
            }
            return msgs;
        }

        private static ICryptoTransform Cipher(bool encrypt)
        {
            Aes aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes(Key);
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            return encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
        }
    }
}
