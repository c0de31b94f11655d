/*
 * Turns a loaded image resource into a Unity Texture2D. When loading completes, pvr and pkm data
 * have their headers read for format, size and mipmaps, and their payload is shifted to the start
 * of the buffer; other types keep the bytes as they are. getTexture builds the texture on its
 * first call and then drops the byte buffer. release destroys that texture before the base release
 * clears the loader and signals.
 */
using System;
using UnityEngine;
using Lanmefen.Logging;

namespace Slingshot.Assets
{
public class BitmapAsset : Asset, IBitmapAsset
{
	private int _width;                          // Width of bitmap pixel data.
	private int _height;                        // Height of bitmap pixel data.
	private int _mipmapCount;
	private TextureFormat _format;
	private Texture2D _texture;

	private string _assetType;
	private byte[] _bitmapData;

	private string _assetPackName;
	// Constructors/Destructors

	public BitmapAsset(
		string name,
		string assetType,
		string assetPackName)
		: base(name, "bitmap")
	{
		_assetPackName = assetPackName;
		_assetType = assetType;
		_mipmapCount = 0;
	}

	/// <summary>
	/// The base ready step is deferred: loadFromByteArray parses the data first and calls
	/// base.handleLoadingCompleted at its end.
	/// </summary>
	protected override void handleLoadingCompleted()
	{
		loadFromByteArray();
	}

	public override void release()
	{
		if (_texture != null)
		{
			GameObject.DestroyImmediate(_texture, true);
			_texture = null;
		}
		
		base.release();
	}

	/// <summary>
	/// BitConverter reads the four bytes in the platform's byte order.
	/// </summary>
	static int readInt(byte[] byteArray, int offset)
	{
	    int retnVal = System.BitConverter.ToInt32(byteArray, offset);
		return retnVal;
	}

	bool loadFromByteArray()
	{
		byte[] bitmapData = (byte[]) _resourceLoader.getData();

		if (_assetType == "pvr")
		{
			// The payload starts after this fixed 52-byte header plus the extra length read at
			// offset 48; e.g. a value of 0 there leaves the offset at 52.
			int dataOffset = 52;
			int ident = readInt(bitmapData, 0);

			if (ident != 0x03525650)
				Lanmefen.Logging.Logger.LogError(LogGroups.Assets, "Invalid PVR Texture");

			int us_format = readInt(bitmapData, 8);
			switch (us_format)
			{
				case 0: _format = TextureFormat.PVRTC_RGB2; break;
				case 1: _format = TextureFormat.PVRTC_RGBA2; break;
				case 2: _format = TextureFormat.PVRTC_RGB4; break;
				case 3: _format = TextureFormat.PVRTC_RGBA4; break;
				default: Lanmefen.Logging.Logger.LogError(LogGroups.Assets, "Unsupported PVR format"); break;
			}

			_height = readInt(bitmapData, 24);
			_width = readInt(bitmapData, 28);
			// The stored count includes the base level: a stored 1 gives 0 here, and getTexture
			// asks for mipmaps only when this is above 0.
			_mipmapCount = readInt(bitmapData, 44) - 1;
			dataOffset += readInt(bitmapData, 48);

			_bitmapData = bitmapData;
			// BlockCopy within one array moves the payload down to index 0; the array keeps its
			// full length.
			System.Buffer.BlockCopy(_bitmapData, dataOffset, _bitmapData, 0, bitmapData.Length - dataOffset);
			bitmapData = null;
			_resourceLoader.clearData();
		}
		else if (_assetType == "pkm")
		{
			const int TEX_HEADER_SIZE = 16;
			_format = TextureFormat.ETC_RGB4;
			_mipmapCount = 0;
			
			// Width and height are read big-endian from bytes 8-9 and 10-11; e.g. bytes 0x01 and
			// 0x00 give 256.
			_width = ((ushort)(bitmapData[8] << 8) | bitmapData[9]);
			_height = ((ushort)(bitmapData[10] << 8) | bitmapData[11]);
			
			_bitmapData = bitmapData;
			System.Buffer.BlockCopy(_bitmapData, TEX_HEADER_SIZE, _bitmapData, 0, bitmapData.Length - TEX_HEADER_SIZE);
			bitmapData = null;
			_resourceLoader.clearData();
		}
		else
		{
			// Hack to support "non" PVR files - potentially PNG etc. but we don't really
			// know how 'strict' we need to be here. Just calling it BITMAP for now...
			_bitmapData = bitmapData;
		}
		
		base.handleLoadingCompleted();

		return true;
	}

	public Texture2D getTexture()
	{
		if (_texture == null)
		{
			if (_assetType == "pkm" || _assetType == "pvr")
			{
				_texture = new Texture2D(_width, _height, _format, _mipmapCount > 0);
				_texture.LoadRawTextureData(_bitmapData);
				_texture.Apply(false, true);
			}
			else
			{
				// LoadImage replaces this 1x1 size and format with those of the decoded image.
				_texture = new Texture2D(1, 1, TextureFormat.Alpha8, false);
				_texture.LoadImage(_bitmapData);
			}

			// Not needed once we've assigned texture to texture2d object
			_bitmapData = null;

			_texture.name = "BitmapAsset: " + _assetPackName + "/" + _name;
		}

		return _texture;
	}
}

} // namespace Slingshot.Assets
