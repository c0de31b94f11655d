/*
 * Backs the about dialog: once the view has loaded its assets, each of the five buttons is bound
 * to a handler. The credits, licence, privacy and terms handlers fill the locale and platform
 * placeholders of a URL template, then ask for an in-app web view dialog through the event
 * dispatcher. The close handler only closes the view. The licence, privacy and terms templates
 * come from the age-check config read once at registration.
 */
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Slingshot.Game
{
	internal class AboutDialogMediator : EventMediator
	{
		private AgeCheckConfig _ageCheckConfig;
		[Inject]
		public AboutDialogView _view{ get; set; }
		
		[Inject]
		public ConfigService _configService { get; set; }
		
		[Inject]
		public MainViewManager _mainViewManager { get; set; }
		
		[Inject]
		public CascadeConfigModel cascadeConfigModel { get; set; }

		public AboutDialogMediator()
		{
		}

		public override void OnRegister()
		{
			// Cached before the view is ready so the handlers can read the URL lists later; each
			// handler takes element 0 of its list, so every list must be non-empty.
			_ageCheckConfig = cascadeConfigModel.bootstrapConfig.ageCheckConfig;
			
			base.OnRegister();
			
			// Wiring waits for the view's initialization, since the buttons are asset-backed and
			// may not exist before then.
			_view.callWhenInitialized(setupViewComponents, new object[0]);
		}
		
		private void setupViewComponents(params object[] args)
		{
			_view.closeBtn.addListener(AboutDialogView.CLOSE_BUTTON_HIT, closeAboutDialog);
			_view.creditsBtn.addListener(AboutDialogView.CREDITS_BUTTON_HIT, onCreditsButtonPressed);
			_view.eulaBtn.addListener(AboutDialogView.EULA_BUTTON_HIT, onEULAButtonPressed);
			_view.privacyBtn.addListener(AboutDialogView.PRIVACY_BUTTON_HIT, onPrivacyButtonPressed);
			_view.tosBtn.addListener(AboutDialogView.TOS_BUTTON_HIT, onTOSButtonPressed);
		}

		/// <summary>
		/// Null in gives null out; the locale comes from the localizer's "locale" key. Example:
		/// template "a/%locale%/%platform%" with locale "en" becomes "a/en/OTHER" on iOS and
		/// "a/en/GM" elsewhere.
		/// </summary>
		private string urlByLocaleAndPlatform(string url)
		{
			string result = null;

			if (url != null)
			{
				string locale = TextLocalizer.current.getText("locale", new string[0]);

				if (BuildGlobalProperties.isIOS)
				{
					result = url.Replace("%locale%", locale).Replace("%platform%", "OTHER");
				}
				else
				{
					result = url.Replace("%locale%", locale).Replace("%platform%", "GM");
				}
			}
			
			return result;
		}
		
		private void onEULAButtonPressed(IEvent e)
		{
			openWebView(urlByLocaleAndPlatform(_ageCheckConfig.eaEndUserLicenceAgreementUrl[0]), false);
		}
		
		private void onPrivacyButtonPressed(IEvent e)
		{
			openWebView(urlByLocaleAndPlatform(_ageCheckConfig.eaPrivacyPolicyUrl[0]), false);
		}
		
		private void onTOSButtonPressed(IEvent e)
		{
			openWebView(urlByLocaleAndPlatform(_ageCheckConfig.eaTermsOfServiceUrl[0]), false);
		}
		
		/// <summary>
		/// Every handler here passes false, so they all go through the web view dialog event rather
		/// than Application.OpenURL.
		/// </summary>
		private void openWebView(string url, bool openUsingNativeBrowser = false)
		{
			if (openUsingNativeBrowser)
			{
				CascadeUtils.backgroundedByApp();
				Application.OpenURL(url);
			}
			else
			{
				dispatcher.Dispatch("OptionsEvents_openWebViewDialog", url);
			}
		}

		private void onCreditsButtonPressed(IEvent e)
		{
			const string creditsUrl = "http://credits.example/slotscredits";
			openWebView(urlByLocaleAndPlatform(creditsUrl), false);
		}
		
		private void closeAboutDialog(IEvent e)
		{
			_view.close();
		}
	}
}
