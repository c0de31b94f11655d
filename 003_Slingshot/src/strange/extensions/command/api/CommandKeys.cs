/*
 * Holds a single key, COMMAND_POOL, identifying the command pool.
 */
namespace strange.extensions.command.api
{
	public enum CommandKeys
	{
		COMMAND_POOL 
	}
}
