/*
 * UI Text element that localizes strings, formats numbers and shrinks its font to fit its
 * RectTransform. Text assignments go through setTextFieldText. That method skips unchanged text,
 * localizes non-numeric strings via TextLocalizer, turns literal "\n" sequences into newlines
 * (switching to multi-line), and writes the result to the Text component. After singleLine is
 * assigned, each text change reruns the fit, and so does each Update while _preferredFlag holds.
 * Single-line fitting scales the font by the width ratio and is capped at the base size _fontSize.
 * Multi-line fitting lowers the font one step at a time until the preferred height fits.
 */
using UnityEngine;
using Slingshot.Core;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Slingshot.Display
{
	public class TextElement : DisplayElement, IDisplayElement, ITextDisplayElement, IDisplayable, ITextual
	{
		/// <summary>
		/// Both fit routines clamp the font to this lower bound.
		/// </summary>
		private const int MIN_FONT_SIZE = 6;
		private const string TXT_TIMER = "txt_Timer";
		/// <summary>
		/// Single-line fitting first restores the base size if the current size has fallen below
		/// 60% of it. For example, with base 20 it restores when the size is below 12.
		/// </summary>
		private const double FONTSIZE_MULTIPLIER = 0.6;
		
		private Text _textField; //UI
		private ITextFieldDisplayElementDescription _textDescription;
		private string _text = string.Empty;
		private bool _textLocalizationEnabled = true;
		private bool _singleLine = true;
		/// <summary>
		/// Stays false until singleLine is assigned; until then, text changes and Update never run
		/// the fit.
		/// </summary>
		private bool _lineSettingFlag = false;
		
		private bool _fontScale = true;
		/// <summary>
		/// While true, Update keeps rerunning the fit. It is cleared when a resize actually changed
		/// the measured size.
		/// </summary>
		private bool _preferredFlag = true;
		private float _preferredHeight;
		private float _preferredWidth;
		private int _fontSize;
		private RectTransform _rectTransform;

		public override void addRequiredComponents()
		{
			base.addRequiredComponents();
			this.gameObject.AddComponent<Text>();
		}
		
		public void setup(IDisplayElementDescription textDescription = null)
		{
			_rectTransform = this.GetComponent<RectTransform>();
			_textField = this.GetComponent<Text>();

			if (textDescription != null)
			{
				setDescription(textDescription as ITextFieldDisplayElementDescription);
			}
		}

		/// <summary>
		/// Sizes the rect and sets both the base and the current font size, using the display
		/// object's components rather than this GameObject's.
		/// </summary>
		public void setup(float preferredWidth, float preferredHeight, int fSize = 15)
		{
			_rectTransform = displayObject.GetComponent<RectTransform>();
			_textField = displayObject.GetComponent<Text>();
			_preferredWidth = preferredWidth;
			_preferredHeight = preferredHeight;
			
			width = _preferredWidth;
			height = _preferredHeight;
			_fontSize = fSize;
			fontSize = fSize;
		}

		public void setDescription(IDisplayElementDescription value)
		{ 
			base.setDescription(value);

			_textDescription = value as ITextFieldDisplayElementDescription;
			// Applies only when the description text differs from what is shown. In that case the
			// measured preferred size and the current font size become the baseline.
			if (_textDescription != null && _textDescription.text != null && !_textDescription.text.Equals(_textField.text))
			{
				this.text = _textDescription.text;
				
				_preferredHeight = _textField.preferredHeight;
				_preferredWidth = _textField.preferredWidth;
				_fontSize = _textField.fontSize;
			}
		}
		
		public string text
		{
			get { return _textField.text; }
			set { setTextFieldText(value);}
		}
		
		public Text textComponent
		{
			get { return _textField; }
		}
		
		// localized string with named parameters
		public void setTextWithParameters(string text, Dictionary<string, string> parameters)
		{
			setTextFieldText(text, parameters);
		}
		
		public Dictionary<string, string> textParameters
		{
			set { setTextFieldText(_text, value); }
		}

		/// <summary>
		/// Removes the locale group separator and then requires an int parse. For example, "1,234"
		/// with a "," separator becomes "1234" and returns true, while "12.5" returns false.
		/// </summary>
		public static bool IsNumeric(string text)
		{
			if (TextLocalizer.current.numberFormatInfo != null && !string.IsNullOrEmpty(text))
			{
				text = text.Replace(TextLocalizer.current.numberFormatInfo.NumberGroupSeparator, string.Empty);
			}
			int result;
			return int.TryParse(text, out result);
		}

		private void setTextFieldText(string text, Dictionary<string, string> parameters = null)
		{
			// The same text without parameters is a no-op. Passing parameters always reapplies,
			// since the named values may have changed.
			if (_text == text && parameters == null)
				return;
			_text = text;

			//don't invoke localization on numeric strings, it messes up rtl languages
			if (_textLocalizationEnabled && text.Length > 0 && !IsNumeric(text))
			{
				if (text.StartsWith("$"))
					text = text.Substring(1); // to deal with old 'flat' strings
				
				if (TextLocalizer.current != null)
				{
					if (parameters == null)
						text = TextLocalizer.current.getText(text);
					else
					{
						text = TextLocalizer.current.getTextWithNamedParameters(text, parameters);
					}
				}
			}
			
			// Matches a literal backslash followed by n. Such text switches the element to
			// multi-line until singleLine is set again or the element is disposed.
			if (text.Contains("\\n"))
			{
				text = text.Replace("\\n", "\n");
				_singleLine = false;
			}
			if(_textField != null)
				_textField.text = text;
			if (_lineSettingFlag)
			{
				setLineSetting();
			}
		}
		
		/// <summary>
		/// Skips the localization lookup and newline handling of setTextFieldText. Still needs
		/// TextLocalizer.current whenever localization is enabled.
		/// </summary>
		public void setTextWithInt(int value)
		{
			string text;
			if (_textLocalizationEnabled)
				text = TextLocalizer.current.getTextForInt(value); //commas, approximation rounding etc
			else
				text = value.ToString();

			if (_text != text)
			{
				_text = text;
				if(_textField != null)
					_textField.text = text;
				if (_lineSettingFlag)
				{
					setLineSetting();
				}
			}
		}
		
		public void setTextWithNumber(double value)
		{
			string text;
			if (_textLocalizationEnabled)
				text = TextLocalizer.current.getTextForNumber(value);
			else
				text = value.ToString("0.##");

			if (_text != text)
			{
				_text = text;
				_textField.text = text;
				if (_lineSettingFlag)
				{
					setLineSetting();
				}
			}
		}
		
		public void appendText(string text)
		{
			// Changes only the displayed string. _text keeps the last value set, and no fit runs.
			_textField.text = _textField.text + text;
		}
		
		public float width
		{
			get { return _rectTransform.sizeDelta.x; }
			set { _rectTransform.sizeDelta = new Vector2(value, _rectTransform.sizeDelta.y); }
		}
		
		public float height
		{
			get { return _rectTransform.sizeDelta.y; }
			set { _rectTransform.sizeDelta = new Vector2(_rectTransform.sizeDelta.x, value); }
		}

		public int fontSize
		{
			set { _textField.fontSize = value;}
		}
		
		public string fontName
		{
			set 
			{ 
				if(_textField.font == null) 
					return;
				_textField.font.name = value;
			}
		}

		public Font font
		{
			get{ return _textField.font; }
			set{ _textField.font = value; }
		}
		
		/// <summary>
		/// Expects at least six hex digits, read as RR, GG and BB pairs.
		/// </summary>
		private Color HexToColor(string hex)
		{
			byte r = byte.Parse(hex.Substring(0,2), System.Globalization.NumberStyles.HexNumber);
			byte g = byte.Parse(hex.Substring(2,2), System.Globalization.NumberStyles.HexNumber);
			byte b = byte.Parse(hex.Substring(4,2), System.Globalization.NumberStyles.HexNumber);
			return new Color(r / 255f, g / 255f, b / 255f, 1f);
		}
		
		public uint color
		{
			set
			{ 
				// Uses the low 24 bits as RGB and ignores the top byte. For example, 0xFF3366
				// becomes "FF3366", which gives colour (1, 0.2, 0.4, 1).
				Color col = HexToColor((value & 0xFFFFFF).ToString("X6"));
				_textField.color = col;
			}
		}
		
		public bool autoScale
		{
			set
			{
				_textField.resizeTextForBestFit = value;
			}
		}
		
		public bool singleLine
		{
			get { return _singleLine; }
			set
			{
				// Enables fitting for the element's lifetime until Dispose, and runs the fit
				// immediately.
				_singleLine = value;
				_lineSettingFlag = true;
				setLineSetting();
			}
		}
		
		public bool fontScale
		{
			get { return _fontScale; }
			set
			{
				_fontScale = value;
			}
		}
		
		private void setLineSetting()
		{
			if (_singleLine)
			{
				singleLineInternal();
			}
			else
			{
				setMultiLine();
			}
		}
		
		private void singleLineInternal()
		{
			if (_textField != null && _fontScale)
			{
				_textField.horizontalOverflow = HorizontalWrapMode.Overflow;
				_textField.verticalOverflow = VerticalWrapMode.Overflow;
				
				
				// On the first pass, the current font size is adopted as the base size.
				if (_fontSize == 0)
				{
					_fontSize = _textField.fontSize;
				}
				
				// A Text named txt_Timer always restarts from the base size before fitting.
				if(System.String.Equals(_textField.name, TXT_TIMER))
				{
					_textField.fontSize = _fontSize;
				}
				
				if (_textField.fontSize < _fontSize * FONTSIZE_MULTIPLIER)
				{
					_textField.fontSize = _fontSize;
				}
				// Runs when the text overflows the rect width or the font sits at the minimum. The
				// size is scaled by the width ratio: base 20, rect width 100 and preferred width
				// 150 give (int)13.33, which is 13.
				if (_textField.preferredWidth > _rectTransform.sizeDelta.x || _textField.fontSize == MIN_FONT_SIZE)
				{
					float inputWidth = _textField.preferredWidth;
					int inputFont = _textField.fontSize;
					_textField.fontSize = (int)(_textField.fontSize * _rectTransform.sizeDelta.x / _textField.preferredWidth);
					// If the measured width is unchanged after resizing, it retries from the base
					// size. If it is still unchanged, it restores the original size and keeps
					// _preferredFlag true so Update retries; otherwise it clears the flag.
					if (inputWidth == _textField.preferredWidth)
					{
						_textField.fontSize = _fontSize;
						_textField.fontSize = (int)(_textField.fontSize * _rectTransform.sizeDelta.x / _textField.preferredWidth);
						if (inputWidth == _textField.preferredWidth)
						{
							_textField.fontSize = inputFont;
							_preferredFlag = true;
						}
						else
						{
							_preferredFlag = false;
						}
					}
					
					// If scaling lands at or below the minimum, it recomputes from the base size
					// and then clamps to MIN_FONT_SIZE.
					if (_textField.fontSize <= MIN_FONT_SIZE)
					{
						_textField.fontSize = _fontSize;
						_textField.fontSize = (int)(_textField.fontSize * _rectTransform.sizeDelta.x / _textField.preferredWidth);
						if (_textField.fontSize <= MIN_FONT_SIZE)
						{
							_textField.fontSize = MIN_FONT_SIZE;
						}
					}
					if (_textField.fontSize > _fontSize)
						_textField.fontSize = _fontSize;
				}
			}
		}
		
		/// <summary>
		/// Wraps text horizontally and lowers the font one point at a time while the height exceeds
		/// the rect height. The loop stops when the text fits, when the minimum is reached, or when
		/// a step leaves the measured height unchanged; in that last case the step is undone and
		/// _preferredFlag stays true for another try.
		/// </summary>
		private void setMultiLine()
		{
			if (_textField != null && _fontScale)
			{
				_textField.horizontalOverflow = HorizontalWrapMode.Wrap;
				_textField.verticalOverflow = VerticalWrapMode.Overflow;
				float inputHeight = _textField.preferredHeight;
				
				// On the first run, the measured height and font size become the baseline.
				if (_preferredHeight == 0)
				{
					_preferredHeight = _textField.preferredHeight;
					_fontSize = _textField.fontSize;
				}
				
				// Starts from the larger of the current measured height and the recorded preferred
				// height.
				if (_textField.preferredHeight < _preferredHeight)
				{
					inputHeight = _preferredHeight;
				}
				
				while (inputHeight > _rectTransform.sizeDelta.y)
				{
					_textField.fontSize = _textField.fontSize - 1;
					if (_textField.fontSize <= MIN_FONT_SIZE)
					{
						_textField.fontSize = MIN_FONT_SIZE;
						break;
					}
					if (inputHeight == _textField.preferredHeight)
					{
						_textField.fontSize = _textField.fontSize + 1;
						_preferredFlag = true;
						break;
					}
					_preferredFlag = false;
					inputHeight = _textField.preferredHeight;
				}
				// Records the final measured height as the reference for the next run.
				_preferredHeight = _textField.preferredHeight;
			}
		}
		
		public TextAnchor vAlign
		{
			set { _textField.alignment = value; }
		}

		public string fontId
		{
			set{ _textField.font.name = value; }
		}

		public bool textLocalizationEnabled
		{
			set { _textLocalizationEnabled = value; }
		}
		
		void Update()
		{
			// Retries the fit every frame while the last attempt saw no change in measurement.
			if (_preferredFlag && _lineSettingFlag)
			{
				if(_textField != null)
					setLineSetting();
			}
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{
			_textLocalizationEnabled = true;
			// With _text null, the next assignment of any non-null string will not be skipped as
			// unchanged.
			_text = null;
			_textDescription = null;
			_singleLine = true;
			_lineSettingFlag = false;
			_fontScale = true;
			_preferredFlag = true;

			base.Dispose(calledFromOnDestroy);
		}

	}
}
