using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

namespace Slingshot.Display {
    /// <summary>
    /// Text element: font, color, layout and localization settings, plus helpers for numbers and
    /// parameterised text.
    /// </summary>
    public interface ITextDisplayElement : IDisplayElement, IDisplayable, ITextual {
        //
        // Set to change the font size
        int fontSize { set; }

        //
        // Set to change the font name
        string fontName { set; }

        //
        // Set to change the text color in RGB
        uint color { set; }

        //
        // Set to auto scale to fit in the label's rect
        bool autoScale { set; }

        //
        // Set to allow multiple lines
        bool singleLine { get; set;  }

        bool fontScale { get; set; }

        //
        // Set to change the vertical alignment of the lines
        TextAnchor vAlign { set; }

        string fontId { set; }

        /// <summary>
        /// The underlying Unity UI Text, for settings this interface does not wrap.
        /// </summary>
        Text textComponent { get; }

        /// <summary>
        /// Write-only; it turns localization of set text on or off.
        /// </summary>
        bool textLocalizationEnabled { set; }

        /// <summary>
        /// Updates to a new value using the current parameter set
        /// </summary>
        /// <param name="text">The text to set</param>
        void setTextWithParameters(string text, Dictionary<string, string> parameters);
        /// <summary>
        /// Write-only parameter set used for later text updates.
        /// </summary>
        Dictionary<string, string> textParameters { set; }

        //
        // Updates the displayed number with an integer value
        void setTextWithInt(int value);

        //
        // Updates the number with a double value
        void setTextWithNumber(double value);
    }
}
