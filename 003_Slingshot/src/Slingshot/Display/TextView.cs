/*
 * Wraps a text display element and forwards text, parameters, visibility, localization and layout
 * settings to it. setup always makes the view interactive, whatever flag is passed in.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using UnityEngine;

namespace Slingshot.Display 
{
	public class TextView : View 
	{
		public override void setup(string name = null, bool isInteractive = false) {
			base.setup(name, true);
		}

		/// <summary>
		/// Null when the element is not a text element; only the text and visible setters guard
		/// against that.
		/// </summary>
		public ITextDisplayElement _textElement {
			get {
				return _element as ITextDisplayElement;
			}
		}

		public string text {
			get {
				return _textElement.text;
			}
			set {
				// Skips the write when the text is unchanged.
				if (_textElement != null && !string.Equals(_textElement.text, value)) {
					_textElement.text = value;
				}
			}
		}
		
		/// <summary>
		/// Reads the arguments as key, value pairs: ("a","1","b","2") gives {a:"1", b:"2"}. An odd
		/// count throws when reading past the end, and a repeated key throws from Dictionary.Add.
		/// </summary>
		public static Dictionary<string, string> buildParamsDictionary(params string[] strings) {
			var dictionary = new Dictionary<string, string>();			
			for (int i = 0; i < strings.Length; i += 2) {
				dictionary.Add(strings[i] as string, strings[i + 1] as string);
			}
			return dictionary;
		}
		public void replaceTextParameters(Dictionary<string, string> params_) {
			_textElement.textParameters = params_;
		}
		public void appendText(string text) {
			_textElement.appendText(text);
		}
		public bool visible {
			get {
				return _textElement.visible;
			}
			set {
				if (_textElement != null) {
					_textElement.visible = value;
				}
			}
		}
		public bool textLocalizationEnabled {
			set {
				_textElement.textLocalizationEnabled = value;
			}
		}
		public void setTextWithInt(int value) {
			_textElement.setTextWithInt(value);
		}
		public void setTextWithNumber(double value) {
			_textElement.setTextWithNumber(value);
		}
		public void setAutoScale(bool value) {
			_textElement.autoScale = value;
		}
		public void setFontScale(bool value) {
			_textElement.fontScale = value;
		}
		public void setSingleLine(bool value) {
			_textElement.singleLine = value;
		}
		public void setVAlign(TextAnchor value) {
			_textElement.vAlign = value;
		}

		public int getWidth() {
			// Rounds up, so a width of 10.2 returns 11.
			return (int)Math.Ceiling(_textElement.width);
		}

		public void setWidth(int value) {
			_textElement.width = value;
		}
	}
}
