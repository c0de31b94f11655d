using Slingshot.Display;
using strange.extensions.signal.impl;
using System;

namespace Slingshot.Social
{
    public interface IProfilePicLoader : IDisposable
    {
        /// Loads the image.
        void loadImage(int width = 128, int height = 128);

        /// Creates the image display element.
        ImageElement createDisplayElement();

        Signal onReadySignal { get; }
    }
}
