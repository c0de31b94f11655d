/*
 * Shows a full-screen tutorial dialog that holds text, info panels and an optional next button,
 * and pulls chosen display elements into itself while it is shown. Children are positioned later,
 * through callWhenInitialized callbacks that get their arguments as an object array in a fixed
 * order. show reparents the targeted elements, runs the show callback and starts an alarm. When
 * the alarm fires, showTapPrompt reveals the tap prompt and Update starts blinking it. close is
 * reached from the next button, or from a cover click once the prompt is visible; it disposes the
 * targets, notifies listeners, reports time spent to analytics and disposes the view.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using System;

namespace Slingshot.Display
{
	public class FTUEDialogView : MediatedUIView
	{
		public const string FTUE_DIALOG_CLOSED = "FTUE_Dialog_Closed";
		const string NEXT_BUTTON_PRESSED = "FTUE_NextButtonPressed";
		public const string TEXT_NEXT = "ftue_button_next";
		public const string TEXT_GOT_IT = "ftue_button_gotit";
		public const string TEXT_OKAY = "ftue_button_okay";
		const float TAP_PROMPT_DELAY = 3000f;
		/// <summary>
		/// The blink factor grows by this many units per second, so each fade takes 1 / 2 = 0.5
		/// seconds.
		/// </summary>
		const float TAP_PROMPT_BLINK_RATE = 2f;
		const float DEFAULT_PADDING = 15f;
		const float DEFAULT_TEXT_WIDTH = 150f;
		const float DEFAULT_TEXT_HEIGHT = 50f;
		const int DEFAULT_FONT_SIZE = 15;
		const int TAP_PROMPT_TEXT_FONT_SIZE = 10;
		/// <summary>
		/// Set in show and read in close. If close runs without show, this stays 0 and the reported
		/// time is the whole Time.time.
		/// </summary>
		float _startTime;
		float _elapsedTime;
		bool _promptActive;
		/// <summary>
		/// Blink state shared with Update: the position in the current fade runs from 0 to 1, and
		/// the direction flips each time the position wraps.
		/// </summary>
		float _lerpFactor;
		bool _fadeOut = true;
		/// <summary>
		/// Called by show with callbackParams, which setShowCallBack stores together with this
		/// callback.
		/// </summary>
		Action<System.Object> onShowCallback;
		public Action onClosedCallback;
		public System.Object callbackParams;
		FTUENextButton _nextButtonView;
		CustomTextView _tapPromptText;
		RectTransform _tapPromptTextRT;
		int _index;
		bool _isTargetInDialog;
		UIDialogView _dialogContainingTarget;
		string _dialogName = string.Empty;

		List<FTUETargetedObject> _targetedViews = new List<FTUETargetedObject>();

		[Inject]
		public AnalyticsService analyticsService { get; set; }

		public List<FTUETargetedObject> targetedViews
		{
			get { return _targetedViews; }
		}

		RectTransform tapPromptTextRT
		{
			get
			{
				if(_tapPromptTextRT != null)
				{
					return _tapPromptTextRT;
				}
				_tapPromptTextRT = _tapPromptText.element.gameObject.GetComponent<RectTransform>();
				return _tapPromptTextRT;
			}
		}

		public int index
		{
			get { return _index; }
		}

		public bool isTargetInDialog
		{
			get { return _isTargetInDialog; }
		}

		public UIDialogView dialogContainingTarget
		{
			get { return _dialogContainingTarget; }
		}

		/// <summary>
		/// The tap prompt must exist before base setup, because onInitialize positions it. The view
		/// is then sized to the whole screen so that it covers everything behind it.
		/// </summary>
		public void setup(string name = null, int index = 0, bool nextButtonRequired = true, bool isInteractive = false, 
						  bool isTargetInDialog = false, UIDialogView dialogContainingTarget = null)
		{
			_isTargetInDialog = isTargetInDialog;
			_dialogContainingTarget = dialogContainingTarget;
			// The prompt starts hidden. onCoverElementClicked closes the dialog only once
			// showTapPrompt has made the prompt visible.
			_tapPromptText = addText("ftue_msg_tap2", FTUEAlignment.TOP_RIGHT, FTUEAlignment.TOP_RIGHT, true, DEFAULT_TEXT_WIDTH, DEFAULT_TEXT_HEIGHT, TAP_PROMPT_TEXT_FONT_SIZE, DEFAULT_PADDING);
			_tapPromptText.visible = false;
			_index = index;
			if(nextButtonRequired)
			{
				// Without a next button, showTapPrompt never shows the prompt. Cover clicks then
				// never close the dialog, so close has to be called directly.
				_nextButtonView = DisplayElementUtils.createView<FTUENextButton>("NextButton");
				_nextButtonView.setup("NextButton");
				_nextButtonView.callWhenInitialized(initNextButton);
			}
			_dialogName = name;
			base.setup(name);
			element.width = ScreenManager.width;
			element.height = ScreenManager.height;
		}

		/// <summary>
		/// The button's label defaults to TEXT_NEXT at the bottom right, with the 50-unit text
		/// height used as padding. Any later setNextButton call runs after this and replaces both.
		/// </summary>
		private void initNextButton(params System.Object[] args)
		{
			_nextButtonView.btnNext.setClickEvent(NEXT_BUTTON_PRESSED);
			_nextButtonView.btnNext.addListener(NEXT_BUTTON_PRESSED, onNextButtonPressed);
			setNextButton(TEXT_NEXT, FTUEAlignment.BOTTOM_RIGHT, DEFAULT_TEXT_HEIGHT);
			addChildView(_nextButtonView, -1, true);
		}

		private void onNextButtonPressed(IEvent event_)
		{
			close();
		}

		protected override void onInitialize()
		{
			setPromptText(FTUEAlignment.TOP_RIGHT, DEFAULT_PADDING);
			base.onInitialize();
		}

		/// <summary>
		/// The view is returned before it is positioned. setupInfo applies the alignment and
		/// padding once the child reports that it is initialized.
		/// </summary>
		public FTUEInfoView addInfo(FTUEInfoLayout layout, FTUEAlignment infoAlignment = FTUEAlignment.AUTO, float padding = DEFAULT_PADDING)
		{
			FTUEInfoView view = DisplayElementUtils.createView<FTUEInfoView>("FTUE");
			view.setup(layout);
			addChildView(view, -1, true);
			view.callWhenInitialized(setupInfo, view, infoAlignment, padding);
			return view;
		}

		public CustomTextView addText(string text, FTUEAlignment viewAlignment = FTUEAlignment.AUTO, FTUEAlignment textAlignment = FTUEAlignment.AUTO, 
									bool localized = true, float width = DEFAULT_TEXT_WIDTH, float height = DEFAULT_TEXT_HEIGHT,
									int fontSize = DEFAULT_FONT_SIZE, float padding = DEFAULT_PADDING)
		{
			// Sizes are in reference units. With a width ratio of 2, the default width of 150
			// becomes 300.
			width *= DisplayGlobalContext.widthAspectRatio;
			height *= DisplayGlobalContext.heightAspectRatio;
			CustomTextView textView = DisplayElementUtils.createView<CustomTextView>("ftueText", null, typeof(TextElement));
			textView.setup(width,height,fontSize, "ftueText", "body", false);
			addChildView(textView, -1, true);
			textView.callWhenInitialized(setupText, textView, text, viewAlignment, textAlignment, localized, padding);
			return textView;
		}

		/// <summary>
		/// A null element is ignored and gives null, so callers must check the result before using
		/// it.
		/// </summary>
		public FTUETargetedObject addTargetObject(DisplayElement displayElement, bool worldPositionStays = true)
		{
			if(displayElement != null)
			{
				FTUETargetedObject fTUETargetedObject = new FTUETargetedObject(displayElement, worldPositionStays);
				_targetedViews.Add(fTUETargetedObject);
				return fTUETargetedObject;
			}
			return null;
		}

		/// <summary>
		/// Calls are queued until the button is initialized, so they work right after setup. They
		/// need the next button to have been created.
		/// </summary>
		public void setNextButton(string text, FTUEAlignment alignment, float padding = DEFAULT_PADDING)
		{
			_nextButtonView.callWhenInitialized(setNextButtonInternal, text, alignment, padding);
		}

		void setNextButtonInternal(System.Object[] args)
		{
			string text = (string)args[0];
			FTUEAlignment alignment = (FTUEAlignment)args[1];
			float padding = (float)args[2];
			_nextButtonView.btnNext.labelText = text;
			// Only the next button's padding is scaled here. setPromptText and setupText use their
			// padding as given.
			padding *= DisplayGlobalContext.widthAspectRatio;
			FTUEUtils.positionInsideParent(_nextButtonView.element.GetComponent<RectTransform>(), alignment, padding);
		}

		public void setPromptText(FTUEAlignment alignment, float padding = 15f)
		{
			FTUEUtils.positionInsideParent(_tapPromptText.element.GetComponent<RectTransform>(), alignment, padding);
		}

		public void setShowCallBack(Action<System.Object> callback, System.Object callbackParameters = null)
		{
			onShowCallback = callback;
			callbackParams = callbackParameters;
		}

		/// <summary>
		/// Targets are reparented before the show callback runs, so the callback already sees them
		/// inside this dialog.
		/// </summary>
		public void show()
		{
			if(_targetedViews != null)
			{
				foreach(FTUETargetedObject o in _targetedViews)
				{
					if(o != null)
					{
						o.changeParent(this);
					}
				}
			}

			if(onShowCallback != null)
			{
				onShowCallback(callbackParams);
			}
			TimerPlus.startAlarm(TAP_PROMPT_DELAY, showTapPrompt);
			_startTime = Time.time;
		}

		void setupText(System.Object[] args)
		{
			CustomTextView textView = (CustomTextView)args[0];
			string text = (string)args[1];
			FTUEAlignment viewAlignment = (FTUEAlignment)args[2];
			FTUEAlignment textAlignment = (FTUEAlignment)args[3];
			bool localized = (bool)args[4];
			float padding = (float)args[5];
			textView.textLocalizationEnabled = localized;
			textView.text = text;
			FTUEUtils.positionInsideParent(textView.element.GetComponent<RectTransform>(), viewAlignment, padding);
			// AUTO text alignment falls back to the view's alignment. For example, a TOP_RIGHT
			// view with AUTO text gets TOP_RIGHT text.
			textView.setTextAlignment(textAlignment == FTUEAlignment.AUTO ? viewAlignment : textAlignment);
		}

		void setupInfo(System.Object[] args)
		{
			FTUEInfoView infoView = (FTUEInfoView)args[0];
			FTUEAlignment infoAlignment = (FTUEAlignment)args[1];
			float padding = (float)args[2];
			FTUEUtils.positionInsideParent(infoView.element.GetComponent<RectTransform>(), infoAlignment, padding);
		}

		void showTapPrompt()
		{
			if(_nextButtonView != null)
			{
				_tapPromptText.visible = true;
				_nextButtonView.playAnim();
				_promptActive = true;
			}
		}

		public override void Update()
		{
			// While _fadeOut is true, alpha goes from 1 down to 0, otherwise from 0 up to 1. After
			// 0.25 s the factor is 0.5 and alpha is 0.5. On the frame where the factor reaches 1,
			// alpha is left as it is and the direction reverses.
			if(_promptActive)
			{
				float a = 1f;
				float b = 0;
				Text textComponent = _tapPromptText._textElement.textComponent;
				Color color = _tapPromptText._textElement.textComponent.color;
				if(_fadeOut)
				{
					a = 0f;
					b = 1f;
				}
				_lerpFactor += (Time.deltaTime * TAP_PROMPT_BLINK_RATE);
				if(_lerpFactor < 1f)
				{
					textComponent.color = new Color(color.r, color.g, color.b, Mathf.Lerp(b, a, _lerpFactor));
				}
				else
				{
					_lerpFactor = 0f;
					_fadeOut = !_fadeOut;
				}
			}
		}

		public void close()
		{
			// Target wrappers are disposed and the list is set to null before listeners hear about
			// the close. A later show then skips reparenting because of its null check.
			foreach(FTUETargetedObject fTUETargetedObject in _targetedViews)
			{
				fTUETargetedObject.dispose();
			}
			_targetedViews.Clear();
			_targetedViews = null;
			if(onClosedCallback != null)
			{
				onClosedCallback();
			}
			triggerEvent(FTUE_DIALOG_CLOSED);
			element.StopAllCoroutines();
			// Time.time is in seconds, so the time_spent value is seconds since show, sent as a
			// string.
			_elapsedTime = Time.time - _startTime;
			List<AnalyticsData> Params = new List<AnalyticsData>();
			Params.Add(new AnalyticsData(_dialogName, "tutorial_name"));
			Params.Add(new AnalyticsData(Convert.ToString(_elapsedTime), "time_spent"));
			analyticsService.submitEventWithMinimalParams("tutorial_events", Params);
			// This runs last, after the callback, the event and the analytics call have all used
			// this view's state.
			Dispose(false);
		}

		public void onCoverElementClicked()
		{
			if(_tapPromptText.visible)
			{
				close();
			}
		}
	}
}
