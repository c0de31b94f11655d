/*
 * Maps parameter-type keys to view classes and walks a display element's description tree,
 * building views for the children that call for them. Child elements without an instance
 * description get the container's child description. A child whose class parameter group names a
 * mapped class gets a view from a builder that the asset target registry supplies. The walk then
 * recurses with that view, or with the inherited parent view, as the parent.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;

namespace Slingshot.Display
{
	public class ViewComponentBuilderDirector : IViewComponentBuilderDirector
	{
		IAssetTargetRegistry _assetTargetRegistry;
		/// <summary>
		/// Maps parameter-type keys to view classes and is filled by mapKeyToClass, where a later
		/// mapping for a key replaces the earlier one.
		/// </summary>
		Dictionary<string, Type> _classMap;
		Dictionary<Type, Type> _componentBuilderMap;
	
		public ViewComponentBuilderDirector (IAssetTargetRegistry assetTargetRegistry)
		{
			_assetTargetRegistry = assetTargetRegistry;
			_classMap = new Dictionary<string, Type>();
			_componentBuilderMap = new Dictionary<Type, Type>();
		}
		#region IViewClassMapping implementation

		public void mapKeyToClass (string key, Type theClass)
		{
			if(_classMap.ContainsKey(key))
			{
				_classMap[key] = theClass;	
			}
			else
			{
				_classMap.Add(key, theClass);
			}
		}
		
		public Type getClassByKey (string key)
		{
			if(_classMap.ContainsKey(key))
			{
				return _classMap[key];
			}
			// Unmapped keys return null.
			return null;
		}
		
		public bool hasClassForKey (string key)
		{
			return _classMap.ContainsKey(key);
		}

		#endregion

		public void bindElementChildren (IDisplayElement element, View rootView)
		{
			// The given view serves as both the starting parent and the root.
			doBindElementChildren (element, rootView, rootView);
		}

		#region other methods

		protected void doBindElementChildren(IDisplayElement element, View parentView, View rootView)
		{
			if(parentView == null)
			{
				return;
			}

			// Only container descriptions list children, so a leaf element ends the recursion.
			if (element.description is IDisplayElementContainerDescription)
			{
				IDisplayElement currentElement = element;
				IDisplayElementContainerDescription children = element.description as IDisplayElementContainerDescription;
				
				if (children != null)
				{
					IDisplayElementContainerChildDescription[] sourceChildren = children.children;
					
					if (sourceChildren != null)
					{
						foreach(IDisplayElementContainerChildDescription childDesc in sourceChildren)
						{
							// A name containing a dash is looked up by its reference instead; for
							// example, the name "btn-1" with the reference "btn" finds the child
							// "btn".
							string childElementName = childDesc.name.Contains("-") ? childDesc.reference : childDesc.name;
							IDisplayElement childElement = currentElement.getChildElementByName(childElementName);
							if (childElement != null) 
							{
								// An existing instance description is kept, and only a missing one
								// is filled from the container's child description.
								if(childElement.instanceDescription == null)
								{
									childElement.setInstanceDescription(childDesc);
								}


								View childView = childElement.view;
								View currentRootView;

								if (childView == null)
								{
									currentRootView = rootView;
									// if no View Class is specified then this is just an element child
									//update instance param group so that it's up to date
									//if the property did not match any key, it will return null
									IInstanceParamsGroup gp = childDesc.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
					
									// Children without a class parameter group stay plain elements
									// and inherit the parent view.
									if (gp != null)
									{
										//lookup
										Type childViewClass = gp != null ? getClassByKey(gp.paramsType) : typeof(View);
										childView = buildView(childViewClass, childElement);
									}
								}
								else
								{
									// A child that already has a view becomes the root for its own
									// subtree.
									currentRootView = childView as View;
								}

								//if we don't have a view then just set it as the parent and parse it
								if(childView == null || childView == parentView)
								{
									childView = parentView;
								}

								// Recursion continues into every child found, with either its own
								// view or the inherited parent as the parent.
								doBindElementChildren(childElement, childView, currentRootView);
							}
						}
					}					
				}
			}
		}

		View buildView(Type viewClass, IDisplayElement element)
		{
			Type builderClass = _assetTargetRegistry.getBuilderByTargetClass(viewClass, true);
			object[] builderDependencies = _assetTargetRegistry.getBuilderDependenciesByTargetClass(viewClass);
			// Two leading null slots fill the builders' target and asset-metadata constructor
			// parameters ahead of the registered dependencies; with two dependencies the arguments
			// are [null, null, d1, d2].
			object[] builderInjectedValues = new object[2];
			object[] builderArguments = new object[builderInjectedValues.Length + builderDependencies.Length];
			builderInjectedValues.CopyTo(builderArguments, 0);
			builderDependencies.CopyTo(builderArguments, builderInjectedValues.Length);
			ViewInstanceBuilder builder = builderClass != null ? ObjectUtils.createInstance(builderClass, builderArguments) as ViewInstanceBuilder : null;
			if(builder == null)
			{
				// Thrown when no builder class is registered or the created instance isn't a
				// ViewInstanceBuilder.
				throw new Exception("No  ViewInstanceBuilder  could be generated for " + viewClass);
			}
			return builder.buildView(element, viewClass);
		}
		#endregion
	}
}
