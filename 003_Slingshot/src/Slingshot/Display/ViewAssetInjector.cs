/*
 * Finishes asset injection for a view by binding the element hierarchy under each child member
 * named in the metadata, then running the base setup. Only entries with a library, reference or
 * manual key are considered. Each member is read by reflection, as a property or a field. A View
 * member is bound with itself as the root, while a display-element member is bound under the view
 * being injected.
 */
using System;
using Slingshot.Assets;
using Torlador.Assets;
using System.Reflection;
using Slingshot.Core;

namespace Slingshot.Display
{
	public class ViewAssetInjector : AssetInjector
	{
		View _view;
		IViewComponentBuilderDirector _viewComponentBuilderDirector;

		public ViewAssetInjector(View target, IAssetManager assetManager, AssetTargetRegistry targetRegistry, IViewComponentBuilderDirector viewComponentBuilderDirector) : base(target, assetManager, targetRegistry)
		{
			_view = target;
			_viewComponentBuilderDirector = viewComponentBuilderDirector;
		}

		protected override void finishComponentSetup ()
		{
			View childView = null;
			IAssetMetadata metadatum;
			bool containsChild;
			Type childType = null;
			object child = null;
			IDisplayElement childElement = null;
			for(int i = 0; i < metadata.size; i++) 
			{
				metadatum = metadata[i];
				containsChild = metadatum.hasKey("library") || metadatum.hasKey("reference") || metadatum.hasKey("manual");
				if(containsChild)
				{
					// The first member with the metadata's name decides whether a property or a
					// field lookup follows.
					MemberInfo info = target.GetType().GetMember(metadatum.name)[0];
					if (info.MemberType == MemberTypes.Property)
					{
						PropertyInfo javaScriptObjectReferenceProperty = target.GetType().GetProperty(metadatum.name);
						child = javaScriptObjectReferenceProperty.GetValue(target, null);
						childType = javaScriptObjectReferenceProperty.PropertyType;
					}
					else
					{
						FieldInfo javaScriptObjectReferenceField = target.GetType().GetField(metadatum.name);
						child = javaScriptObjectReferenceField.GetValue(target);
						childType = javaScriptObjectReferenceField.FieldType;
					}

					if (child != null)
					{
						// A View member binds its own element under itself; a bare display element
						// binds under the view being injected.
						if (ObjectUtils.IsSameOrSubclassOrAssignableFrom(typeof(View), childType))
						{
							childView = (child as View);
							childElement = (childView as View).element;
						}
						else if (ObjectUtils.IsSameOrSubclassOrAssignableFrom(typeof(IDisplayElement), childType))
						{
							childView = _view;
							childElement = (IDisplayElement)child;
						}

						if (childElement != null && childView != null)
						{
							//update instance param groups correctly
							_viewComponentBuilderDirector.bindElementChildren(childElement, childView);
						}

					}
				}
			}

			// The base setup runs only after every child has been bound.
			base.finishComponentSetup ();
		}
	}
}
