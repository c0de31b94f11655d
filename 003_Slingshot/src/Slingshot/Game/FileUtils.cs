/*
 * Reads and writes whole files as byte arrays inside a given directory, and opens raw streams by
 * full path. Both byte methods reuse one static stream field.
 */
namespace Slingshot.Game
{
using UnityEngine;
using System.IO;

public class FileUtils
{
	public FileUtils ()
	{
	}

	static FileStream fileStream = null;
	
	/// <summary>
	/// Returns null when the file is missing. A missing directory is only logged, and the file
	/// check that follows then returns null.
	/// </summary>
	public static byte[] readByteArrayFromFile(string fileName, string location)
	{
		if(!Directory.Exists(location))
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Location is not a directory: " + location);
		}

		string fullPath = getFullFilePath(fileName, location);
		if(!File.Exists(fullPath))
		{
			return null;
		}

		try
		{
			fileStream = File.Open(fullPath, FileMode.Open, FileAccess.Read);
		}
		catch( FileNotFoundException )
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "File with name" + fileName + " is not found at location: " + location);
			return null;
		}

		byte[] fileArray  = new byte[fileStream.Length];
		int numBytesLeft = ((int)fileStream.Length);
		int numBytesRead = 0;
		int n;
		while (numBytesLeft > 0)
		{
			// Read may return fewer bytes than asked, so the loop advances the offset until the
			// array is full. It stops early if Read returns 0, which leaves the rest of the array
			// as zeros.
			n = fileStream.Read(fileArray, numBytesRead, numBytesLeft);
			if (n == 0) break;
			numBytesRead += n;
			numBytesLeft -= n;
		}

		fileStream.Close();

		return fileArray;
	}

	/// <summary>
	/// Creates the directory when needed and replaces any earlier contents of the file.
	/// </summary>
	public static void writeByteArrayToFile(string fileName, string location, byte[] data)
	{
		if(!Directory.Exists(location))
		{
			Directory.CreateDirectory(location);
		}
		
		string fullPath = getFullFilePath(fileName, location);
		// Creates an empty file first, so the following Open with FileMode.Truncate succeeds.
		if(!File.Exists(fullPath))
		{
			fileStream = File.Create(fullPath);
			fileStream.Close();
		}
		
		try
		{
			fileStream = File.Open(fullPath, FileMode.Truncate, FileAccess.Write);
		}
		catch( FileNotFoundException )
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "File with name" + fileName + " is not found at location: " + location);
		}
		
		if(fileStream != null)
		{
			fileStream.Write(data, 0, data.Length);
			fileStream.Close();
		}
	}

	private static string getFullFilePath(string fileName, string location)
	{
		return Path.Combine(location, fileName);
	}

	/// <summary>
	/// Truncates an existing file to zero length, or else creates it. The caller owns and must
	/// close the returned stream.
	/// </summary>
	public static FileStream createFileStreamForWriting(string fileName)
	{
		if(File.Exists( fileName))
		{
			return File.Open(fileName, FileMode.Truncate, FileAccess.Write);
		}

		return File.Open(fileName, FileMode.CreateNew, FileAccess.ReadWrite);
	}

	/// <summary>
	/// When the file is missing it is created empty, so the caller gets an empty readable stream
	/// instead of an exception.
	/// </summary>
	public static FileStream createFileStreamForReading(string fileName)
	{
		if(File.Exists( fileName))
		{
			return File.Open(fileName, FileMode.Open, FileAccess.Read);	
		}
		return File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Read);

	}//END createFileStreamForReading()
}
}
