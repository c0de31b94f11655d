using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using TextureAtlas = Torlador.AtlasData.TextureAtlas;
using SubTexture = Torlador.AtlasData.SubTexture;
using FlatBuffers;
using Lanmefen.Logging;

namespace Slingshot.Assets
{
	/// <summary>
	/// A class to hold a single texture (sprite) information. Used to add textures into an unity atlas
	/// </summary>
	public class MetaSprite
	{
		/// <summary>
		/// The sprite is created lazily on first lookup, and it is destroyed in release().
		/// </summary>
		public Sprite _sprite;
		public Rect _frameRect;
		public Rect _textureRect;
		public Vector2 _texturePivot;
		public Vector2 _pivot;
		public Vector2 _size;
		public float _frameX;
		public float _frameY;
		public Material[] _sharedBlendMaterials;
		
		public MetaSprite()
		{
			
		}
		
		public void release()
		{
			if (_sprite)
			{
				GameObject.DestroyImmediate(_sprite, true);
			}
			
			_sprite = null;
			_sharedBlendMaterials = null;
		}
	}
	
	
	/// <summary>
	/// TextureAsset extnds Asset and encapusulates the XML and the Texture files
	/// </summary>
	public class TextureAsset: Asset
	{
		public enum BLEND_MODES
		{
			DEFAULT,
			SCREEN,
			ADD,
			MULTIPLY,
			COUNT
		}
		
		/// <summary>
		/// A texture2d that contains multiple textures. The textures are called sprites, because otherwise
		/// we would be calling them things like bitmaps and animations, which is just confusing!
		/// </summary>
		private Texture2D _textureAtlas;
		private string _textureAtlasName;
		
		/// <summary>
		/// A dictionary of flash packed textures, containing meta data about their positions
		/// ie. width, height, early on this is also where sprites are stored but for efficiency
		/// we match this up with the _textureAtlas later on
		/// </summary>
		private Dictionary<string, MetaSprite> _metaSprites;
		private Material[] _blendMaterials;
		private bool _isFlatBufferBased;
		
		///<summary>
		/// The TextureAsset points to an unattached resource that it looks for and unpacks
		///</summary> 
		public TextureAsset(string name, bool isFlatBufferBased = false):base(name, "texture")
		{
			_isFlatBufferBased = isFlatBufferBased;
		}
		
		///<summary>
		/// Destroys the atlas texture, the sprites and the blend materials
		///</summary> 
		public override void release()
		{
            base.release();

			if (_textureAtlas)
			{
				GameObject.DestroyImmediate(_textureAtlas, true);
			}
			
			// To pull data from metaSprites, we need to either store meta-sprite as
			// MetaSprite objects or store a sub-set of that data to implement the getter interface for
			// Sprite. As such, if we are done with it here - we need to destroy the individual sprites...
			
			if (_metaSprites != null)
			{
				foreach (var metaSpriteKvp in _metaSprites)
				{
					if (metaSpriteKvp.Value != null)
					{
						metaSpriteKvp.Value.release();
					}
				}
				
				_metaSprites.Clear();
				_metaSprites = null;
			}
			
			if (_blendMaterials != null)
			{
				// The array always has COUNT entries, because createBlendMaterials fills every
				// slot.
				for (int i = 0; i < (int)BLEND_MODES.COUNT; i++)
				{
					if (_blendMaterials[i])
					{
						GameObject.DestroyImmediate(_blendMaterials[i], true);
					}                
				}
			}
			
			_blendMaterials = null;
		}
		
		
		
		/// <summary>
		/// called when the file has been received
		/// </summary>
		protected override void handleLoadingCompleted()
		{
			byte[] data = (byte[]) _resourceLoader.getData();
			_metaSprites = new Dictionary<string, MetaSprite>();
			
			if (_isFlatBufferBased == true)
			{
				ByteBuffer _byteBuffer = new ByteBuffer(data);
				var atlasData = TextureAtlas.GetRootAsTextureAtlas(_byteBuffer);
				populateSpriteNames(atlasData);
			}
			else
			{
				string xmlString = System.Text.Encoding.UTF8.GetString(data);  
				XmlDocument xml = new XmlDocument();
				xml.XmlResolver = null;
				xml.LoadXml(xmlString);  
				populateSpriteNames(xml);
				xml = null;
			}
			
			data = null;		
			// call what is left to be done on the super class
			base.handleLoadingCompleted();		
		}
		
		/// <summary>
		/// Clients call this method _textureAtlas from to retrieve a texture.
		/// The texture is created if it doesn't already exist
		/// If the texture doesn't exist in _textureAtlas then null is returned
		/// </summary>
		public MetaSprite getMetaSprite(string textureName, string textureId = null)
		{
			if(isReady() == false)
				return null;
			if(_metaSprites.ContainsKey(textureName)==false)
			{
				return null;
			}
				
			MetaSprite metaSprite = (MetaSprite)_metaSprites[textureName];
			if (metaSprite._sprite == null)
			{
				if (_textureAtlas == null)
				{
					// The atlas texture is fetched on first use from the same pack, under the
					// image name without its extension.
					_textureAtlas = AssetManager.current.getTexture(_textureAtlasName, _packName);
				}
				
				// Atlas data measures y from the top while Unity measures from the bottom, so y is
				// flipped. For example, with height 1024 and a rect y=0 h=100, the new y is 924.
				Rect spriteTextureRect = new Rect(metaSprite._textureRect.x, _textureAtlas.height - metaSprite._textureRect.y - metaSprite._textureRect.height,
				                                  metaSprite._textureRect.width, metaSprite._textureRect.height);
				// A value of 100 pixels per unit gives a 100px sprite a size of 1 world unit.
				metaSprite._sprite = Sprite.Create(_textureAtlas, spriteTextureRect, metaSprite._texturePivot, 100);
				metaSprite._sprite.name = textureName;
				
				if (_blendMaterials == null)
				{
					createBlendMaterials();
				}
				
				// Every sprite shares the same material array, so changes to one material affect
				// all sprites from this atlas.
				metaSprite._sharedBlendMaterials = _blendMaterials;
			}

            // This runs on every lookup, so any "_alpha" companion texture is reapplied to all the
            // blend materials each time.
            setAlphaTexture();
            return (metaSprite);
		}

        /// <summary>
        /// Returns the keys from _metaSprites dictionary - i.e. the names of the embedded assets
        /// </summary>
        public BetterList<string> getTextureNames()
        {
            BetterList<string> result = new BetterList<string>();
            foreach (string key in _metaSprites.Keys)
            {
                result.Add(key);
            }
            return result;
        }

        private void setAlphaTexture() {
            Texture2D texture = AssetManager.current.getTexture(_textureAtlasName + "_alpha", _packName);
            if(texture != null) {
                for (int i = 0; i < (int)BLEND_MODES.COUNT; i++)
				{
                    _blendMaterials[i].SetInt("_UseAlphaTex", 1);
                    _blendMaterials[i].SetTexture("_AlphaTex", texture);
                }
            }
            texture = null;
        }

        public void createBlendMaterials()
        {
            if (_blendMaterials == null) 
			{
				_blendMaterials = new Material[(int)BLEND_MODES.COUNT];
				// Slot 0 is the template, and its SrcBlend One is copied into the other slots
				// before each slot gets its own settings.
				_blendMaterials[0] = new Material(Resources.Load<Material>("Materials/Generic"));
				_blendMaterials[0].SetInt("_SrcBlendMode", (int)UnityEngine.Rendering.BlendMode.One);
				
				for (int i = 1; i < (int)BLEND_MODES.COUNT; i++)
				{
					_blendMaterials[i] = UnityEngine.Object.Instantiate(_blendMaterials[0]);
				}
				
				initBlendMaterial(BLEND_MODES.DEFAULT);
				initBlendMaterial(BLEND_MODES.SCREEN);
				initBlendMaterial(BLEND_MODES.ADD);
				initBlendMaterial(BLEND_MODES.MULTIPLY);
			}
		}
		
		private void initBlendMaterial(BLEND_MODES blendMode)
		{
			switch (blendMode)
			{
			case BLEND_MODES.SCREEN:
				_blendMaterials[(int)blendMode].SetInt("_DstBlendMode", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcColor);
				break;
			case BLEND_MODES.ADD:
				_blendMaterials[(int)blendMode].SetInt("_DstBlendMode", (int)UnityEngine.Rendering.BlendMode.One);
				break;
			case BLEND_MODES.MULTIPLY:
				_blendMaterials[(int)blendMode].SetInt("_SrcBlendMode", (int)UnityEngine.Rendering.BlendMode.DstColor);
				_blendMaterials[(int)blendMode].SetInt("_DstBlendMode", (int)UnityEngine.Rendering.BlendMode.Zero);
				break;
			default:
				// The default mode writes to slot 0 directly, which is also DEFAULT's own index.
				_blendMaterials[0].SetInt("_DstBlendMode", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
				break;
			}

            Shader.WarmupAllShaders(); 
        }
		
		/// <summary>
		/// textureatlases use the image or images name in their name but the textures don't hold the extentions
		/// </summary>
		///
		protected string getAssetName(string filename)
		{
			// The filename must contain a '.', otherwise Substring(0, -1) throws.
			int lastIndex = filename.LastIndexOf(".");
			return filename.Substring(0, lastIndex);
		}
		
		/// <summary>
		/// read the flatbuffer atlas data
		/// </summary>
		///
		/// 
		private void populateSpriteNames(TextureAtlas atlasData)
		{
			_textureAtlasName = getAssetName(atlasData._imagePath);
			
			for (int i = 0; i < atlasData._subTexturesLength; i++)
			{
				SubTexture subTexture = atlasData.Get_subTextures(i);

				string textureName = subTexture._name;
				int x = subTexture._self._x;
				int y = subTexture._self._y;
				int w = subTexture._self._w;
				int h = subTexture._self._h;
				
				Rect rect = new Rect(x, y, w, h);
				
				// The trimming offsets are negated so that frameX and frameY become positive
				// insets inside the untrimmed frame.
				int frameX = -subTexture._frame._x;
				int frameY = -subTexture._frame._y;
				int frameW = subTexture._frame._w;
				int frameH = subTexture._frame._h;
				
				//we should really be reading in the pivot value - but let's see if we can get this from the data
				Vector2 texturePivot = new Vector2((frameW / 2.0f - frameX) / w, 1.0f - (frameH / 2.0f - frameY) / h);
				
				MetaSprite sprite = new MetaSprite();
				sprite._textureRect = rect;
				sprite._texturePivot = texturePivot;
				sprite._frameRect = new Rect(frameX, frameY, frameW, frameH);
				
				// A duplicate sprite name makes Add throw and leaves the dictionary partly filled.
				_metaSprites.Add(textureName, sprite);
			}
		}
		
		
		
		private void populateSpriteNames(XmlDocument _xml)
		{
			// Only the second child node is checked, which assumes an XML declaration is the first
			// child. Any other layout returns silently with no sprites.
			var node = _xml.ChildNodes[1];
			if (node == null || node.Name != "TextureAtlas")
				return;
			_textureAtlasName = getAssetName(node.Attributes["imagePath"].Value);
			
			XmlNodeList nodeList = _xml.GetElementsByTagName("SubTexture");
			foreach (XmlNode subtextureNode in nodeList)
			{
				string textureName = subtextureNode.Attributes["name"].Value;
				int x = int.Parse(subtextureNode.Attributes["x"].Value);
				int y = int.Parse(subtextureNode.Attributes["y"].Value);
				int w = int.Parse(subtextureNode.Attributes["width"].Value);
				int h = int.Parse(subtextureNode.Attributes["height"].Value);
				
				Rect rect = new Rect(x, y, w, h);
				
				// When the frame attributes are missing, the sprite is treated as untrimmed, with
				// offset 0 and the frame equal to the rect size.
				int frameX = subtextureNode.Attributes["frameX"] == null ? 0 : int.Parse(subtextureNode.Attributes["frameX"].Value) * -1;
				int frameY = subtextureNode.Attributes["frameY"] == null ? 0 : int.Parse(subtextureNode.Attributes["frameY"].Value) * -1;
				int frameW = subtextureNode.Attributes["frameWidth"] == null ? w : int.Parse(subtextureNode.Attributes["frameWidth"].Value);
				int frameH = subtextureNode.Attributes["frameHeight"] == null ? h : int.Parse(subtextureNode.Attributes["frameHeight"].Value);
				
				//we should really be reading in the pivot value - but let's see if we can get this from the data
				Vector2 texturePivot = new Vector2((frameW / 2.0f - frameX) / w, 1.0f - (frameH / 2.0f - frameY) / h);
				
				MetaSprite sprite = new MetaSprite();
				sprite._textureRect = rect;
				sprite._texturePivot = texturePivot;
				sprite._frameRect = new Rect(frameX, frameY, frameW, frameH);
				
				_metaSprites.Add(textureName, sprite);
			}
		}
	}
}
