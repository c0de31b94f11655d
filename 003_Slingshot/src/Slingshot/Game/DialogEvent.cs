/*
 * Carries the content of a dialog request as an event: a title, a message, up to two button labels
 * with their handlers, whether the dialog may be closed, and named parameters for the message
 * text. The values are fixed at construction and exposed only through getters.
 * ErrorHandlingService dispatches these events under NATIVE_ALERT.
 */
namespace Slingshot.Game {
	using System;
	using System.Collections.Generic;
	using Slingshot.Core;
	
	public class DialogEvent : DataEvent {
		/// <summary>
		/// Event type strings; ErrorHandlingService passes the same value as both the dispatch key
		/// and the event's type.
		/// </summary>
		public const string IN_GAME_ALERT = "DialogEvent_inGameAlert";
		public const string VERSION_CHECK_ALERT = "DialogEvent_versionCheckAlert";
		public const string NATIVE_ALERT = "DialogEvent_nativeAlert";
		public const string CONFIRMATION = "DialogEvent_confirmation";
		
		private string _title;
		private string _message;
		private string _buttonLabel;
		private Action _buttonHandler;
		private string _button2Label;
		private Action _button2Handler;
		private bool _closable;
		private Dictionary<string,string> _messageTextParameters;

		public DialogEvent(string type, string title, string message, string buttonLabel, string button2Label = null, Action buttonHandler = null, Action button2Handler = null, bool closable = true, Dictionary<string,string> messageTextParameters = null) : base(type, false, null)
		{
			_title = title;
			_message = message;
			_buttonLabel = buttonLabel;
			_buttonHandler = buttonHandler;
			_button2Label = button2Label;
			_button2Handler = button2Handler;
			_closable = closable;
			_messageTextParameters = messageTextParameters;
			// Runs on every construction, clones included.
			CascadeUtils.backgroundedByApp();
		}

		/// <summary>
		/// Builds a new event from the getters, so the handlers and the parameter dictionary are
		/// shared by reference with the original.
		/// </summary>
		public override DataEvent clone ()
		{
			return new DialogEvent(type as string, title, message, buttonLabel, button2Label, buttonHandler, button2Handler, closable, messageTextParameters);
		}
		
		public string title
		{
			get { return _title; }
		}
		
		public string message
		{
			get { return _message; }
		}
		
		public string buttonLabel
		{
			get { return _buttonLabel; }
		}

		public Action buttonHandler
		{
			get { return _buttonHandler; }
		}

		public string button2Label
		{
			get { return _button2Label; }
		}

		public Action button2Handler
		{
			get { return _button2Handler; }
		}
		
		public bool closable
		{
			get { return _closable; }
		}
		
		public Dictionary<string,string> messageTextParameters
		{
			get { return _messageTextParameters; }
		}
	}
}
