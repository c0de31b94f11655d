/*
 * Creates a TextLocalizer with no initial or fallback language and with plural mode off.
 */
namespace Slingshot.Core
{
    public class TextLocalizerFactory
    {
        public TextLocalizerFactory()
        {
        }

        public static TextLocalizer createModule()
        {
            return new TextLocalizer(null, null, false);
        }
    }
}
