// Stand-in for StrangeIoC's sequencer api types that the tree's ISequencer names.
using strange.extensions.command.api;

namespace strange.extensions.sequencer.api
{
	public interface ISequenceBinding : ICommandBinding
	{
	}

	public interface ISequenceCommand : ICommand
	{
	}
}
