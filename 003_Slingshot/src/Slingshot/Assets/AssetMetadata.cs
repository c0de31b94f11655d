/*
 * Reads the public instance fields and properties of a target object that carry an attribute of
 * exact type Asset. Each such member's non-null attribute property values become string key/value
 * pairs in one AssetMetadata entry. parseMetadata sends every member through
 * insertMetadataForMember twice. That method places each entry in a temporary
 * TempAssetMetadataChildStructure tree by its "parent" key, and a depth-first walk of the tree
 * gives the returned list, parents ahead of their children. Lists are cached per type name in a
 * static dictionary, and every call adds to the target View's pending nested-view count.
 * getAssetReference turns one entry into an IAssetReference.
 */
using Torlador.Assets;
using System.Collections.Generic;
using System;
using System.Reflection;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Logging;

namespace Slingshot.Assets {
    /// <summary>
    /// Describes one attributed member. name is the member's name, type is the short name of its
    /// declared type, classType is the declared type itself, and the dictionary holds the attribute
    /// values keyed by property name.
    /// </summary>
    public class AssetMetadata: IDisposable, IAssetMetadata
    {
		string _name;
		string _type;
		Dictionary<string, string> _keyValuePairs;
		Type _classType;
		public AssetMetadata(string name, Dictionary<string, string> metadataValues)
		{
				_name = name; 
				_keyValuePairs = metadataValues;
		}
		
		/// <summary>
		/// Keyed by Type.ToString() of each parsed object. Every later caller for that type gets
		/// the same list instance, so its AssetMetadata objects are shared between targets.
		/// </summary>
		private static Dictionary<string, BetterList<AssetMetadata>> _metadataByType  = new Dictionary<string, BetterList<AssetMetadata>>();
		
		#region IDisposable implementation
        /// <summary>
        /// After this the dictionary reference is null, so getValueForKey and hasKey on this entry
        /// throw, including when it is reached through a cached list.
        /// </summary>
        public void Dispose ()
        {
			_keyValuePairs.Clear();
			_keyValuePairs = null;
        }
		#endregion
		
		#region IAssetMetadata implementation
		/// <summary>
		/// Returns null for an absent key instead of throwing.
		/// </summary>
		public string getValueForKey(string key)
		{
			if(_keyValuePairs.ContainsKey(key))
			{
				return _keyValuePairs[key];
			}
			return null;
		}
		
		/// <summary>
		/// Logs the type, member name and key when the value is missing or empty, but still returns
		/// it (null or empty), so callers must check the result themselves.
		/// </summary>
		public string getValidatedValueForKey(string key)
		{
			string value = getValueForKey(key);
			if(string.IsNullOrEmpty(value))
			{
				Logger.LogError(LogGroups.Assets, "["+type+"] " + name +" : No metadata value found for key "+key);
			}
			return value;
		}
		
		/// <summary>
		/// The reference key takes priority: its value names a member of target, and that member's
		/// current value is returned if it is an IAssetReference. Without it, a library or pack key
		/// builds a new AssetReference. With none of these three keys the result is null.
		/// </summary>
		public IAssetReference getAssetReference(object target)
		{
			IAssetReference assetReference = null;
			string reference = getValueForKey(AssetMetadataKeys.REFERENCE);
			if(!string.IsNullOrEmpty(reference))
			{
				try
				{
					// When a member is neither a property nor a field, the FieldInfo cast below
					// gives null and the call throws into the catch, which logs it.
					MemberInfo memberInfo = target.GetType().GetMember(reference)[0];
					if(memberInfo != null)
					{
						if(memberInfo.MemberType == MemberTypes.Property)
						{ 
							// The as-cast yields null, with no log, when the member's value isn't
							// an IAssetReference.
							assetReference = (memberInfo as PropertyInfo).GetValue(target, null) as IAssetReference;
						}
						else
						{
							assetReference = (memberInfo as FieldInfo).GetValue(target) as IAssetReference;
						}
					}
					else
					{
						Logger.LogError(LogGroups.Assets, reference + " member does not exist in " + target.GetType().ToString());
					}
				}
				catch (Exception e)
				{
					Logger.LogError(LogGroups.Assets, reference + " does not refer to an IAssetReference. " + e.ToString() );
				}
			}
			else if(hasKey(AssetMetadataKeys.LIBRARY) || hasKey(AssetMetadataKeys.PACK))
			{
				string library = getValueForKey(AssetMetadataKeys.LIBRARY);
				// Example: with library L and pack P but no name key, an error is logged and
				// AssetReference(L, null, P) is built. A missing library or pack is passed as null
				// without any log.
				string name = getValidatedValueForKey(AssetMetadataKeys.NAME);
				string pack = getValueForKey(AssetMetadataKeys.PACK);
				assetReference = new AssetReference(library, name, pack);
			}
			return assetReference;
		}
		
		public bool hasKey(string key)
		{
			return _keyValuePairs.ContainsKey(key);
		}
		
		#endregion

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public Type classType
        {
            get
            {
                return _classType;
            }
            set
            {
                _classType = value;
            }
        }

        public Dictionary<string, string> keyValuePairs
        {
            get
            {
                return _keyValuePairs;
            }
        }

        public Type getClassForType(string type)
		{
			return Type.GetType(type);
		}
		
		/// <summary>
		/// Precondition: target must be a View whenever any entry's class type implements
		/// INestedView, because the as-cast result is dereferenced. On a cache hit the stored list
		/// is returned unchanged, after the count for this target has been added.
		/// </summary>
		public static BetterList<AssetMetadata> parseMetadata(object target)
		{
			string targetName = target.GetType().ToString();
			if(_metadataByType.ContainsKey(targetName))
			{
				BetterList<AssetMetadata> cachedMetadata = _metadataByType[targetName];
				for (int i = 0; i < cachedMetadata.size; i++)
				{
					if (typeof(INestedView).IsAssignableFrom(cachedMetadata[i]._classType))
					{
						(target as View).numCustomViewsPending += 1;
					}
				}
                return cachedMetadata;
			}
			
			BetterList<AssetMetadata> metadataListToSort = new BetterList<AssetMetadata>();
			Dictionary<string, AssetMetadata> metadataDictionaryByName = new Dictionary<string, AssetMetadata>();
			TempAssetMetadataChildStructure rootChildStructure = new TempAssetMetadataChildStructure(null);
			Dictionary<string, TempAssetMetadataChildStructure> childStructuresInsertedByName = new Dictionary<string, TempAssetMetadataChildStructure>();

			MemberInfo[] info = target.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance);
			// The first pass returns the members whose parent wasn't placed yet. The second pass
			// retries them once, and whatever it still can't place is dropped. Example: member A
			// with parent B, declared before B, fails in pass one while B goes under the root;
			// pass two then attaches A under B, giving the order B, A.
			List<MemberInfo> morePerson = insertMetadataForMember(info, metadataDictionaryByName, ref rootChildStructure, childStructuresInsertedByName, metadataListToSort);
			MemberInfo[] carryInfo = morePerson.ToArray();
			insertMetadataForMember(carryInfo, metadataDictionaryByName, ref rootChildStructure, childStructuresInsertedByName, metadataListToSort);
			// Builds the list node first, then each child subtree in insertion order; the root has
			// no metadata and is left out.
			BetterList<AssetMetadata> leftOverMetadada =  rootChildStructure.getOrderedMetadata();
            
			// Count the nested views still pending
			for (int i = 0; i < leftOverMetadada.size; i++)
			{
				// The nested-view count is added here when a type is parsed for the first time;
				// a cached type adds it at the top of this method.
				if (typeof(INestedView).IsAssignableFrom(leftOverMetadada[i]._classType))
				{
                    (target as View).numCustomViewsPending += 1;
				}	
			}
			
			// Tears down only the temporary tree; the returned list and its AssetMetadata objects
			// are separate and stay intact.
			rootChildStructure.destroy();
            _metadataByType.Add(targetName, leftOverMetadada);
			info = null;
			morePerson = null;
			carryInfo = null;
			metadataListToSort = null;
			metadataDictionaryByName = null;
			rootChildStructure = null;
			childStructuresInsertedByName = null;
            return leftOverMetadada;
        }

		/// <summary>
		/// Looks only at fields and properties. Each member gets at most one entry, and members
		/// whose parent can't be resolved yet are returned to the caller.
		/// </summary>
		private static List<MemberInfo> insertMetadataForMember(MemberInfo[] memberInfo, Dictionary<string, AssetMetadata> metadataDictionaryByName, ref TempAssetMetadataChildStructure rootChildStructure, Dictionary<string, TempAssetMetadataChildStructure> childStructuresInsertedByName, BetterList<AssetMetadata> metadataListToSort)
		{
			List<MemberInfo> notDoneParsing = new List<MemberInfo>();
			foreach(var person in memberInfo)
			{
				if(person.MemberType == MemberTypes.Field || person.MemberType == MemberTypes.Property)
				{

					Dictionary<string, string> newMetadataKeyValuePairs = null; 
					object[] attributeArray = person.GetCustomAttributes (true);
					foreach(var attribute in attributeArray)
					{
						global::Asset asset = attribute as global::Asset;
						// The exact type comparison means subclasses of Asset are skipped.
						if(asset == null || attribute.GetType () != typeof(global::Asset))
						{
							continue;
						}

						// Every public property of the attribute becomes a candidate key, under
						// the property's own name.
						PropertyInfo[] assetProperties = asset.GetType().GetProperties();
						foreach(var prop in assetProperties)
						{
							string name = prop.Name;
							if(string.IsNullOrEmpty(name))
							{
								continue;
							}
							
							object value = asset.GetType().GetProperty(name).GetValue(asset, null);
							if(value == null)
							{
								continue;
							}
							
							string valueAsString = value.ToString();
							// Null values, values whose ToString is empty, and the property named
							// type are not stored.
							if(!string.Equals("TypeId", person.Name) && !string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(valueAsString) && !string.Equals(name, "type"))
							{
								if(newMetadataKeyValuePairs == null)
								{
									newMetadataKeyValuePairs = new Dictionary<string, string>();
								}
								newMetadataKeyValuePairs.Add(name, valueAsString);
							}
						}
					}
					
					// A member with no stored values gets no entry at all.
					if(newMetadataKeyValuePairs != null)
					{
						AssetMetadata newMetadata = new AssetMetadata(person.Name, newMetadataKeyValuePairs);
						
						string metadataType = string.Empty;
						Type personType = null;
						if(person.MemberType == MemberTypes.Field)
						{
							// type holds Type.Name without a namespace (a List<int> field gives
							// List`1). classType keeps the full Type, which the builder lookup
							// uses.
							personType = (person as FieldInfo).FieldType;
							metadataType = personType.Name;
							newMetadata.classType = personType;
						}
						else
						{
							personType = (person as PropertyInfo).PropertyType;
							metadataType = personType.Name;
							newMetadata.classType = personType;
						}
						
						newMetadata.type = metadataType;
						
						if(string.IsNullOrEmpty(newMetadata.type))
						{
							metadataListToSort.Add(newMetadata);
							if(!metadataDictionaryByName.ContainsKey(person.Name))
							{
								metadataDictionaryByName.Add(person.Name, newMetadata);
							}
							else
							{
								metadataDictionaryByName[person.Name] = newMetadata;
							}
						}
						
						// Starts true and is cleared only when this entry's parent can't be found.
						// Such members go back to parseMetadata for the second pass.
						bool bDone = true;
						insertMetadataInChildStructure(newMetadata, ref bDone, ref rootChildStructure, childStructuresInsertedByName, metadataListToSort);
						
						if(!bDone)
						{
							notDoneParsing.Add(person);
						}
					}
				}
			}
			return notDoneParsing;
		}

		/// <summary>
		/// Registers a node under the member name, which throws if that name is already registered,
		/// then attaches it under the root or its parent. Returns the node, or returns null and
		/// sets bFound to false when the parent is nowhere to be found.
		/// </summary>
		private static TempAssetMetadataChildStructure insertMetadataInChildStructure(AssetMetadata metadata, ref bool bFound, ref TempAssetMetadataChildStructure rootChildStructure, Dictionary<string, TempAssetMetadataChildStructure> childStructuresInsertedByName, BetterList<AssetMetadata> metadataListToSort)
		{
			TempAssetMetadataChildStructure childStructure = new TempAssetMetadataChildStructure(metadata);
			childStructuresInsertedByName.Add(metadata.name, childStructure);
			
			string parentName = string.Empty;
			if(metadata.keyValuePairs.ContainsKey(AssetMetadataKeys.PARENT))
			{
				parentName = metadata.keyValuePairs[AssetMetadataKeys.PARENT];
			}
			
			// A missing or empty parent key puts the entry at the top level.
			if(string.IsNullOrEmpty(parentName))
			{
				rootChildStructure.children.Add(childStructure);
			}
			else
			{
				TempAssetMetadataChildStructure parent = null;
				if(childStructuresInsertedByName.ContainsKey(parentName))
				{
					parent = childStructuresInsertedByName[parentName];
				}
				
				// A parent that hasn't been placed yet is looked up in metadataListToSort, removed
				// from it and inserted first by recursion, so the child can hang under it.
				if(parent == null)
				{
					AssetMetadata parentMetadata = null;
					for (int i = 0; i < metadataListToSort.size; i++) 
					{
						if (string.Equals(metadataListToSort[i].name, parentName))
						{
							parentMetadata = metadataListToSort[i];
							metadataListToSort.RemoveAt(i);
							break;
						}
					}
					
					if(parentMetadata == null)
					{
						bFound = false;
						// Removing the registration lets the same member name be added again in
						// the retry pass.
						childStructuresInsertedByName.Remove(metadata.name);
						return null;
					}

					else
					{
						bool bDone = false;
						parent = insertMetadataInChildStructure(parentMetadata, ref bDone, ref rootChildStructure, childStructuresInsertedByName, metadataListToSort);
						if(parent != null)
						{
							parent.children.Add(childStructure);
						}
					}
				}
				else
				{
					parent.children.Add(childStructure);
				}
			}

			return childStructure;
		}
    }
    
	/// <summary>
	/// A lookup matches only when an Asset attribute property has exactly this name, case included,
	/// because property names become the keys.
	/// </summary>
	public class AssetMetadataKeys
	{
		public const string METADATA_TAG = "Asset";
		public const string LIBRARY = "library";
		public const string NAME = "name";
		public const string PACK = "pack";
		public const string MANUAL = "manual";
		public const string REFERENCE = "reference";
		public const string PARENT = "parent";
		public const string OPTIONAL = "optional";
	}

	/// <summary>
	/// Node of the temporary tree that parseMetadata builds; the root node holds null metadata and
	/// only groups the top-level entries.
	/// </summary>
	public class TempAssetMetadataChildStructure
	{
		internal AssetMetadata assetMetdata;
		internal BetterList<TempAssetMetadataChildStructure> children;
		public TempAssetMetadataChildStructure(AssetMetadata assetMetdata)
		{
			this.assetMetdata = assetMetdata;
			children = new BetterList<TempAssetMetadataChildStructure>();
		}
		
		internal void destroy()
		{
			assetMetdata = null;
			foreach(var child in children)
			{
				children.Remove(child);
			}
			children = null;
		}
		
		/// <summary>
		/// Returns a new list each time. Example: a root with children B (which has child A) and C
		/// gives B, A, C.
		/// </summary>
		internal BetterList<AssetMetadata> getOrderedMetadata()
		{
			BetterList<AssetMetadata> orderedMetadata = new BetterList<AssetMetadata>();
			if(assetMetdata != null)
			{
				orderedMetadata.Add(assetMetdata);
			}
			foreach(var child in children)
			{
				BetterList<AssetMetadata> orderedChildren = child.getOrderedMetadata();
				foreach(var metadata in orderedChildren)
				{
					orderedMetadata.Add(metadata);
				}
			}
			return orderedMetadata;
		}
	}
}
