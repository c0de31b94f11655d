using System.Collections.Generic;

namespace Slingshot.Display {
    /// <summary>
    /// A FlipBook is a movie clip with named labels for specifically "seeking" over frames.
    /// This is used in the Paytable Help Screens for particularly long indexed sheets of tutorial steps.
    /// </summary>
    public interface IFlipBook {

        /// <summary>
        /// Check hasLabel first; the result for an unknown label is not defined here.
        /// </summary>
        void gotoLabel(string label);
        bool hasLabel(string label);

        /// <summary>
        /// The label last sought through gotoLabel.
        /// </summary>
        string currentLabel { get; }
        List<string> labels { get; }

    }
}
