/*
 * Turns an asset type string into a concrete asset object. Image formats give a BitmapAsset; xml
 * and pex give an XMLAsset; texture and xatlas give a TextureAsset with false, and fatlas gives
 * one with true; pb gives a BinaryAsset tagged "binary". Any other type gives a BinaryAsset tagged
 * with the type itself. The factory keeps no state and is used through its static method.
 */
using System.Collections.Generic;

namespace Slingshot.Assets
{
    /**
   * Creates asset given asset MIME type and name.
   **/
    public class AssetFactory
    {

        public AssetFactory()
        {
        }

        /**
   * Factory method for creating asset according to passed parameters
   **/
        public static IAsset createAsset(string assetName, string assetType, string assetPackName)
        {
            // The switch compares strings exactly and is case-sensitive, so "PNG" falls through to
            // the default BinaryAsset branch.
            switch(assetType)
            {
                case "image":
                case "bitmap":
                case "jpg":
                case "jpeg":
                case "png":
                case "gif":
                case "pvr":
                case "etc":
                case "pkm":
                    // The pack name is passed on only in this bitmap branch; every other branch
                    // ignores it.
                    return new BitmapAsset(assetName, assetType, assetPackName);
                case "xml":
                    return new XMLAsset(assetName);
                case "texture":
                    return new TextureAsset(assetName, false);
                case "pb":
                    return new BinaryAsset(assetName, "binary");
                case "pex":
                    return new XMLAsset(assetName);
                case "xatlas":
                    return new TextureAsset(assetName, false);
                case "fatlas":
                    return new TextureAsset(assetName, true);
                default:
                    return new BinaryAsset(assetName, assetType);
            }
        }
    }
}
