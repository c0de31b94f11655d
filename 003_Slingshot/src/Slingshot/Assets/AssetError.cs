using System.IO;
using Lanmefen.Logging;

namespace Slingshot.Assets
{
	/**
	* Error class for resource handling ( loading, formatting  etc )
	**/
	public class AssetError : IOException
	{
		/// <summary>
		/// Derives from IOException, so catch blocks for IOException will also catch asset errors.
		/// </summary>
		public AssetError (string msg) : base(msg)
		{

		}
	}

}
