/*
 * Keeps a loaded resource as raw bytes: on completion it takes the loader's data and clears the
 * loader's data before the base marks the asset ready.
 */
using UnityEngine;
using Lanmefen.Logging;

namespace Slingshot.Assets
{
public class BinaryAsset: Asset
{
    private byte[] _binaryData;

	public BinaryAsset(string name, string type="binary"):base(name, type)
	{
	}

    protected override void handleLoadingCompleted()
    {
        _binaryData = (byte[])_resourceLoader.getData();
        _resourceLoader.clearData();
        base.handleLoadingCompleted();
    }

    public byte[] getData()
    {
        return _binaryData;
    }
}

} // namespace Slingshot.Assets
