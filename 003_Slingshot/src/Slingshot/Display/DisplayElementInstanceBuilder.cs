/*
 * Resolves one display-element instance for a target object after the base build step has run. The
 * metadata picks one of three routes: report a property the target already has, find the element
 * by name inside a parent member named in metadata, or build a new display object from an asset
 * reference. Each route ends in setInstanceAndDispatchSuccess, either at once or from the
 * display-object builder's completion callback. When building, the View's
 * hasBuiltUsingGameObjectOnce flag decides where the object goes. The first build reuses the
 * View's own GameObject, and later builds use a fresh child GameObject.
 */
using System;
using System.Reflection;
using Slingshot.Assets;
using Torlador.Assets;
using Slingshot.Core;
using Lanmefen.Logging;
using Lanmefen.Util;
using UnityEngine;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Display
{
	public class DisplayElementInstanceBuilder : InstanceBuilderBase
	{

		protected IDisplayObjectBuilderFactory	_displayObjectBuilderFactory;
		protected IDisplayDescriptionRepository	_displayDescriptionRepository;



		public DisplayElementInstanceBuilder (object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata)
		{
			_displayObjectBuilderFactory = displayObjectBuilderFactory;
			_displayDescriptionRepository = displayDescriptionRepository;
		}


		public override void build ()
		{
			base.build ();
			createDisplayElement ();
		}

		protected void createDisplayElement ()
		{
			// The manual route is taken when the metadata has a "manual" key. It is also taken
			// when the target has a property with the metadata name and the target is a
			// DisplayElement that was not auto-created. Otherwise a "parent" key selects lookup
			// inside a parent, and anything else builds a new display object.
			if (_metadata.hasKey ("manual") || (_target.GetType ().GetProperty (metadata.name) != null && (_target as DisplayElement) != null && !(_target as DisplayElement).wasAutoCreated))
			{
				elementManuallySetUp ();
			}
			else if (_metadata.hasKey ("parent"))
			{
				findDisplayElementInParent ();
			}
			else
			{
				createDisplayObject ();
			}
		}

		protected virtual void elementManuallySetUp ()
		{
			// Passes the PropertyInfo found by the metadata name to setInstanceAndDispatchSuccess,
			// not the property's value.
			setInstanceAndDispatchSuccess (_target.GetType ().GetProperty (_metadata.name));
		}

		protected void findDisplayElementInParent ()
		{
			var parentDisplayElement = getParentDisplayElementFromMetadata ();
			var parentName = _metadata.getValueForKey ("name");
			// Looks inside the parent for a child named by the metadata "name" value, passing true
			// to getChildElementByName.
			var child = parentDisplayElement.getChildElementByName (parentName, true);
			onDisplayElementFoundInParent (child);
		}

		/// <summary>
		/// Virtual, so subclasses can handle the found element before or instead of reporting
		/// success.
		/// </summary>
		protected virtual void onDisplayElementFoundInParent (IDisplayElement displayElement)
		{
			setInstanceAndDispatchSuccess (displayElement);
		}

		protected void createDisplayObject ()
		{
			// Get the asset.
			var assetReference = _metadata.getAssetReference(_target);

			try
			{
				// Get the Display Element builder by looking at the type of the asset.
				var builder = DisplayObjectBuilderUtils.createBuilderForAssetReference (assetReference, _displayDescriptionRepository, _displayObjectBuilderFactory, _metadata);

				if (builder != null)
				{
					// Both callbacks are attached before build is called, so they are in place
					// even if the builder finishes during build.
					builder.onCompleted = onDisplayObjectBuilderComplete;
					builder.onFailed = onDisplayObjectBuilderFailed;
					GameObject gameObject = null;
                    View view = _target as View;
                    #region Add Elementes to existing Views (via builder) which has also been added by the builder too
                    // On the View's first build, its own GameObject is reused and the flag is set.
                    // Each later build creates an empty GameObject of the builder's element type,
                    // parents it under the View's GameObject and registers it as a sibling child
                    // element.
                    if (view.hasBuiltUsingGameObjectOnce)
                    {
                        //this should only be when building once the view (if you build two times, one from the builder and other one from the views, it will not be created twice.

                        gameObject = DisplayElementUtils.createEmptyGameObject("multiple builds", builder.displayElementType, null);
                        // Passing false to SetParent keeps the new object's local transform
                        // instead of preserving its world position.
                        gameObject.transform.SetParent(view.element.gameObject.transform, false);
                        view.addSiblingChildElement(gameObject);
                    }
                    else
                    {
                        view.hasBuiltUsingGameObjectOnce = true;
                        gameObject = view.element.gameObject;
                    }
                    #endregion
					builder.build(gameObject);
				}
                else if (_metadata.hasKey("optional"))
                {
                    // With no builder, an "optional" key turns the missing asset into success with
                    // a null instance. Without that key only an error is logged and no success is
                    // dispatched.
                    setInstanceAndDispatchSuccess(null);
                }
				else
				{
					Logger.LogError (LogGroups.Display, "The asset being created does not exist in the xml. For pack: " + assetReference.pack + " name: " + assetReference.name);
				}
			}
			catch (Exception e)
			{
				// The exception is logged with its stack trace and then rethrown to the caller.
				Logger.LogError (LogGroups.Gameplay, "Exception: " + e.Message + " stack: " + e.StackTrace);
				throw e;
			}
		}

		/// <summary>
		/// Reports the builder's finished displayElement as the instance. It is virtual so
		/// subclasses can change the result.
		/// </summary>
		protected virtual void onDisplayObjectBuilderComplete (IDisplayObjectBuilder builder)
		{
			setInstanceAndDispatchSuccess (builder.displayElement);
		}

		private void onDisplayObjectBuilderFailed (IDisplayObjectBuilder builder, string reason)
		{
			// Failures are only logged, so no success is dispatched for this instance.
			Logger.LogError (LogGroups.Display, reason);
		}


		protected virtual Type getElementClass ()
		{
			return _metadata.getClassForType (_metadata.name);
		}

		/// <summary>
		/// Reads the member named by the "parent" metadata value from the target by reflection. If
		/// its declared type is an IDisplayElement it is returned directly. If the declared type is
		/// a View, that View's element is returned instead. Any other type gives null.
		/// </summary>
		protected IDisplayElement getParentDisplayElementFromMetadata ()
		{
			IDisplayElement parentDisplayElement = null;

			var parentPropertyID = _metadata.getValidatedValueForKey ("parent");

			object currentDisplayElement = null;
			Type currentDisplayElementType = null;

			// Only the first member with this name decides whether it is read as a property or as
			// a field.
			MemberInfo[] memberInfo = _target.GetType().GetMember(parentPropertyID);

			if (memberInfo[0].MemberType == MemberTypes.Property)
			{
				var property = _target.GetType ().GetProperty (parentPropertyID);

				currentDisplayElement = property.GetValue (_target, null);
				currentDisplayElementType = property.PropertyType;
			}
			else
			{
				var field = _target.GetType ().GetField (parentPropertyID);
				currentDisplayElement = field.GetValue (_target);
				currentDisplayElementType = field.FieldType;
			}

			// The declared type of the member picks the branch, not the runtime type of its value.
			if (Slingshot.Core.ObjectUtils.IsSameOrSubclassOrAssignableFrom (typeof(IDisplayElement), currentDisplayElementType))
			{
				if (Slingshot.Core.ObjectUtils.IsSameOrSubclassOrAssignableFrom (typeof(IDisplayElement), currentDisplayElementType))
					parentDisplayElement = (IDisplayElement)currentDisplayElement;
			}
			else if (Slingshot.Core.ObjectUtils.IsSameOrSubclassOrAssignableFrom (typeof(View), currentDisplayElementType))
			{
				if (currentDisplayElement == null || currentDisplayElement.GetType () == null)
				{
					Logger.LogError (LogGroups.Display, "Error getting parent for " + parentPropertyID);
				}

				// For a View, the declared type of the runtime object's "element" property is
				// checked before View.element is read.
				var propInfo = currentDisplayElement.GetType ().GetProperty ("element");

				currentDisplayElementType = propInfo.PropertyType;
				if (Slingshot.Core.ObjectUtils.IsSameOrSubclassOrAssignableFrom (typeof(IDisplayElement), currentDisplayElementType))
				{
					parentDisplayElement = ((View)currentDisplayElement).element;
				}
				else
				{
					Logger.LogError (LogGroups.Display, ((View)currentDisplayElement).element.name + "  is not an IDisplayElement");
				}
			}



			return parentDisplayElement;
		}
	}
}
