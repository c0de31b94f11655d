/*
 * Builds a View for an asset metadata entry and attaches it to a parent. It reports success once
 * the view has initialized. For manual setup, the view is read from the target's property, while
 * finished display-object builds and elements found in the parent both go through
 * buildViewForMetadata. There the view is built, parented to the metadata's "parent" member or to
 * the target view unless MANUAL_ADD_CHILD is set, and returned. Subclasses override buildView to
 * build specific view types.
 */
using System;
using System.Reflection;
using Lanmefen.Logging;
using Slingshot.Assets;
using Slingshot.Core;

namespace Slingshot.Display{
	public class ViewInstanceBuilder : DisplayElementInstanceBuilder
	{
        public ViewInstanceBuilder(object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata, displayObjectBuilderFactory, displayDescriptionRepository) {
		}


        protected override void elementManuallySetUp()
        {

            // Manual setup expects the view to already sit on the target's property of the
            // metadata name; only the success report waits for initialization.
            View view = (View)_target.GetType().GetProperty(_metadata.name).GetValue(_target, null);
            view.callWhenInitialized(setInstanceAndDispatchSuccess, view);
        }

		protected override void onDisplayObjectBuilderComplete (IDisplayObjectBuilder builder)
		{
			View view = buildViewForMetadata(builder.displayElement);

			// A failed build is logged in buildViewForMetadata and sends no success here.
			if (view != null)
				view.callWhenInitialized(setInstanceAndDispatchSuccess, view);
		}

		protected View buildViewForMetadata(IDisplayElement displayElement)
		{
			Type viewClass = (_metadata as AssetMetadata).classType;
			View view = buildView(displayElement, viewClass);

			if (view == null)
				Logger.LogError(LogGroups.Display, "Failed to construct a View for: " + displayElement.ToString() + " viewClass: " + viewClass);

			// Views are parented unless the metadata carries MANUAL_ADD_CHILD.
			if (!_metadata.hasKey(DisplayMetadataKeys.MANUAL_ADD_CHILD))
			{
				addViewToParent(view);
			}

			return view;
		}

        protected override void onDisplayElementFoundInParent (IDisplayElement displayElement)
		{
            if (displayElement != null) {
                View view = buildViewForMetadata(displayElement as DisplayElement);
			    view.callWhenInitialized(setInstanceAndDispatchSuccess, view);
            } else {
                // A null element is accepted only for optional metadata, which succeeds with a
                // null instance; otherwise the case is logged and no success is sent.
                if (_metadata.hasKey("optional")) {
                    setInstanceAndDispatchSuccess(null);
                } else {
                    Logger.LogError(LogGroups.Gameplay, "null display element passed for: {0}", _metadata.getValueForKey("name"));
                }
            }   			
		}

		public virtual View buildView(IDisplayElement displayElement, Type viewClass)
		{
			View view = DisplayElementUtils.createViewFromElement(viewClass, displayElement) as View;
			// A nested view signals readiness to the target, taken as a View.
			if (typeof(INestedView).IsAssignableFrom(view.GetType()))
			{
				View _targetView = _target as View;
				view.addListenerToSignalReady(_targetView);
			}
			// The flag and any asset reference are applied before setup runs.
			view.hasBuiltUsingGameObjectOnce = true;

			if(_metadata != null)
			{
				IAssetReference metaRef = _metadata.getAssetReference(_target);
				if(metaRef != null)
				    view.addAssetReference(metaRef);
			}

		    view.setup (displayElement.name);

			return view;
		}

		protected void addViewToParent(View child)
		{
			// A named parent member on the target receives the child; without one, a View target
			// adopts it directly.
			string parentKey = _metadata.getValueForKey("parent");
			if (!String.IsNullOrEmpty(parentKey))
			{
				// The first member with the parent key's name decides whether a property or a
				// field lookup follows.
				MemberInfo info = _target.GetType().GetMember(parentKey)[0];
				object targetParent = null;
				Type parentType = null;
				if (info.MemberType == MemberTypes.Property)
				{
					PropertyInfo javaScriptObjectReferenceProperty = _target.GetType().GetProperty(parentKey);
					targetParent = javaScriptObjectReferenceProperty.GetValue(_target, null);
					parentType = javaScriptObjectReferenceProperty.PropertyType;
				}
				else
				{
					FieldInfo javaScriptObjectReferenceField = _target.GetType().GetField(parentKey);
					targetParent = javaScriptObjectReferenceField.GetValue(_target);
					parentType = javaScriptObjectReferenceField.FieldType;
				}
				
				if (targetParent != null)
				{
					
					// Display-element parents receive only the child's element and View parents
					// the whole view; any other parent type leaves the child unattached.
					if (ObjectUtils.IsSameOrSubclassOrAssignableFrom(typeof(IDisplayElement), parentType))
					{
						((IDisplayElement)targetParent).addChildElement(child.element);
					}//Package custom views
					else if (ObjectUtils.IsSameOrSubclassOrAssignableFrom(typeof(View), parentType))
					{
						((View)targetParent).addChildView(child, -1, false);
					}
				}
			}		
			else if (_target is View)
			{
				(_target as View).addChildView(child, -1, true);
			}
		}

		protected override Type getElementClass()
		{
			// Builders of this type look for display elements.
			return typeof(IDisplayElement);
		}
	}
}
