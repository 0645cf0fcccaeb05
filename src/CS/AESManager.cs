/*
 * Encrypts a UTF-8 string with Rijndael in ECB mode under a key read from the embedded resources
 * and returns the ciphertext as lowercase hex.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GaltaTra.CS
{
    class AESManager
    {
        public string GetEncryptString(string pStrPlainText)
        {
            StringBuilder tResultStr = new StringBuilder();

            byte[] tKey = Properties.Resources.UserData;
            byte[] tPlainTextBytes = Encoding.UTF8.GetBytes(pStrPlainText);

            RijndaelManaged tRijndael = new RijndaelManaged();
            tRijndael.Mode = CipherMode.ECB;
            tRijndael.Padding = PaddingMode.Zeros;

            // Setting Key throws if the resource bytes are not a valid Rijndael key length such as
            // 16, 24 or 32 bytes.
            tRijndael.Key = tKey;
            ICryptoTransform tEncryptor = tRijndael.CreateEncryptor();

            // Zero padding rounds up to the 16-byte block, so a 5-byte input yields 16 bytes and
            // 32 hex characters.
            byte[] tEncryptedBytes = tEncryptor.TransformFinalBlock(tPlainTextBytes, 0, tPlainTextBytes.Length);
            tEncryptor.Dispose();
            tRijndael.Dispose();

            //인코딩결과값확인
            foreach (byte tByte in tEncryptedBytes)
            {

                tResultStr.AppendFormat("{0:x2}", tByte);

            }
            return tResultStr.ToString();
        }

        public byte[] GetKeyByteArray()
        {

            MemoryStream tMemoryStream = new MemoryStream();
            return tMemoryStream.ToArray();

        }

    }

}
