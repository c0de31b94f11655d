/*
 * Static helpers for path strings and the file system: converting separators to forward slashes,
 * adding or dropping a trailing slash, building a relative path from two paths, combining several
 * segments, and guarding file-attribute and directory-creation calls with existence checks.
 * MakePathRelativeTo hands strRelativeTo to RelativePath as the starting path and strPath as the
 * target.
 */
namespace Lanmefen.Util
{
	using System;
	using System.IO;
	using System.Text;
	using UnityEngine;

	public class FileUtil
	{
		public static string SanitizePath(string strPath)
		{
			string strAdjustedPath = strPath;
			// Only one trailing separator is removed before backslashes become forward slashes, so
			// "a\b\" gives "a/b" but "a//" gives "a/".
			if (strAdjustedPath.EndsWith("/") || strAdjustedPath.EndsWith("\\"))
			{
				strAdjustedPath = strAdjustedPath.Substring(0, strAdjustedPath.Length - 1);
			}

			strAdjustedPath = strAdjustedPath.Replace('\\', '/');
			return strAdjustedPath;
		}
		
		public static string AddTrailingSlash(string strPath)
		{
			string strAdjustedPath = strPath.Replace('\\', '/');
			if (!strAdjustedPath.EndsWith("/"))
			{
				strAdjustedPath = strAdjustedPath + "/";
			}

			return strAdjustedPath;
		}

		public static string MakePathRelativeTo(string strPath, string strRelativeTo)
		{			
			string strRelativePath = strPath;
			// A null or empty path is returned unchanged instead of being split.
			if (!string.IsNullOrEmpty(strPath))
			{
				strRelativePath = RelativePath(strRelativeTo, strPath);
			}
			
			return strRelativePath;
		}

		public static void MakeFileNotReadOnly(string strFilePath)
		{
			if (File.Exists(strFilePath))
			{
				FileInfo cachedFileInfo = new FileInfo(strFilePath);
				if (cachedFileInfo.IsReadOnly)
				{
					cachedFileInfo.IsReadOnly = false;
				}
			}
		}

		public static void SafeCreateDirectory(string strDirectory)
		{
			if (!Directory.Exists(strDirectory))
			{
				Directory.CreateDirectory(strDirectory);
			}
		}

		/// <summary>
		/// Returns the path that leads from absolutePath to relativeTo; both are split on forward
		/// slashes after backslashes are converted. Example: ("a/b/c", "a/d/e.txt") shares only
		/// "a", adds "../" for "b" and for "c", then "d/" and "e.txt", giving "../../d/e.txt".
		/// </summary>
		public static string RelativePath(string absolutePath, string relativeTo)
		{
			string[] absoluteDirectories = absolutePath.Replace('\\', '/').Split('/');
			string[] relativeDirectories = relativeTo.Replace('\\', '/').Split('/');

			//Get the shortest of the two paths
			int length = absoluteDirectories.Length < relativeDirectories.Length ? absoluteDirectories.Length : relativeDirectories.Length;
			
			//Use to determine where in the loop we exited
			int lastCommonRoot = -1;
			
			//Find common root
			for (int x = 0; x < length; x++)
			{
				if (absoluteDirectories[x] == relativeDirectories[x])
				{
					lastCommonRoot = x;
				}
				else
				{
					break;
				}
			}
			
			// If we didn't find a common prefix then we can't exactly get a relative path...
			if (lastCommonRoot == -1)
			{
				// This is thrown only when the first segments differ; two paths that both start
				// with "/" share an empty first segment and pass.
				throw new ArgumentException("Paths do not have a common base");
			}
			
			//Build up the relative path
			StringBuilder relativePath = new StringBuilder();
			length = lastCommonRoot + 1;
			
			//Add on the ..s
			for (int x = length; x < absoluteDirectories.Length; x++)
			{
				// Empty segments, such as the one after a trailing slash, add no "../".
				if (absoluteDirectories[x].Length > 0)
				{
					relativePath.Append("../");
				}
			}

			for (int x = length; x < relativeDirectories.Length - 1; x++)
			{
				relativePath.Append(relativeDirectories[x] + "/");
			}

			if (relativeDirectories.Length > length)
			{
				relativePath.Append(relativeDirectories[relativeDirectories.Length - 1]);
			}
			
			return relativePath.ToString();
		}

		public static string CombinePaths(params string[] paths)
		{
			if (paths == null)
			{
				return null;
			}
			
			// At least one element is needed, since paths[0] is read unconditionally; Path.Combine
			// drops the earlier segments when a later one is rooted.
			string strCombinedPath = paths[0];
			for (int i = 1; i < paths.Length; i++)
			{
				strCombinedPath = Path.Combine(strCombinedPath, paths[i]);
			}

			return strCombinedPath;
		}
	}
}
