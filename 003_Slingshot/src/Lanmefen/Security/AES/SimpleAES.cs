using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace Lanmefen.Security.AES
{
    /// <summary>
    /// This class uses a symmetric key algorithm (Rijndael/AES) to encrypt and 
    /// decrypt data. Encryption and decryption must use the same key and vector.
    /// </summary>
    public class SimpleAES
    {
        #region Class instance constructor

        /// <summary>
        /// Pass in the encryption key and initialization vector values
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aVector"></param>
        public SimpleAES(byte[] aKey, byte[] aVector)
        {
            System.Security.Cryptography.RijndaelManaged rm =
                new System.Security.Cryptography.RijndaelManaged();

            // Both transforms are built once and shared by every call on this instance, so a given
            // plaintext always encrypts to the same output.
            EncryptorTransform = rm.CreateEncryptor(aKey, aVector);
            DecryptorTransform = rm.CreateDecryptor(aKey, aVector);

            UTFEncoder = new System.Text.UTF8Encoding();

        }


        #endregion

        #region public functions

        /// <summary>
        /// Encrypt a string into a string of byte codes
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public string EncryptToString(string strValue)
        {
            // Each encrypted byte becomes three decimal digits, e.g. bytes {7, 42, 200} become
            // "007042200".
            return ByteArrToString(Encrypt(strValue));
        }

        /// <summary>
        /// Encrypt a byte array into a byte array
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public byte[] EncryptBytes( byte[] aValue )
        {
            // Create the streams used for encryption.
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, 
                          EncryptorTransform, CryptoStreamMode.Write);

            //Write all data to the crypto stream and flush it.
            csEncrypt.Write(aValue,0,aValue.Length);
            // FlushFinalBlock pads and writes the last block, so the result length is always a
            // whole number of cipher blocks. Without it the tail would be lost.
            csEncrypt.FlushFinalBlock();
            
            //Get encrypted array of bytes.
            msEncrypt.Position = 0;
            // Read only after rewinding to the start; the buffer covers all ciphertext, padding
            // included.
            byte[] result = new byte[msEncrypt.Length];
            msEncrypt.Read(result,0,result.Length);
            
            csEncrypt.Close();
            msEncrypt.Close();

            return result;

        }

        /// <summary>
        /// Encryption routine
        /// </summary>
        /// <param name="TextValue"></param>
        /// <returns></returns>
        public byte[] Encrypt(string TextValue)
        {   
            //Translates our text value into a byte array.
            byte[] Buffer = UTFEncoder.GetBytes(TextValue);

            return EncryptBytes(Buffer);

        }

        /// <summary>
        /// Decrypt a string of byte codes into a string
        /// </summary>
        /// <param name="strEncryptedString"></param>
        public string DecryptString(string strEncryptedString)
        {
            // Expects the three-digit format produced by EncryptToString with the same key and
            // vector.
            return Decrypt(StrToByteArray(strEncryptedString));
        }

        public byte[] DecryptStringToBytes(string strEncryptedString)
        {
            return DecryptToBytes(StrToByteArray(strEncryptedString));
        }


        /// <summary>
        /// Input must be ciphertext from EncryptBytes under the same key and vector.
        /// </summary>
        public byte[] DecryptToBytes( byte[] aEncryptedValue )
        {   
            //Used to stream the data in and out of the CryptoStream.
            MemoryStream msDecrypt = new MemoryStream();

            // We will stream into the DecryptorTransform.
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, 
                         DecryptorTransform, CryptoStreamMode.Write);

            csDecrypt.Write(aEncryptedValue,0,aEncryptedValue.Length);
            // This step strips the padding. It throws CryptographicException if the input is not
            // whole blocks or the padding does not check out, as happens with a wrong key.
            csDecrypt.FlushFinalBlock();

            msDecrypt.Position = 0;
            //Read the decrypted data out of the memory stream.
            byte[] Result = new byte[msDecrypt.Length];
            msDecrypt.Read(Result, 0, Result.Length);

            msDecrypt.Close();

            return Result;

        }

        /// <summary>
        /// Decrypt a byte array into a string
        /// </summary>
        /// <param name="aEncryptedValue"></param>
        public string Decrypt( byte[] aEncryptedValue )
        {
            // Decoded as UTF-8, matching the encoding Encrypt uses.
            return UTFEncoder.GetString(DecryptToBytes(aEncryptedValue));
        }

        #endregion

        #region helper functions

        /// <summary>
        /// This function takes a string of bytes and returns a byte array instance.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private byte[] StrToByteArray(string str)
        {
            // An empty string is rejected here. A null string throws when Length is read.
            if (str.Length == 0)  
            {
                throw new Exception("Invalid string value in StrToByteArray");
            }

            byte val;
            // One byte per three characters, e.g. "007042200" gives 3 bytes. A trailing group
            // shorter than three makes Substring throw, and a group above 255 makes byte.Parse
            // throw.
            byte[] byteArr = new byte[str.Length/3];
            int i = 0;
            int j = 0;

            do 
            {
                val = byte.Parse(str.Substring(i, 3));
                byteArr[j++] = val;
                i += 3;  
            } while (i < str.Length);

            return byteArr;
        
        }

        /// <summary>
        /// This function takes a byte array and returns a string of byte codes
        /// </summary>
        /// <param name="byteArr"></param>
        /// <returns></returns>
        private string ByteArrToString(byte[] byteArr)
        {
            byte val;
            string tempStr = "";

            for (int i = 0; i <= byteArr.GetUpperBound(0); i ++)
            {
                val = byteArr[i];

                // Pads every byte to exactly three digits so StrToByteArray can split on fixed
                // groups.
                if (val < (byte)10)
                    tempStr += "00" + val.ToString();

                else if (val < (byte)100)
                    tempStr += "0" + val.ToString();

                else tempStr += val.ToString();

            }

            return tempStr;

        }

        #endregion

        #region Private members
        
        //Both methods need the Encryptor.
        private System.Security.Cryptography.ICryptoTransform EncryptorTransform;

        //Both methods need the Decryptor.
        private System.Security.Cryptography.ICryptoTransform DecryptorTransform;

        //This is used to convert the input string to an array of bytes.
        private System.Text.UTF8Encoding UTFEncoder;


        #endregion
    }
}
