/*
 * Component that stores an AES key and initialization vector as public byte arrays, with static
 * helpers that each draw a fresh random key or vector from a new RijndaelManaged instance. The
 * constants give the prefab's Resources load path, folder and file name.
 */
using System.Security.Cryptography;
using Lanmefen.Security;
using UnityEngine;


namespace Lanmefen.Security.AES
{
    /// <summary>
    /// Class to hold Encryption and Vector keys
    /// </summary>
    public class AESKeys : MonoBehaviour
    {
        /// <summary>
        /// Path relative to a Resources folder, without extension, as Resources.Load expects;
        /// Encryption.LoadKeys loads the prefab from it.
        /// </summary>
        public const string PREFAB_RESOURCES_PATH = "Prefabs/AESKeys";
        public const string PREFAB_FULL_PATH = "Assets/Resources/Prefabs";
        public const string PREFAB_FILENAME = "AESKeys.prefab";

     	public byte[] Key;
		public byte[] Vector;

        public static byte[] GenerateEncryptionKey()
        {
            System.Security.Cryptography.RijndaelManaged rm = new System.Security.Cryptography.RijndaelManaged();
            rm.GenerateKey();
            return rm.Key;
        }

        public static byte[] GenerateEncryptionVector()
        {
            System.Security.Cryptography.RijndaelManaged rm = new System.Security.Cryptography.RijndaelManaged();
            rm.GenerateIV();
            return rm.IV;
        }

    }
}
