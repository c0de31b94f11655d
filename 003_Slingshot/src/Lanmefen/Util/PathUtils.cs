namespace Lanmefen.Util
{
	public static class PathUtils
	{
		/// <summary>
		/// Formats a given path into the given target format.
		/// </summary>
		public static string FormatPath(string strPath, PathFormat pathFormat)
		{
			if (string.IsNullOrEmpty(strPath))
			{
				return strPath;
			}

			// forward or backward slashes
			char cSlash = (pathFormat & PathFormat.ForwardSlash) == PathFormat.ForwardSlash
				? '/'
				: '\\';
			char cOtherSlash = (pathFormat & PathFormat.ForwardSlash) == PathFormat.ForwardSlash
				? '\\'
				: '/';

			// do converting
			strPath = strPath.Replace(cOtherSlash, cSlash);

			// leading slash
			bool bLeadingSlash = (pathFormat & PathFormat.LeadingSlash) == PathFormat.LeadingSlash;

			// we have leading slash, but not required
			if (!bLeadingSlash && strPath[0] == cSlash)
			{
				// remove
				strPath = strPath.Substring(1);
				if (strPath.Length == 0)
				{
					return strPath;
				}
			}
			// we don't have leading slash, but required
			else if (bLeadingSlash && strPath[0] != cSlash)
			{
				// add
				strPath = strPath.Insert(0, cSlash.ToString());
			}

			// trailing slash
			bool bTrailingSlash = (pathFormat & PathFormat.TrailingSlash) == PathFormat.TrailingSlash;

			// we have trailing slash, but not required
			if (!bTrailingSlash && strPath[strPath.Length - 1] == cSlash)
			{
				// remove
				strPath = strPath.Substring(0, strPath.Length - 1);
			}
			// we don't have trailing slash, but required
			else if (bTrailingSlash && strPath[strPath.Length - 1] != cSlash)
			{
				// add
				strPath += cSlash;
			}

			return strPath;
		}

		/// <summary>
		/// Combines the given paths and returns it with the given path format.
		/// Note that the given format is used everywhere.
		/// </summary>
		public static string CombinePaths(PathFormat pathFormat, params string[] paths)
		{
			if (paths == null)
			{
				return null;
			}

			// first path can have everything
			string strCombinedPath = FormatPath(paths[0], pathFormat | PathFormat.TrailingSlash);

			// remove trailing/leading slash bits
			pathFormat &= ~(PathFormat.TrailingSlash | PathFormat.LeadingSlash);

			// only the last path has no trailing slash
			for (int i = 1; i < paths.Length; i++)
			{
				PathFormat pathFormatFlags = pathFormat | (i != (paths.Length - 1) ? PathFormat.TrailingSlash : 0);
				strCombinedPath = strCombinedPath + FormatPath(paths[i], pathFormatFlags);
			}

			return strCombinedPath;
		}
	}
}
