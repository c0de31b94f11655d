/*
 * Sequencer exception kinds, plus a sequencer that binds like a command binder and releases
 * sequence commands.
 */
using strange.extensions.command.api;
using strange.framework.api;

namespace strange.extensions.sequencer.api
{
	public enum SequencerExceptionType
	{
		EXECUTE_OVERRIDE,
		COMMAND_USED_IN_SEQUENCE
	}

	public interface ISequencer : IBinder, ICommandBinder
	{
		void ReleaseCommand(ISequenceCommand command);
		ISequenceBinding Bind<T>();
		ISequenceBinding Bind(object value);
	}
}
