/*
 * Replaces each key with its MD5 digest before it reaches PlayerPrefs. It does this by overriding
 * the key hook that the base class's Load, Save and Delete all call.
 */
using System.Security.Cryptography;
using System.Text;

using Lanmefen.ClientLib.Dependencies.Interfaces;

namespace Lanmefen.Data.Storage
{
	public class HashedPlayerPrefsDataStorage : PlayerPrefsDataStorage
	{
        private HashAlgorithm m_hashAlgorithm;
	    private Encoding m_encoding;

		public HashedPlayerPrefsDataStorage()
			: base()
		{
            m_hashAlgorithm = MD5.Create();
            m_encoding = Encoding.UTF8;
		}
		
        public override string GetKeyHash(string key)
        {
            StringBuilder stringBuilder = new StringBuilder();

            byte[] bytes = m_hashAlgorithm.ComputeHash(m_encoding.GetBytes(key));

            foreach (byte b in bytes)
            {
                // Each byte becomes two uppercase hex digits, for example 10 becomes "0A". MD5's
                // 16 bytes therefore always give a 32-character key.
                stringBuilder.Append(b.ToString("X2"));
            }
            
            return stringBuilder.ToString();
        }

	}
}
