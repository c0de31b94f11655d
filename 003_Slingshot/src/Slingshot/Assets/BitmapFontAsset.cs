/*
 * Loads a bitmap font description as XML and pairs it with a separately loaded bitmap to build a
 * BitmapFont. Loading decodes the bytes as UTF-8 and parses them with external resolution
 * disabled. Once the asset is ready, getBitmapFont finds the matching bitmap through
 * AssetManager.current, takes its texture, and caches the resulting font until release.
 */
using System;
using System.Text;
using System.Xml;

namespace Slingshot.Assets
{
	public class BitmapFontAsset: Asset
	{
		private XmlDocument _xml;
		private byte[] _binaryData;
		private BitmapFont _bitmapFont;
		
		public BitmapFontAsset(string name):base(name, "bitmapFont"){	}

        public override void release()
        {
            base.release();
            if (object.ReferenceEquals(_xml, null) == false)
            {
                _xml = null;
            }
            if (_binaryData != null)
            {
                _binaryData = null;
            }
            if (_bitmapFont != null)
            {
                _bitmapFont = null;
            }
        }

        protected override void handleLoadingCompleted()
		{
			_binaryData = (byte[]) _resourceLoader.getData();
			String str = System.Text.Encoding.UTF8.GetString(_binaryData);
			_xml = new XmlDocument();
			_xml.XmlResolver = null;
			_xml.LoadXml(str);
			
			_resourceLoader.clearData();
			base.handleLoadingCompleted();
		}
		
		public BitmapFont getBitmapFont()
		{
			if(isReady()==false)
				return null;
			if(_bitmapFont == null)
			{
				//look inside the bitmapAsset array for the bitmap for this font
				String bitmapName = _name+"_bitmap";
				// e.g. a font named arial looks for arial_bitmap; the as-cast also yields null
				// when the asset found is not a BitmapAsset, which takes the same logged error
				// path.
				BitmapAsset bitmapAsset = AssetManager.current.getAsset(bitmapName, null) as BitmapAsset;
				if(bitmapAsset == null)
				{
					Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Assets, "BitmapFont: " + getName() + " is trying to load: " + bitmapName + " but could not find it!");
					return null;
				}
				//A custom BitmapFont object is produced here
				UnityEngine.Texture2D bitmapTexture = bitmapAsset.getTexture();
				
				//BitmapFont builds a font for a dynamic label to use
				_bitmapFont = new BitmapFont(bitmapTexture, _xml);
			}
			return _bitmapFont;
		}
	}
	

}
