/*
 * Fetches the "nav" config and turns it into screen navigation. Each template key entry becomes a
 * ScreenFactory mapped under its key, and each connection links an origin screen to a destination
 * in a direction. Class names in the templates are resolved through the ClassMap filled by
 * commands such as InitCascadeScreensCommand. Resolved content and UI types are registered as
 * asset targets. COMPLETE is dispatched after all templates and connections are processed.
 */
using System;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Core;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
    public class LoadNavigationConfigCommand : InitScreensCommandBase
    {
        public const string START = "LoadNavigationConfigCommand_START";
        public const string COMPLETE = "LoadNavigationConfigCommand_COMPLETE";

		/// <summary>
		/// Config key; this request passes false where InitCascadeConfigCommand passes true.
		/// </summary>
		private const string NAV_CONFIG = "nav";

        private ConfigService _configService;
        public ClassMap _classMap;

        public LoadNavigationConfigCommand(ConfigService configService, ClassMap classMap)
        {
            _configService = configService;
            _classMap = classMap;
        }

        public override void Execute()
        {
            _configService.getConfig(NAV_CONFIG, typeof(NavigationContextConfig), new EventCallback(onConfigSuccess), null, false);
        }

        private void onConfigSuccess (IEvent event_)
        {
            ConfigRequestState config = event_.data as ConfigRequestState;
            NavigationContextConfig navConfig = config.returnData as NavigationContextConfig;
            // Every template is mapped before any connection is processed.
            foreach(NavigationTemplateKeys templateKeys in navConfig.templateKeys)
            {
                mapScreenTemplate(templateKeys);
            }
            
            foreach(NavigationConnection connection in navConfig.connections)
            {
                mapOriginScreenToDestinationScreen(connection.origin, connection.direction, connection.destination);
            }

            dispatcher.Dispatch(COMPLETE);
        }
        
        private void mapScreenTemplate (NavigationTemplateKeys templateKeys)
        {
            string contentClassName = templateKeys.content;
            // "BasicSlotModeView" content is redirected to "MachineModeView", the name
            // InitCascadeScreensCommand registers for MachineModeView.
            if (contentClassName.Equals ("BasicSlotModeView"))
            {
                contentClassName = "MachineModeView";
            }
            
            System.Type custonContentClass = _classMap.getClassByName(contentClassName);
            // A content name with no ClassMap entry drops the whole template, so that key gets no
            // asset targets and no factory.
            if (custonContentClass == null)
            {
                return;
            }
            
            assetTargetRegistry.registerTarget(custonContentClass);


            System.Type customUIClass = _classMap.getClassByName(templateKeys.ui);
            // The UI class is optional; an unknown UI name only skips its asset registration.
            if (customUIClass != null)
            {
                assetTargetRegistry.registerTarget(customUIClass);
            }

            
            System.Type customLoaderClass = _classMap.getClassByName(templateKeys.loader);
            if (custonContentClass == null && customUIClass == null)
            {
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "content or ui must be non-null for key " + templateKeys.key);
            }
            
            // The factory receives the injection binder, the template key, false, and the resolved
            // content, UI and loader types; UI and loader may be null here.
            ScreenFactory screenFactory = new ScreenFactory(injectionBinder, templateKeys.key, false, custonContentClass, customUIClass, customLoaderClass);
            screenNavigationContext.mapScreenTemplateFactory(templateKeys.key, screenFactory);
        }
    }
}
