/*
 * Encrypts strings with DES into byte arrays and decrypts them back, and converts byte arrays to
 * and from uppercase hexadecimal text so ciphertext can be held as a string. EncryptString and
 * DecryptBytes both set up their provider through InitDes, so both directions share one fixed key,
 * ECB mode and zero padding. A round trip runs EncryptString, ToHexString, then FromHexString and
 * DecryptBytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TS_500PC.Logic
{
    
    public class CCryptography
    {
        private const string DES_KEY = "CHANGEME";


        /// <summary>
        /// 任意の文字列をDESで暗号化を行い、byteの配列で返す。
        /// </summary>
        /// <param name="stringIn"></param>
        /// <returns></returns>
        public static byte[] EncryptString(string stringIn)
        {
            byte[] bytesEncrypted = new byte[0];
            byte[] input = Encoding.UTF8.GetBytes(stringIn);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            InitDes(ref des);
            using (MemoryStream stream = new MemoryStream()) {
                using (CryptoStream cs = new CryptoStream(stream, des.CreateEncryptor(), CryptoStreamMode.Write)) {
                    cs.Write(input, 0, input.Length);
                    // Zero padding fills the last block with zero bytes, so a 5-byte UTF-8 input
                    // yields 8 bytes of ciphertext, while an 8-byte input stays 8 bytes with no
                    // extra block.
                    cs.FlushFinalBlock();
                }
                // ToArray still returns the buffer after the inner CryptoStream has closed the
                // MemoryStream.
                bytesEncrypted = stream.ToArray();
            }
            return bytesEncrypted;
        }


        /// <summary>
        /// DESで暗号化されたbyteの配列を復号し、文字列で返す。
        /// </summary>
        /// <param name="bytesIn"></param>
        /// <returns></returns>
        public static string DecryptBytes(byte[] bytesIn)
        {
            string decryptedString = string.Empty;
            // The key string's character count serves as the block length here, so a 16-byte input
            // passes and a 12-byte input returns an empty string without decrypting.
            if(bytesIn == null || bytesIn.Length == 0 || bytesIn.Length % DES_KEY.Length != 0)
            {
                return string.Empty; 
            }

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            InitDes(ref des);            

            try
            {
                using (MemoryStream streamIn = new MemoryStream(bytesIn))
                {
                    using (CryptoStream cs = new CryptoStream(streamIn, des.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        // Removing every NUL character strips the zero padding added at
                        // encryption, and would also drop any NUL that was part of the original
                        // text.
                        decryptedString = new StreamReader(cs, Encoding.UTF8).ReadToEnd().Replace("\0", "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures return a message asking the user to reset the password, followed by the
                // exception text, instead of throwing, so callers receive it as if it were the
                // decrypted string.
                return $"パスワードの複合化に失敗しました。パスワードを再設定してください。\n({ex.Message})";
            }
            return decryptedString;
        }



        /// <summary>
        /// Both directions depend on these exact settings, so changing any of them makes previously
        /// stored ciphertext decrypt to different text or to the failure message.
        /// </summary>
        private static void InitDes(ref DESCryptoServiceProvider des)
        {
            byte[] bytesKey = Encoding.UTF8.GetBytes(DES_KEY);
            des.Key = bytesKey;
            des.IV = bytesKey;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.Zeros;
        }


        /// <summary>
        /// byteの配列を16進数の文字列に変換して返す
        /// </summary>
        /// <param name="bytes">変換するバイト配列</param>
        /// <returns>変換された文字列。</returns>
        public static string ToHexString(byte[] bytes)
        {
            StringBuilder str = new StringBuilder();

            foreach (byte byteValue in bytes)
            {
                // Each byte becomes two uppercase digits, so {0x0A, 0xFF} gives "0AFF".
                str.AppendFormat("{0:X2}", byteValue);
            }

            return str.ToString();
        }



        /// <summary>
        /// 16進数の文字列をbyteの配列に変換して返す
        /// </summary>
        /// <param name="str">変換する文字列</param>
        /// <returns>変換されたバイト配列。</returns>
        public static byte[] FromHexString(string str)
        {
            // Characters are read in pairs and an odd trailing character is ignored, so "0AF"
            // gives {0x0A}; a non-hex pair makes Convert.ToByte throw.
            int cnt = str.Length / 2;
            byte[] bytes = new byte[cnt];
            int i = 0;
            for (int m = 0; m < cnt; m++)
            {
                bytes[m] = Convert.ToByte(str.Substring(i, 2), 16);
                i = i + 2;
            }
            return bytes;
        }
    }
}
