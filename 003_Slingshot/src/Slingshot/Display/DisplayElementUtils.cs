/*
 * Creates views and the Unity GameObjects that carry their display elements. New GameObjects are
 * cloned from per-type templates, which are built on first use and cached in templateMap. Each
 * template has a RectTransform, the element component and that component's required components.
 * The view helpers bind a new View to the element component on a given or freshly made GameObject.
 * They can also register the view with a parent view that counts pending custom views.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.LayoutData;
using Slingshot.Core;
using Slingshot;
using Lanmefen;
using Slingshot.Audio;
using Lanmefen.Logging;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Display
{
	public class DisplayElementUtils
	{
		/// <summary>
		/// Maps an element component type to its template object; every later object of that type
		/// is a clone of it.
		/// </summary>
		public static  Dictionary<Type, GameObject> templateMap = new Dictionary<Type, GameObject>();
		
		public static T createView<T>(string name = "emptyView", GameObject parent = null, Type elementType = null, View parentViewToBeNotified = null) where T : View, new()
		{
			if ( elementType == null )
			{
				elementType = typeof(DisplayElement);
			}

			if ( parent == null )
			{
				parent = createEmptyGameObject(name,elementType);
			}

			T view = new T();
			// The element component is looked up by elementType, so that component must be present
			// on a supplied parent.
			view.assignElement(parent.GetComponent(elementType) as DisplayElement);

			if( parentViewToBeNotified != null )
			{
				// The pending count goes up before the listener is added, so the parent counts
				// this view as outstanding until it signals ready.
				parentViewToBeNotified.numCustomViewsPending++;
				view.addListenerToSignalReady(parentViewToBeNotified);
			}

			return view;
		}

		public static  object createView(Type viewType, string name = "emptyView", GameObject parent = null, Type elementType = null, View parentViewToBeNotified = null)
		{
			if ( elementType == null )
			{
				elementType = typeof(DisplayElement);
			}

			if ( parent == null )
			{
				parent = createEmptyGameObject(name,elementType);
			}

			View view = Activator.CreateInstance(viewType) as View;
			view.assignElement(parent.GetComponent(elementType) as DisplayElement);

			if( parentViewToBeNotified != null )
			{
				parentViewToBeNotified.numCustomViewsPending++;
				view.addListenerToSignalReady(parentViewToBeNotified);
			}

			return view;
		}

		public static  T createViewFromElement<T>(IDisplayElement element, View parentViewToBeNotified = null) where T : View, new()
		{
			T view = new T();
			view.assignElement(element as DisplayElement);

			if( parentViewToBeNotified != null )
			{
				parentViewToBeNotified.numCustomViewsPending++;
				view.addListenerToSignalReady(parentViewToBeNotified);
			}

			return view;
		}

		public static  object createViewFromElement(Type viewType, IDisplayElement element)
		{
			View view = Activator.CreateInstance(viewType) as View;
			// This overload never notifies a parent view.
			view.assignElement(element);

			return view;
		}

		public static  FTUEDialogView createFTUEDialogView(string name = "FTUE_emptyFTUEView", int index = 0, bool nextButtonRequired = true, GameObject parent = null,Type elementType = null, bool isTargetInDialog = false, UIDialogView dialogContainingTarget = null)
		{
			FTUEDialogView view = createView<FTUEDialogView>(name, parent, elementType);
			view.setup(name, index, nextButtonRequired, false, isTargetInDialog, dialogContainingTarget);
			return view;
		}
		
		public static  GameObject createGameObject(string name)
		{
			// Off the main thread the error is logged, but the GameObject is still created.
			if( ! Lanmefen.Util.Updater.IsMainThread )
			{
				Logger.LogError(LogGroups.Display,"createEmptyGameObject not being called on main thread!");
			}
			return new GameObject(name);
		}

		public static  GameObject createEmptyGameObject(string name = "emptyObject", Type elementType = null, GameObject existingGameObject = null)
		{
			if ( elementType == null )
			{
				elementType = typeof(DisplayElement);				
			}

			// A supplied existing object is returned unchanged; name and elementType apply only to
			// a newly made one.
			if( null == existingGameObject )
			{
				existingGameObject = instantiateFromTemplate(elementType);

				if( existingGameObject != null)
				{
					existingGameObject.name = name;
				}
			}

			return existingGameObject;
		}

		private static GameObject instantiateFromTemplate( Type elementType )
		{
			GameObject template = null;

			if( DisplayElementUtils.templateMap.ContainsKey(elementType) )
			{
				template = DisplayElementUtils.templateMap[elementType];
			}

			if( template == null )
			{
				template = createTemplate(elementType);
			}
						
			// Returns a clone, so the cached template itself is never handed out.
			return GameObject.Instantiate(template) as GameObject;
		}

		private static GameObject createTemplate( Type elementType )
		{
			string name = elementType.Name+"_Template";
			Type[] components = {typeof(RectTransform),elementType};

			GameObject template = new GameObject(name, components);
			// GetComponent<DisplayElement> requires elementType to be DisplayElement or derived
			// from it.
			template.GetComponent<DisplayElement>().addRequiredComponents();

			template.GetComponent<RectTransform>().sizeDelta = ScreenManager.size;


			// Exact type check: only AnimatedDisplayElement itself gets the image holder child,
			// not its subclasses.
			if( elementType == typeof(AnimatedDisplayElement) )
			{
				addImageHolder(template);
			}

			template.layer = LayerMask.NameToLayer("UI");
			// Caching here makes later calls for the same type clone this object instead of
			// building a new one.
			templateMap[elementType] = template;
			return template;
		}

		static private void addImageHolder(GameObject gameObject) 
		{
			// The Image component brings a RectTransform with it, which is then sized to the
			// screen and parented under the element.
			GameObject imageHolder = new GameObject("image_holder", typeof(UnityEngine.UI.Image));
			imageHolder.GetComponent<RectTransform>().sizeDelta = ScreenManager.size;
			imageHolder.transform.SetParent(gameObject.transform);
			imageHolder.layer = LayerMask.NameToLayer("UI"); 
		}

	}
}
