/*
 * Encrypts text with AES and returns it as Base64, using the UTF-8 bytes of the constructor's
 * strings as key and IV. Those byte lengths must suit AES (16, 24 or 32 for the key, 16 for the
 * IV), or CreateEncryptor throws.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GrassPlantInfo.Utility
{
    /// <summary>
    /// AES 加密（CBC，PKCS7），key 与 iv 取 UTF-8 字节，密文为 Base64
    /// </summary>
    public class Encryption
    {
        private readonly byte[] _key;
        private readonly byte[] _iv;

        public Encryption(string key, string iv)
        {
            _key = Encoding.UTF8.GetBytes(key);
            _iv = Encoding.UTF8.GetBytes(iv);
        }

        public string AESEncrypt(string plainText)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(_key, _iv))
            {
                // A null input is encrypted as the empty string, which gives one block of padding.
                byte[] data = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
