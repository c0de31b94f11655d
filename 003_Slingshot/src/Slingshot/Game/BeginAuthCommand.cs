/*
 * Command that calls AuthService.beginAuth and reads an optional isRefreshingSession entry from
 * the event's dictionary payload. Without a dictionary or that key, a plain login runs.
 */
using System;
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class BeginAuthCommand : EventCommand
	{
		AuthService _authService;
		private bool _isRefreshingSession;
		public BeginAuthCommand(AuthService authService)
		{
			_authService = authService;
		}
		
		public override void Execute()
		{
			AuthEvent e = evt as AuthEvent;
			Dictionary<string, object> param = e.data as Dictionary<string, object>;
			if (param != null)
			{
				_isRefreshingSession = param.ContainsKey("isRefreshingSession") ? Convert.ToBoolean(param["isRefreshingSession"]) : false;
			}
			_authService.beginAuth(_isRefreshingSession);
		}
	}
}
