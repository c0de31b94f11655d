/*
 * Sets up localization bindings. One TextLocalizer serves both its interface and its concrete
 * type. A LocalizationService is built through the injector, given the detected device locale, and
 * then bound as a value.
 */
namespace Slingshot.Game
{
    using strange.extensions.command.impl;
    using Slingshot.Core;

    public class InjectLocalizationCommand : EventCommand
    {   
        public InjectLocalizationCommand()
        {
        }

        public override void Execute()
        {
            TextLocalizer localizer = new TextLocalizer();

            injectionBinder.Bind<ITextLocalizer>().ToValue(localizer);
            injectionBinder.Bind<TextLocalizer>().ToValue(localizer);

            injectionBinder.Bind<LocalizationService>().To<LocalizationService>();

            //force instantiation in case nothing is injected
            LocalizationService service = injectionBinder.injector.Instantiate(
                injectionBinder.GetBinding<LocalizationService>()) as LocalizationService;

            service.setLanguageByLocale(LocaleUtils.detectLocale());

            // Swapping the type binding for a value binding makes later requests get this
            // configured object rather than a new one built from the type.
            injectionBinder.Unbind<LocalizationService>();
            injectionBinder.Bind<LocalizationService>().ToValue(service);
        }         
    }
}
