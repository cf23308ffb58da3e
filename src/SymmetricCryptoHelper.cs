/*
 * Wraps any SymmetricAlgorithm type T to turn strings or bytes into Base64 ciphertext and back. An
 * init overload must run first. Each one creates a fresh T, sets its parameters, and builds one
 * encryptor and one decryptor that all later calls reuse. Every Encrypt and Decrypt goes through
 * InternalProcess, which streams the bytes through the chosen transform.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class SymmetricCryptoHelper<T> where T : SymmetricAlgorithm
{
    public SymmetricCryptoHelper()
    {

    }

    public void init()
    {
        // With no key passed, the key and IV are the ones the new algorithm instance supplies
        // itself.
        this.symAlg = (SymmetricAlgorithm)Activator.CreateInstance(typeof(T));
        this.symAlg.Mode = CipherMode.ECB;
        this.symAlg.Padding = PaddingMode.PKCS7;
        this.encryptor = symAlg.CreateEncryptor(symAlg.Key, symAlg.IV);
        this.decryptor = symAlg.CreateDecryptor(symAlg.Key, symAlg.IV);
        initialized = true;
    }

    public void init(byte[] key)
    {
        this.symAlg = (SymmetricAlgorithm)Activator.CreateInstance(typeof(T));
        this.symAlg.Key = key;
        this.symAlg.Mode = CipherMode.ECB;
        this.symAlg.Padding = PaddingMode.PKCS7;
        this.encryptor = symAlg.CreateEncryptor(symAlg.Key, symAlg.IV);
        this.decryptor = symAlg.CreateDecryptor(symAlg.Key, symAlg.IV);
        initialized = true;
    }

    public void init(byte[] key, byte[] iv)
    {
        this.symAlg = (SymmetricAlgorithm)Activator.CreateInstance(typeof(T));
        this.symAlg.Key = key;
        this.symAlg.IV = iv;
        this.symAlg.Mode = CipherMode.ECB;
        this.symAlg.Padding = PaddingMode.PKCS7;
        this.encryptor = symAlg.CreateEncryptor(symAlg.Key, symAlg.IV);
        this.decryptor = symAlg.CreateDecryptor(symAlg.Key, symAlg.IV);
        initialized = true;
    }

    /// <summary>
    /// Unlike the other overloads, mode and padding come from the caller, and the transforms take
    /// the key and IV already set on the algorithm.
    /// </summary>
    public void init(byte[] key, byte[] iv, CipherMode cipherMode, PaddingMode paddingMode)
    {
        this.symAlg = (SymmetricAlgorithm)Activator.CreateInstance(typeof(T));
        this.symAlg.Key = key;
        this.symAlg.IV = iv;
        this.symAlg.Mode = cipherMode;
        this.symAlg.Padding = paddingMode;
        this.encryptor = symAlg.CreateEncryptor();
        this.decryptor = symAlg.CreateDecryptor();
        initialized = true;
    }

    public SymmetricAlgorithm GetSymAlg()
    {
        return this.symAlg;
    }

    public String Encrypt(String src)
    {
        return Encrypt(src, Encoding.UTF8);
    }

    public String Encrypt(String src, Encoding encoding)
    {
        return Encrypt(encoding.GetBytes(src));
    }

    /// <summary>
    /// Output is the input padded up to whole blocks. With PKCS7 and a 16-byte block, 5 bytes
    /// encrypt to 16 bytes, which is 24 Base64 characters; 16 bytes encrypt to 32.
    /// </summary>
    public String Encrypt(byte[] srcBytes)
    {
        byte[] encodeBytes = this.InternalProcess(encryptor, srcBytes);
        String encodeString = Convert.ToBase64String(encodeBytes);
        return encodeString;
    }

    public String Decrypt(String src)
    {
        return Decrypt(src, Encoding.UTF8);
    }

    public String Decrypt(String src, Encoding encoding)
    {
        // Throws FormatException when the text is not valid Base64.
        byte[] decodeBytes = Convert.FromBase64String(src);
        byte[] decodedSrc = this.InternalProcess(decryptor, decodeBytes);
        string decodedString = encoding.GetString(decodedSrc);
        return decodedString;
    }

    private byte[] InternalProcess(ICryptoTransform cryptor, byte[] srcBytes)
    {
        // Calling Encrypt or Decrypt before any init overload throws here.
        if (!initialized)
        {
            throw new Exception("not initialized");
        }

        MemoryStream memoryStream = null;
        CryptoStream cryptoStream = null;
        try
        {
            memoryStream = new MemoryStream();
            cryptoStream = new CryptoStream(memoryStream, cryptor, CryptoStreamMode.Write);
            cryptoStream.Write(srcBytes, 0, srcBytes.Length);
            // Writes the final padded block, or checks and strips padding when decrypting. A wrong
            // key or damaged data can fail at this point.
            cryptoStream.FlushFinalBlock();
            return memoryStream.ToArray();
        }
        finally
        {
            if (cryptoStream != null)
                cryptoStream.Close();
            if (memoryStream != null)
                memoryStream.Close();
        }
    }

    /// <summary>
    /// All four fields are replaced together by each init call and shared by every later call.
    /// </summary>
    private SymmetricAlgorithm symAlg;
    private ICryptoTransform encryptor;
    private ICryptoTransform decryptor;
    private bool initialized;
}
