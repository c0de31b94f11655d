/*
 * Creates a display object builder for an asset reference by loading its library into the
 * repository, looking up that library's description for the asset name and passing the description
 * to the factory.
 */
namespace Slingshot.Display
{
	using Assets;
	using Lanmefen.Logging;

	public class DisplayObjectBuilderUtils
	{
		public DisplayObjectBuilderUtils ()
		{}
		
		static public IDisplayObjectBuilder createBuilderForAssetReference (
			IAssetReference assetReference,
			IDisplayDescriptionRepository displayDescriptionRepository,
			IDisplayObjectBuilderFactory displayObjectBuilderFactory,
			IAssetMetadata metaData
			)
		{
			displayDescriptionRepository.registerLibraryForReference(assetReference);
			IDisplayElementDescription description = null;
			
			IDisplayLibraryDescription library = displayDescriptionRepository.getLibrary(assetReference.library);
			if (library != null)
			{
				// An entry that is not an IDisplayElementDescription comes back null from the cast
				// and is treated as missing.
				description = library.getDescriptionByReference(assetReference.name) as IDisplayElementDescription;
			}
			else
			{
				Logger.LogError(LogGroups.Display, "\nThere was no {0} found for library name {1}.\nIn other words, the library named {1} wasn't found.",
					assetReference.library, 
					assetReference.name);
			}
			
			IDisplayObjectBuilder builder = null;
			// Metadata with an optional key only silences the missing-description error; the
			// method still returns null in that case.
			bool isOptional = (metaData != null) ? metaData.hasKey("optional") : false;
			if (description != null)
			{
				builder = displayObjectBuilderFactory.createBuilderForDescription(description);
			}
			else if (!isOptional)
			{
				Logger.LogError(LogGroups.Display, "\nAsset named = {1}, in library = {0} could not be created.\nPlease make sure that the layout has a symbol with this name.",
				                assetReference.library, 
				                assetReference.name);
			}
			return builder;
		}
	}
}
