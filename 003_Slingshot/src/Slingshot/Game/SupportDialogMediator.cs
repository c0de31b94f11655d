/*
 * Mediates the support dialog. After the view initializes, it wires the close, FAQ, forum and
 * contact buttons and requests the "support_config" config. The view keeps every button disabled
 * until onConfigSuccess fills in the URLs and enables them. Contact Us is shown only when the
 * config does not hide it. Each link button sends OPEN_WEB_VIEW_DIALOG with its URL, and the
 * contact button also submits an analytics event.
 */
using calvetra.cascade.proto;

using UnityEngine;

using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.pool.api;
using strange.extensions.pool.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;

using Slingshot.Core;
using Slingshot.Display;
using System.Collections.Generic;

namespace Slingshot.Game {
	class SupportDialogMediator : EventMediator {
		private const string SUPPORT_CONFIG = "support_config";
		private string _faqUrl;
		private string _forumUrl;
		private string _contactUrl;

		[Inject]
		public SupportDialogView _view { get; set; }

		[Inject]
		public ConfigService _configService { get; set; }

		[Inject]
		public AuthService _authService { get; set; }

		[Inject]
		public AnalyticsService _analyticsService { get; set; }
		
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		[Inject]
		public CascadeConfigModel _cascadeConfigModel { get; set; }

		[Inject]
		public DevicePlatformService _devicePlatformService { get; set; }

		public override void OnRegister() {
			base.OnRegister();
		
			_view.callWhenInitialized(setupComponentsAndDispatch);
		}

		private void setupComponentsAndDispatch(System.Object[] args) {
			_view.closeBtn.addListener(SupportDialogView.CLOSE_BUTTON_HIT, closeSupportDialog);
			_view.faqBtn.addListener(SupportDialogView.FAQ_BUTTON_HIT, onFaq);
			_view.forumBtn.addListener(SupportDialogView.FORUM_BUTTON_HIT, onForum);
			_view.contactBtn.addListener(SupportDialogView.CONTACT_BUTTON_HIT, onContact);

			// onConfigSuccess is passed as the callback, so the URLs stay null until it runs; the
			// disabled buttons prevent clicks before then.
			_configService.getConfig(SUPPORT_CONFIG, typeof(SupportConfig), onConfigSuccess);
		}

		override public void OnRemove() {
			_view.removeListener(SupportDialogView.CLOSE_BUTTON_HIT, closeSupportDialog);
		}

		protected void onConfigSuccess(IEvent dataEvent) {
			ConfigRequestState evt = dataEvent.data as ConfigRequestState;
			SupportConfig config = evt.returnData as SupportConfig;

			_view.closeBtn.enabled = true;
			_view.faqBtn.enabled = true;
			_view.forumBtn.enabled = true;
			
			_faqUrl = config.faqUrl;
			_forumUrl = config.forumUrl;
			
			// Appends player and device details as a query string, for example
			// "<contactUrl>?tntId=<id>&platform=<platform>&locale=<lang>&device=<deviceName>_<operatingSystem>".
			_contactUrl = config.contactUrl
				+ "?tntId=" + _authService.tntId
				+ "&platform=" + _devicePlatformService.getDevicePlatform()
				+ "&locale=" + TextLocalizer.current.getCurrentLanguage()
				+ "&device=" + SystemInfo.deviceName + "_" + SystemInfo.operatingSystem;
			
			// Contact stays hidden and disabled whenever hideContactUs is set.
			if(!config.hideContactUs) {
				_view.contactBtn.element.visible = true;
				_view.contactBtn.enabled = true;
			}			
		}

		private void closeSupportDialog(IEvent e) {
			_view.close();
		}

		protected void onFaq(IEvent e) {
			openWebView(_faqUrl, false);
		}
		
		protected void onForum(IEvent e) {
			openWebView(_forumUrl, false);
		}
		
		protected void onContact(IEvent e) {
			openWebView(_contactUrl, false);
			// The parameter names listed are passed to submitEventWithAutoParameters, which fills
			// in their values.
			_analyticsService.submitEventWithAutoParameters("menu_contact_us", new List<string>(new string[] { "level", "coins", "diamonds", "timestamp"}));
		}
		
		private void openWebView(string url, bool requiresKeyboard = false) {
			// The URL string itself is the payload; requiresKeyboard is not forwarded.
			dispatcher.Dispatch(OptionsEvents.OPEN_WEB_VIEW_DIALOG, url);
		}
	}
}
