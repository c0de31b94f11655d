/*
 * Holds one font indirection's settings and loads the Unity Font it names. InitiliazeFont looks
 * first in the device category's Resources folder and then in Fonts/Common. For custom fonts it
 * then swaps in a material copy textured from the font asset pack.
 */
using UnityEngine;
using UnityEngine.UI;

using Slingshot.Assets;

namespace Slingshot.Display
{
	public class FontProperty
	{
		private string _fontName;
		private string _defaultFontName = "_sans";

		public FontProperty ()
		{

		}

		public Font font{ get; set;}
		public  string fontName
		{
			get{
				return _fontName;
			}
			
			set{
				_fontName = value;
			}

		}
		
		public  void InitiliazeFont( IAssetPack fontPack )
		{
			string currentUIResolution = AssetManager.currentDeviceCategory.name;

			// With fontName "title" this tries Fonts/<category>/title first, then
			// Fonts/Common/title.
			font = Resources.Load("Fonts/"+currentUIResolution+"/"+fontName, typeof(Font)) as Font;

			if( font == null ) {
				font = Resources.Load("Fonts/Common/"+fontName, typeof(Font)) as Font;
			}

			if( font != null && fontType == "custom" && fontPack != null )
			{
				LoadBitmapTexture(fontPack);
			} 
		}

		public  void InitiliazeDefaultFont( IAssetPack fontPack )
		{
			string currentUIResolution = AssetManager.currentDeviceCategory.name;
			// Loads the _sans font from the device category folder, with no Common lookup and no
			// bitmap material.
			font = Resources.Load("Fonts/"+currentUIResolution+"/"+_defaultFontName, typeof(Font)) as Font;
		}

		public  void LoadBitmapTexture( IAssetPack pack )
		{
			string textureName = string.Format( "{0}_bitmap", fontName );
			
			
			IAsset texture = pack.getAsset( textureName );
			BitmapAsset assetBitmap = texture as BitmapAsset;
			// The alpha texture is optional and fetched with getAssetSafe, while the main bitmap
			// is required.
			BitmapAsset alpha = pack.getAssetSafe( textureName+ "_alpha" ) as BitmapAsset;
			           
			Material material =  Resources.Load("Fonts/fontMaterial", typeof(Material)) as Material;		

			// Uses a copy of the shared material, so each font gets its own textures.
			Material instanceMaterial = Object.Instantiate(material) as Material;

			instanceMaterial.mainTexture = assetBitmap.getTexture();

			if( alpha != null ){
				instanceMaterial.SetInt("_UseAlphaTex",1);
				instanceMaterial.SetTexture("_AlphaTex",alpha.getTexture());
			}
			
			font.material = instanceMaterial;
		}
		
		
		public  float	yOffset	{ get; set;}
		public int	fontSize	{ get; set;}
		public float 	shadowX	{ get; set;}
		public float 	shadowY	{ get; set;}
		public float 	outlineX	{ get; set;}
		public float 	outlineY	{ get; set;}
		public string	fontType	{ get; set;}
	}
}
