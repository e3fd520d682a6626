/*
 * Encrypts and decrypts strings with AES and encodes the result as Base64, where the first 16
 * bytes are a random IV followed by the ciphertext. DecryptString splits the decoded bytes the
 * same way, so both methods must share this layout. They must also share the key, which each
 * left-pads with spaces to 16 characters before UTF-8 encoding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Bridania.Revit.AddIn.V5.Helpers;

internal static class EncryptionHelper
{
    internal static string EncryptString(string key, string plainText)
    {
        var keySize = 16;
        var iv = new byte[keySize];
        using (var random = RandomNumberGenerator.Create()) { random.GetBytes(iv); }
        byte[] encrypted;

        using (Aes aes = Aes.Create())
        {
            aes.KeySize = 128;
            // For example, the key "abc" becomes 13 spaces followed by "abc", which is 16 bytes.
            aes.Key = Encoding.UTF8.GetBytes(key.PadLeft(keySize));
            aes.IV = iv;

            var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    using (var sw = new StreamWriter(cs))
                    {
                        sw.Write(plainText);
                    }

                    // This is read after the StreamWriter is disposed, because disposing flushes
                    // the CryptoStream's final padded block into ms; reading earlier would miss
                    // that block.
                    encrypted = iv.Concat(ms.ToArray()).ToArray();
                }
            }
        }

        return Convert.ToBase64String(encrypted);
    }

    internal static string DecryptString(string key, string cipherText)
    {
        var keySize = 16;
        var buffer = Convert.FromBase64String(cipherText);
        var iv = buffer.Take(keySize).ToArray();

        using (Aes aes = Aes.Create())
        {
            aes.Key = Encoding.UTF8.GetBytes(key.PadLeft(keySize));
            aes.IV = iv;

            var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

            // Skips the 16 IV bytes and decrypts only the remainder.
            using (var ms = new MemoryStream(buffer, keySize, buffer.Length - keySize))
            {
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                {
                    using (var sr = new StreamReader(cs))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }
    }
}
