/*
 * Maps description type strings to builder classes plus fixed extra constructor arguments, and
 * creates builders by reflection. The constructor registers the container, textField, particle,
 * image and flipbook types. createBuilderForDescription rejects unregistered types and picks the
 * instance name. createBuilder then puts the description and name ahead of the registered
 * arguments and instantiates the class. The container builder is given the factory itself, so it
 * can build children through the same map.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using strange.extensions.context.api;

namespace Slingshot.Display
{
	public class DisplayObjectBuilderFactory : IDisplayObjectBuilderFactory
	{
		/// <summary>
		/// Holds the builder class for each type. _builderDependencies holds, under the same key,
		/// the arguments appended after the description and name.
		/// </summary>
		private Dictionary<string, Type> _builders;
		private Dictionary<string, Object[]> _builderDependencies;
		private uint _nonameUID;

		public DisplayObjectBuilderFactory(AssetManager assetManager, IDisplayDescriptionRepository descriptionRepository, IParticleDescriptionRepository particleRepository)
		{
			_builders = new Dictionary<string, Type>();
			_builderDependencies = new Dictionary<string, Object[]>();

			addContainerBuilder("container", descriptionRepository);

			addBuilderForDescriptionType("textField", typeof(TextFieldBuilder), descriptionRepository);
			addBuilderForDescriptionType("particle", typeof(ParticleBuilder), assetManager);
			addBuilderForDescriptionType("image", typeof(ImageBuilder), assetManager);
			addBuilderForDescriptionType("flipbook", typeof(FlipbookBuilder), descriptionRepository, assetManager);
		}

		/// <summary>
		/// Registering a type again replaces both its class and its dependencies.
		/// </summary>
		protected void addBuilderForDescriptionType(string type, Type builderClass, params System.Object[] dependencies)
		{
			_builders[type] = builderClass;
			_builderDependencies[type] = dependencies;
		}

		protected void addContainerBuilder(string type, IDisplayDescriptionRepository descriptionRepository)
		{
			addBuilderForDescriptionType(type, typeof(DisplayObjectContainerBuilder), this, descriptionRepository);
		}

		public IDisplayObjectBuilder createBuilderForDescription(IDisplayElementDescription description, string instanceName = null)
		{
			if (description == null)
			{
				return null;
			}
			else
			{
				string type = description.type;
				IDisplayObjectBuilder builder = null;
				// An unknown type, or a type registered with a null class, throws instead of
				// returning null. Only a null description yields null.
				if (_builders.ContainsKey(type) && _builders[type] != null)
				{
					// An explicit instance name takes precedence; otherwise the description's own
					// name is used.
					instanceName = (instanceName != null) ? instanceName : description.name;
					builder = createBuilder(description, instanceName);
				}
				else
				{
					throw new Exception("Unsupported display object type " + type);
				}
				return builder;
			}
		}

		private DisplayObjectBuilderBase createBuilder(IDisplayElementDescription description, string instanceName)
		{
			Type builderClass = _builders[description.type];
			// Arguments are ordered as description, instanceName, then the registered
			// dependencies. For "flipbook" that is (description, name, descriptionRepository,
			// assetManager), so builder constructors must accept parameters in that order.
			object[] myDependencies = new object[2] {
				description,
				instanceName
			};
			object[] superDependencies = new object[myDependencies.Length + _builderDependencies[description.type].Length];

			myDependencies.CopyTo(superDependencies, 0);
			_builderDependencies[description.type].CopyTo(superDependencies, myDependencies.Length);
			// The `as` cast yields null if the created object is not a DisplayObjectBuilderBase.
			DisplayObjectBuilderBase disp = ObjectUtils.createInstance(builderClass, superDependencies) as DisplayObjectBuilderBase;
			myDependencies = null;
			superDependencies = null;

			return disp;
		}
	}
}
