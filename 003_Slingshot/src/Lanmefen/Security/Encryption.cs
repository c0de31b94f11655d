/*
 * Static front end to SimpleAES: each public method builds a new SimpleAES from the key and vector
 * read off the AESKeys prefab, then forwards to the matching encrypt or decrypt method. String
 * overloads use SimpleAES's text form of three decimal digits per byte, byte-array overloads pass
 * raw cipher bytes, and EncryptToBytes takes text but returns raw bytes. Because the keys are
 * loaded on every call, a missing prefab or component surfaces as InvalidOperationException from
 * any of these methods.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;

namespace Lanmefen.Security
{
    public class Encryption
    {
        public Encryption() 
        { 
        
        }

        public static byte[] EncryptToBytes(string strData)
        {
            Lanmefen.Security.AES.SimpleAES crypt = CreateAES();
            return crypt.Encrypt(strData);
        }


        public static string Encrypt( string strData )
        {
            Lanmefen.Security.AES.SimpleAES crypt = CreateAES();
            return crypt.EncryptToString(strData);
        }

        public static byte[] Encrypt( byte[] aData )
        {
            Lanmefen.Security.AES.SimpleAES crypt = CreateAES();
            return crypt.EncryptBytes(aData);
        }


        public static string Decrypt(string strEncryptedData)
        {
            Lanmefen.Security.AES.SimpleAES crypt = CreateAES();
            return crypt.DecryptString(strEncryptedData);
        }

        public static byte[] DecryptToBytes(string strEncryptedData)
        {
            Lanmefen.Security.AES.SimpleAES crypt = CreateAES();
            return crypt.DecryptStringToBytes(strEncryptedData);
        }

        public static byte[] Decrypt(byte[] aEncryptedBytes)
        {
            Lanmefen.Security.AES.SimpleAES crypt = CreateAES();
            return crypt.DecryptToBytes(aEncryptedBytes);
        }

        private static Lanmefen.Security.AES.SimpleAES CreateAES()
        {
            byte[] key, vector;
            LoadKeys(out key, out vector);
            return new Lanmefen.Security.AES.SimpleAES(key, vector);
        }

        private static void LoadKeys( out byte[] aKey, out byte[] aVector )
        {
            // Resources.Load returns null when nothing exists at the path, and the as-cast gives
            // null if the asset is not a GameObject; both cases land in the check below.
            GameObject prefab = Resources.Load(AES.AESKeys.PREFAB_RESOURCES_PATH) as GameObject;
            if (prefab == null)
            {
                throw new System.InvalidOperationException(
                    "Your project doesn't seem to have a valid AESKeys" +
                    " Prefab Generated. Use Lanmefen->Security->Generate AES Keys to fix this. Should be done once per project.");
            }


            AES.AESKeys keys = prefab.GetComponent<AES.AESKeys>();
            if (keys == null)
            {
                throw new System.InvalidOperationException(
                    AES.AESKeys.PREFAB_RESOURCES_PATH + " prefab doesn't contain a game object that has the AESKeys attached to it");
            }

            // These arrays go directly to the CreateEncryptor and CreateDecryptor calls in the
            // SimpleAES constructor.
            aKey = keys.Key;
            aVector = keys.Vector;

        }
    }
}
