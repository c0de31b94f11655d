/*
 * Keeps display library descriptions by name and resolves child references inside container
 * descriptions to the element descriptions they point at. Libraries come in through
 * registerLibraryForReference, which loads the library asset once and parses it from a FlatBuffers
 * binary or from XML, or directly through addLibrary. Lookups go through getLibrary, so every
 * library a reference names must be registered before a lookup or search reaches it. The find
 * methods walk the description tree recursively and resolve each child entry to its body. That
 * body comes from the library the entry names, or from the parent container's library when the
 * entry names none.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Slingshot.Display
{
	public class DisplayDescriptionRepository: IDisplayDescriptionRepository
	{
		/// <summary>
		/// Keyed by each library's own name; _libraries holds the same objects in the order they
		/// were added.
		/// </summary>
		private Dictionary<string, IDisplayLibraryDescription> _librariesByName;
		private List<IDisplayLibraryDescription> _libraries;
		private IAssetManager _assetManager;

		public DisplayDescriptionRepository( IAssetManager assetManager )
		{
			this._librariesByName = new Dictionary<string, IDisplayLibraryDescription>();
			this._libraries = new List<IDisplayLibraryDescription>();
			this._assetManager = assetManager;
		}

		public IDisplayLibraryDescription getLibrary( string name )
		{
			// Uses the dictionary indexer, so a name that was never registered throws
			// KeyNotFoundException instead of returning null.
			return this._librariesByName[name];
		}

		public IDisplayLibraryDescription getLibraryForReference( IReferenceDescription referenceDescription, ILibraryElementDescription parentDescription )
		{
			// A reference without a library name points into the library of the element that
			// contains it.
			if( referenceDescription.library == null || referenceDescription.library == String.Empty )
			{
				return this.getLibraryForLibraryItem(parentDescription);
			}
			return this.getLibrary(referenceDescription.library);
		}

		public IDisplayLibraryDescription getLibraryForLibraryItem( ILibraryElementDescription item )
		{
			return this.getLibrary(item.library);
		}

		public IDisplayElementDescription getChildDescriptionByIndex( IDisplayElementContainerDescription item, int index )
		{
			// The child entry supplies both the library name used for resolution and the reference
			// key looked up inside that library.
			IDisplayElementContainerChildDescription reference = item.children[index];
			IDisplayLibraryDescription library = this.getLibraryForReference(reference, item);
			if( library == null )
			{
				Logger.LogError(LogGroups.Display, "No child library found for reference " + reference.ToString() + " with parent " + item.ToString());
			}
			return library.getDescriptionByReference(reference.reference) as IDisplayElementDescription;
		}

		public void registerLibraryForReference( IAssetReference assetReference )
		{
			string library = assetReference.library;

			// Registration is keyed by library name, so a second reference into an already
			// registered library does nothing.
			if( this._librariesByName.ContainsKey(library) )
			{
				return;
			}

			// The library name is passed as both arguments of getAsset.
			IAsset asset = this._assetManager.getAsset(library, library);

			if( asset == null )
			{
				Logger.LogError(LogGroups.Assets, "Failed to find library asset: " + library);
				return;
			}

			// Binary assets are read as FlatBuffers and XML assets go through the XML parser. An
			// asset of any other type is not registered, and no error is logged.
			if( asset is BinaryAsset )
			{
				this.addLibrary(this.createLibraryDescFromFlatBuffer(asset as BinaryAsset));
			}
			//if its xml build legacy libray
			else if( asset is XMLAsset )
			{
				this.addLibrary(this.createLibraryFromXMLAsset(asset as IXMLAsset));
			}
		}

		private DisplayLibraryDescription createLibraryDescFromFlatBuffer( BinaryAsset libraryAsset )
		{
			// Wraps the raw bytes and reads the Library root table from them, then copies its
			// contents into a new description.
			FlatBuffers.ByteBuffer bytebuffer = new FlatBuffers.ByteBuffer( libraryAsset.getData() );
			Slingshot.LayoutData.Library libraryDescription = Slingshot.LayoutData.Library.GetRootAsLibrary( bytebuffer );

			DisplayLibraryDescription result = new DisplayLibraryDescription();

			result.initFromFlatBuffers( libraryDescription );

			return result;
		}

		protected DisplayLibraryDescription createLibraryFromXMLAsset( IXMLAsset libraryAsset )
		{
			XmlNode xml = libraryAsset.getXml();

			DisplayLibraryDescription result = new DisplayLibraryDescription();

			result.initFromXml( xml );

			return result;
		}

		public void addLibrary( IDisplayLibraryDescription library )
		{
			// Keyed by the name the parsed library reports, not by the asset reference.
			// Dictionary.Add throws ArgumentException if that name is already present.
			this._librariesByName.Add(library.name, library);
			this._libraries.Add(library);
		}

		protected string generateHashForReference( IAssetReference assetReference )
		{
			// Joins library and element name with a space, e.g. library "ui" and name "button"
			// give "ui button".
			return assetReference.library + " " + assetReference.name;
		}

		public IDisplayElementDescriptionAndInstanceDescriptionPair findChildDescriptionByName( IDisplayElementDescription root, string childName, int depth = -1 )
		{
			if( root == null )
			{
				return null;
			}

			// The root matches by its description name; a pair created here has no instance
			// description until a caller further up sets it.
			if( root.name == childName )
			{
				return new DisplayElementDescriptionAndInstanceDescriptionPair(root);
			}

			if( depth == 0 )
			{
				return null;
			}

			if( root is IDisplayElementContainerDescription )
			{
				IDisplayElementContainerDescription asContainer = (IDisplayElementContainerDescription)root;
				if( asContainer.children != null )
				{
					IDisplayElementDescriptionAndInstanceDescriptionPair foundChild;
					for( int i = 0; i < asContainer.children.Length; i++ )
					{
						IDisplayElementContainerChildDescription childInstanceDesc = asContainer.children[i];
						// Only null falls back to the container's library here.
						string libraryName = childInstanceDesc.library == null ? asContainer.library : childInstanceDesc.library;
						IDisplayLibraryDescription referencedLibrary = this.getLibrary(libraryName);
						IDisplayElementDescription childBody = referencedLibrary.getDescriptionByReference(childInstanceDesc.reference) as IDisplayElementDescription;
						foundChild = this.findChildDescriptionByName(childBody, childName, depth == -1 ? -1 : depth - 1);
						if( foundChild != null )
						{
							// Records the child entry this level walked through as the pair's
							// instance description.
							foundChild.instanceDescription = childInstanceDesc;
							return foundChild;
						}
					}
				}
			}

			return null;
		}

		public IDisplayElementDescriptionAndInstanceDescriptionPair findChildDescriptionByInstanceName( IDisplayElementDescription root, string childInstanceName, int depth = -1 )
		{
			if( root == null )
			{
				return null;
			}

			if( depth == 0 )
			{
				return null;
			}

			if( root is IDisplayElementContainerDescription )
			{
				IDisplayElementContainerDescription asContainer = (IDisplayElementContainerDescription)root;
				if( asContainer.children != null )
				{
					IDisplayElementDescriptionAndInstanceDescriptionPair foundChild;
					IDisplayElementContainerChildDescription instanceDescription;
					IDisplayElementDescription childBody;
					int i = 0;

					// All direct children are checked by instance name before any subtree is
					// searched, so a shallow match wins over a deeper one that comes earlier in
					// order.
					for( ; i < asContainer.children.Length; i++ )
					{
						instanceDescription = asContainer.children[i];
						if( instanceDescription.name == childInstanceName )
						{
							childBody = this.getChildDescriptionFromReference(instanceDescription, asContainer);
							foundChild = new DisplayElementDescriptionAndInstanceDescriptionPair(childBody);
							foundChild.instanceDescription = instanceDescription;
							return foundChild;
						}
					}

					for( i = 0; i < asContainer.children.Length; i++ )
					{
						instanceDescription = asContainer.children[i];
						childBody = this.getChildDescriptionFromReference(instanceDescription, asContainer);
						// A match from deeper down is returned as is, carrying the instance entry
						// that matched at its own level.
						foundChild = this.findChildDescriptionByInstanceName(childBody, childInstanceName, depth == -1 ? -1 : depth - 1);
						if( foundChild != null )
						{
							return foundChild;
						}
					}
				}
			}

			return null;
		}

		private IDisplayElementDescription getChildDescriptionFromReference( IDisplayElementContainerChildDescription reference, IDisplayElementContainerDescription parentContainer )
		{
			// Uses the same library resolution as the find methods: a null library on the entry
			// means the container's library.
			string libraryName = reference.library == null ? parentContainer.library : reference.library;
			IDisplayLibraryDescription referencedLibrary = this.getLibrary(libraryName);
			IDisplayElementDescription childBody = referencedLibrary.getDescriptionByReference(reference.reference) as IDisplayElementDescription;
			return childBody;
		}

		public List<IDisplayElementDescription> findChildDescriptionsByClass( IDisplayElementDescription root, Type theClass, List<IDisplayElementDescription> children = null)
		{
			if( children == null )
			{
				children = new List<IDisplayElementDescription>();
			}

			if( root.GetType() == theClass )
			{
				children.Add(root);
			}

			if( root is IDisplayElementContainerDescription )
			{
				IDisplayElementContainerDescription asContainer = (IDisplayElementContainerDescription)root;
				if( asContainer.children != null )
				{
					for( int i = 0; i < asContainer.children.Length; i++ )
					{
						IDisplayElementContainerChildDescription childInstanceDesc = asContainer.children[i];
						string libraryName = childInstanceDesc.library == null ? asContainer.library : childInstanceDesc.library;
						IDisplayLibraryDescription referencedLibrary = this.getLibrary(libraryName);
						IDisplayElementDescription childBody = referencedLibrary.getDescriptionByReference(childInstanceDesc.reference) as IDisplayElementDescription;
						findChildDescriptionsByClass(childBody, theClass, children);
					}
				 }
			}
			return children;
		}

		public IDisplayElementDescriptionAndInstanceDescriptionPair findChildDescriptionByClass( IDisplayElementDescription root, Type theClass, int depth = -1 )
		{
			if( root == null )
			{
				return null;
			}

			// This is an exact type comparison, so a description of a derived type is not a match.
			if( root.GetType() == theClass )
			{
				return new DisplayElementDescriptionAndInstanceDescriptionPair(root);
			}

			if( depth == 0 )
			{
				return null;
			}

			if( root is IDisplayElementContainerDescription )
			{
				IDisplayElementContainerDescription asContainer = (IDisplayElementContainerDescription)root;
				if( asContainer.children != null )
				{
					IDisplayElementDescriptionAndInstanceDescriptionPair foundChild;
					for( int i = 0; i < asContainer.children.Length; i++ )
					{
						IDisplayElementContainerChildDescription childInstanceDesc = asContainer.children[i];
						string libraryName = childInstanceDesc.library == null ? asContainer.library : childInstanceDesc.library;
						IDisplayLibraryDescription referencedLibrary = this.getLibrary(libraryName);
						IDisplayElementDescription childBody = referencedLibrary.getDescriptionByReference(childInstanceDesc.reference) as IDisplayElementDescription;
						foundChild = this.findChildDescriptionByClass(childBody, theClass, depth == -1 ? -1 : depth - 1);
						if( foundChild != null )
						{
							foundChild.instanceDescription = childInstanceDesc;
							return foundChild;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Exposes the live list, so callers see later additions and can modify it.
		/// </summary>
		public List<IDisplayLibraryDescription> libraries { get { return this._libraries; } }
	}
}
