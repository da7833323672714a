/*
 * Encrypts and decrypts strings with DES, passing ciphertext as uppercase hex. Both directions
 * derive key and IV alike from the key text, so Decrypt needs the same key string Encrypt used,
 * and text bytes come from the system default code page on both sides.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Web.Security;

namespace TaobaoSEO.business
{
    public class DESEncrypt
    {
        public DESEncrypt()
        { }

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="Text">要加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string Encrypt(string Text)
        {
            // The one-argument overloads use a fixed built-in key.
            return Encrypt(Text, "YOUR_DES_KEY");
        }
        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="Text">要加密的字符串</param>
        /// <param name="sKey">密钥</param>
        /// <returns>加密后的字符串</returns>
        public static string Encrypt(string Text, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray;
            inputByteArray = Encoding.Default.GetBytes(Text);
            // The MD5 hex digest is 32 characters; its first 8, as ASCII, give the 8-byte key, and
            // the IV is the same bytes.
            des.Key = ASCIIEncoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Writes the padded last block; with the default PKCS7 padding a 5-byte input becomes
            // 8 bytes, or 16 hex characters.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }   

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="Text">要解密的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string Decrypt(string Text)
        {
            return Decrypt(Text, "YOUR_DES_KEY");
        }
        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="Text">要解密的字符串</param>
        /// <param name="sKey">密钥，要与加密时的密钥相同</param>
        /// <returns>解密后的字符串</returns>
        public static string Decrypt(string Text, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            int len;
            // Two hex digits per byte; an odd trailing character is ignored and a non-hex pair
            // throws FormatException.
            len = Text.Length / 2;
            byte[] inputByteArray = new byte[len];
            int x, i;
            for (x = 0; x < len; x++)
            {
                i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }

            des.Key = ASCIIEncoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Removes the padding; a wrong key usually fails that check and throws
            // CryptographicException.
            cs.FlushFinalBlock();
            return Encoding.Default.GetString(ms.ToArray());
        }
    }
}
