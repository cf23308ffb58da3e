/*
 * Packs network messages as JSON encrypted with AES (Rijndael, ECB, PKCS7) under a static key and
 * sent as Base64 text. Outgoing data goes Hashtable → JSON → UTF-8 → encrypt → Base64; incoming
 * bytes are read as ASCII Base64, decrypted, decoded as UTF-8 and parsed back into a Dictionary.
 * ReSetKey switches the key shared by all later calls in both directions, so both ends must agree
 * on which key is active.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace MileZa
{
    namespace Net
    {
        public class AMFSerialize
        {

            public static string EncryptKey
            {
                get;
                set;
            }

            private static string m_cKey = "REPLACE_KEY_0001";

            private static int HeartT = 0;
            private static string strMethod;


            /// <summary>
            /// Returns the Base64 ciphertext as UTF-8 bytes, which byteToJson and byteToObj decode
            /// back with ASCII.
            /// </summary>
            public static byte[] EncryptString(string str)
            {

                byte[] byteString = System.Text.Encoding.UTF8.GetBytes(str);
                string tmp = encrypt(byteString, m_cKey);
                return System.Text.Encoding.UTF8.GetBytes(tmp);
            }

            /// <summary>
            /// obj must be a Hashtable; a failed cast, serialization or encryption all return null
            /// instead of throwing.
            /// </summary>
            public static string ObjToStr(object obj)
            {
                try
                {
                    Hashtable tmpTable = (Hashtable)obj;
                    string strJson = LitJsonMapper.ToJson(tmpTable);
                    byte[] strByte = System.Text.Encoding.UTF8.GetBytes(strJson);
                    return encrypt(strByte, m_cKey);
                }
                catch (System.Exception)
                {
                }
                return null;
            }

            public static string byteToJson(byte[] msgBytes)
            {
                try
                {
                    // Base64 text is pure ASCII, so ASCII decoding recovers the exact string
                    // encrypt produced.
                    string strByte = System.Text.Encoding.ASCII.GetString(msgBytes);

                    byte[] target = decrypt(strByte, m_cKey);

                    string backStr = System.Text.Encoding.UTF8.GetString(target);
                    return backStr;
                }
                catch (System.Exception)
                {
                }
                return null;
            }

            /// <summary>
            /// Plain JSON with no decryption; top-level keys are copied into a Dictionary and
            /// nested values are kept as parsed.
            /// </summary>
            public static object jsonToObj(string strJson)
            {
                Hashtable objTmp = LitJsonMapper.ToObj(strJson);
                Dictionary<string, object> objDic = new Dictionary<string, object>();
                foreach (string key in objTmp.Keys)
                {
                    objDic.Add(key, objTmp[key]);
                }
                return objDic;
            }

            /// <summary>
            /// byteToJson followed by jsonToObj in one step; any failure along the way returns
            /// null.
            /// </summary>
            public static object byteToObj(byte[] msgBytes)
            {
                try
                {
                    string strByte = System.Text.Encoding.ASCII.GetString(msgBytes);

                    byte[] target = decrypt(strByte, m_cKey);

                    string backStr = System.Text.Encoding.UTF8.GetString(target);
                    Hashtable objTmp = LitJsonMapper.ToObj(backStr);
                    Dictionary<string, object> objDic = new Dictionary<string, object>();
                    foreach (string key in objTmp.Keys)
                    {
                        objDic.Add(key, objTmp[key]);
                    }

                    return objDic;
                }
                catch (System.Exception)
                {
                }
                return null;
            }



            //加密方法
            public static string encrypt(byte[] toEncryptArray, string key)
            {
                // The key string's UTF-8 bytes become the AES key, so their length must be a valid
                // AES key size (16, 24 or 32 bytes) or setting Key throws.
                RijndaelManaged rDel = new RijndaelManaged
                {
                    Key = System.Text.Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                ICryptoTransform cTransform = rDel.CreateEncryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return System.Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }

            //解密方法
            public static byte[] decrypt(string str, string key)
            {
                if (string.IsNullOrEmpty(str))
                {
                    return null;
                }
                // Throws on text that is not valid Base64; byteToJson and byteToObj catch this and
                // return null.
                Byte[] toEncryptArray = Convert.FromBase64String(str);

                RijndaelManaged rDel = new RijndaelManaged
                {
                    Key = System.Text.Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                ICryptoTransform cTransform = rDel.CreateDecryptor();
                Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return resultArray;
            }

            /// <summary>
            /// Static state: the chosen key applies to every later encrypt and decrypt call in this
            /// class.
            /// </summary>
            public static void ReSetKey(bool useNewKey)
            {
                if (useNewKey)
                {
                    m_cKey = "REPLACE_KEY_0002";
                }
                else
                {
                    m_cKey = "REPLACE_KEY_0001";
                }
            }

            public static string GetKey()
            {
                // The counter rises on each call, so successive keys differ only in their last
                // part, e.g. "…-1" then "…-2".
                HeartT++;
                string p = LocalDataMgr.GetInstance().GetDataRoot().centerPort + "-" + Global.Instance.GetPhoneMac() + "-" + Global.Instance.GetCustID() + "-" + HeartT;
                return p;
            }

            private static string SHA256(string str)
            {
                byte[] SHA256Data = Encoding.UTF8.GetBytes(str);
                SHA256Managed Sha256 = new SHA256Managed();
                byte[] Result = Sha256.ComputeHash(SHA256Data);
                return BitConverter.ToString(Result);
            }

        }
    }
}
