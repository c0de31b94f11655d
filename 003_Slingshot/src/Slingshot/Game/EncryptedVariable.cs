/*
 * Keeps a struct value in memory only as a string XOR-ed with a random digit seed, and turns it
 * back into T on each read. The setter formats the value with ToString and masks it. The getter
 * applies the same XOR again, which restores the text, then parses it with the type's
 * TypeConverter and falls back to default(T) if conversion fails.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class EncryptedVariable<T> where T : struct
	{
		public EncryptedVariable()
		{
			if ( string.IsNullOrEmpty( _seed ) )
			{
				byte[] seedBytes = new byte[ 4 ];
				new RNGCryptoServiceProvider().GetBytes( seedBytes );
				_seed = ( BitConverter.ToInt32( seedBytes, 0 ) & int.MaxValue ).ToString();
			}

			Value = default(T);
		}

		/// <summary>
		/// Static in a generic class, so there is one seed per closed type T, created by the first
		/// constructor call for that type.
		/// </summary>
		private static string _seed = null;
		
		public T Value 
		{
			get { return convertToNullable( obfuscate( _encrypted ) ).Value; }
			set { _encrypted = obfuscate( value.ToString() ); }
		}
		
		private string _encrypted = string.Empty;
		
		private string obfuscate( string src )
		{
			string ret = string.Empty;
			
			for ( int i = 0; i < src.Length; i++ )
			{
				// XOR with the same seed character undoes itself: with seed "7", '5' (53) ^ '7'
				// (55) gives 2, and 2 ^ 55 gives 53 again.
				ret += (char)( src[ i ] ^ _seed[ i % _seed.Length ] );
			}
			
			return ret;
		}
		
		private T? convertToNullable( string str )
		{
			T? converted = new T?( default(T) );
			
			try
			{
				if ( !string.IsNullOrEmpty( str ) )
				{
					TypeConverter converter = TypeDescriptor.GetConverter( typeof(T) );
					converted = new T?( (T)converter.ConvertFrom( str ) );
				}
			}
			catch ( Exception e )
			{
				Logger.LogError( LogGroups.Gameplay, "Convert failed! -- " + e.ToString() );
			}
			
			return converted;
		}
	}
}
