/*
 * Base command for screen setup. Subclasses call its helpers to set the home screen, map screen
 * transitions and register display targets, and each helper forwards to the injected services.
 */
using System;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class InitScreensCommandBase : strange.extensions.command.impl.EventCommand
    {
        [Inject] 
        public IScreenNavigationContext screenNavigationContext { get; set;}

        [Inject] 
        public Slingshot.Assets.IAssetTargetRegistry assetTargetRegistry { get; set;}

        [Inject] 
        public IDisplayDescriptionRepository displayDescriptionRepository { get; set;}

        [Inject] 
        public IDisplayObjectBuilderFactory displayObjectBuilderFactory { get; set;}

        [Inject] 
        public IViewComponentBuilderDirector viewComponentBuilder { get; set;}

        protected void setHome(string home)
        {
            screenNavigationContext.setHome(home);
        }

        /// <summary>
        /// Forwards the origin, direction and destination keys unchanged to the navigation context.
        /// </summary>
        protected void mapOriginScreenToDestinationScreen(string originScreenKey, string directionKey, string destinationKey)
        {
            screenNavigationContext.mapOriginScreenToDestinationScreen(originScreenKey, directionKey, destinationKey);
        }

        /// <summary>
        /// With a builder class, the target is registered together with the builder factory and the
        /// description repository, and each component key is mapped to targetClass. For example,
        /// two keys give one registration and two mappings. Without a builder, only registerTarget
        /// is called and componentKeys is ignored.
        /// </summary>
        protected void registerDisplayTarget(Type targetClass, Type builderClass = null, string[] componentKeys = null)
        {
            if (builderClass != null)
            {
                assetTargetRegistry.registerTargetWithBuilder(targetClass,
                                                              builderClass,
                                                              displayObjectBuilderFactory,
                                                              displayDescriptionRepository);

                if (componentKeys != null)
                {
                    for (int i = 0; i < componentKeys.Length; ++i)
                    {
                        viewComponentBuilder.mapKeyToClass(componentKeys[i], targetClass);
                    }
                }

            }
            else
            {
                assetTargetRegistry.registerTarget(targetClass);
            }   
        }
    }
}
