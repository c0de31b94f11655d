/*
 * Context events; START is the only member and the zero default.
 */
namespace strange.extensions.context.api
{
    public enum ContextEvent
    {
        START
    }
}
