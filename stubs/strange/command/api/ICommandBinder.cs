// Stand-in for StrangeIoC's command api: ICommand, ICommandBinder and ICommandBinding.
using strange.framework.api;

namespace strange.extensions.command.api
{
	public interface ICommand
	{
		void Execute();
		/// <summary>Keeps the command (and the sequence it is in) waiting until Release or Fail.</summary>
		void Retain();
		void Release();
		/// <summary>Ends the command; a sequence it is in stops.</summary>
		void Fail();
		bool retain { get; }
		bool failed { get; }
		object data { get; set; }
	}

	public interface ICommandBinding : IBinding
	{
		new ICommandBinding To<T>();
		new ICommandBinding To(object o);
		/// <summary>The binding is removed when it first fires.</summary>
		ICommandBinding Once();
		/// <summary>The commands run one after another, each waiting while the one before is retained.</summary>
		ICommandBinding InSequence();
	}

	public interface ICommandBinder
	{
		/// <summary>The binding of this key; binding a key again adds to the same binding.</summary>
		ICommandBinding Bind<T>();
		ICommandBinding Bind(object key);
		void Unbind<T>();
		void Unbind(object key);
		void ReleaseCommand(ICommand command);
	}
}
