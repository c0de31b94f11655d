// Stand-in for StrangeIoC's commands: Command, EventCommand, CommandException, CommandBinding, EventCommandBinder.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.api;
using strange.framework.api;

namespace strange.extensions.command.impl
{
	public class CommandException : Exception
	{
		public CommandException(string message, CommandExceptionType exceptionType) : base(message)
		{
			type = exceptionType;
		}

		public CommandExceptionType type { get; private set; }
	}

	public class Command : ICommand
	{
		[Inject]
		public ICommandBinder commandBinder { get; set; }

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		public object data { get; set; }
		public bool retain { get; private set; }
		public bool failed { get; private set; }

		public virtual void Execute()
		{
			throw new CommandException("Command " + GetType() + " must override Execute", CommandExceptionType.EXECUTE_OVERRIDE);
		}

		public virtual void Retain()
		{
			retain = true;
		}

		public virtual void Release()
		{
			retain = false;
			if (commandBinder != null)
			{
				commandBinder.ReleaseCommand(this);
			}
		}

		public virtual void Fail()
		{
			failed = true;
			Release();
		}
	}

	/// <summary>A command fired by an event: it gets the event and the context's dispatcher.</summary>
	public class EventCommand : Command
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public IEvent evt { get; set; }
	}

	public class CommandBinding : ICommandBinding
	{
		private readonly List<object> _commands = new List<object>();

		public CommandBinding(object key)
		{
			this.key = key;
		}

		public object key { get; private set; }
		public object name { get; private set; }
		public bool isOneOff { get; private set; }
		public bool isSequence { get; private set; }

		/// <summary>The command types, in the order bound.</summary>
		public object value
		{
			get { return _commands.ToArray(); }
		}

		public ICommandBinding To<T>()
		{
			return To(typeof(T));
		}

		public ICommandBinding To(object o)
		{
			if (!_commands.Contains(o))
			{
				_commands.Add(o);
			}
			return this;
		}

		public ICommandBinding Once()
		{
			isOneOff = true;
			return this;
		}

		public ICommandBinding InSequence()
		{
			isSequence = true;
			return this;
		}

		IBinding IBinding.To<T>() { return To<T>(); }
		IBinding IBinding.To(object o) { return To(o); }

		IBinding IBinding.ToName(object n)
		{
			name = n;
			return this;
		}
	}

	/// <summary>
	/// Runs the commands bound to a dispatched key: a fresh, injected command each time, given the
	/// event. A retained command is kept here until it is released.
	/// </summary>
	public class EventCommandBinder : ICommandBinder, ITriggerable
	{
		private class Sequence
		{
			public object[] commands;
			public int next;
			public object data;
		}

		private readonly Dictionary<object, CommandBinding> _bindings = new Dictionary<object, CommandBinding>();
		private readonly HashSet<ICommand> _retained = new HashSet<ICommand>();
		private readonly Dictionary<ICommand, Sequence> _sequences = new Dictionary<ICommand, Sequence>();

		public EventCommandBinder(IInjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		public IInjectionBinder injectionBinder { get; set; }

		public ICommandBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public ICommandBinding Bind(object key)
		{
			CommandBinding binding;
			if (!_bindings.TryGetValue(key, out binding))
			{
				_bindings[key] = binding = new CommandBinding(key);
			}
			return binding;
		}

		public void Unbind<T>()
		{
			Unbind(typeof(T));
		}

		public void Unbind(object key)
		{
			_bindings.Remove(key);
		}

		public bool Trigger<T>(object data)
		{
			return Trigger(typeof(T), data);
		}

		public bool Trigger(object key, object data)
		{
			CommandBinding binding;
			if (!_bindings.TryGetValue(key, out binding))
			{
				return false;
			}
			if (binding.isOneOff)
			{
				_bindings.Remove(key);
			}
			object[] commands = (object[])binding.value;
			if (binding.isSequence)
			{
				runSequence(new Sequence { commands = commands, data = data });
			}
			else
			{
				foreach (object command in commands)
				{
					run((Type)command, data, null);
				}
			}
			return true;
		}

		public void ReleaseCommand(ICommand command)
		{
			// A command released inside its own Execute was never kept; its sequence goes on from runSequence.
			if (!_retained.Remove(command))
			{
				return;
			}
			Sequence sequence;
			if (_sequences.TryGetValue(command, out sequence))
			{
				_sequences.Remove(command);
				if (!command.failed)
				{
					runSequence(sequence);
				}
			}
		}

		private void runSequence(Sequence sequence)
		{
			while (sequence.next < sequence.commands.Length)
			{
				ICommand command = run((Type)sequence.commands[sequence.next++], sequence.data, sequence);
				if (command.retain || command.failed)
				{
					return;
				}
			}
		}

		private ICommand run(Type type, object data, Sequence sequence)
		{
			Dictionary<Type, object> given = new Dictionary<Type, object>();
			given[typeof(IEvent)] = data as IEvent;
			ICommand command = (ICommand)injectionBinder.injector.Instantiate(type, given);
			command.data = data;
			command.Execute();
			if (command.retain)
			{
				_retained.Add(command);
				if (sequence != null)
				{
					_sequences[command] = sequence;
				}
			}
			return command;
		}
	}
}
