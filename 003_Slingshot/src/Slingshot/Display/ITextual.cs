namespace Slingshot.Display {
    public interface ITextual {
        //
        // Set to update the label's text based on the property localization mode
        string text { get; set; }

        // Appends the given text to the end of the string
        void appendText(string text);
    }
}
