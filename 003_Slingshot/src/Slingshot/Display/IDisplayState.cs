/*
 * Plays, stops, sets up and disposes a display state, and signals completion with the display
 * element through signalComplete.
 */
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

namespace Slingshot.Display
{
    public interface IDisplayState
    {
        void playDisplayState(int repeatCount = 1, float playbackSpeed = 1);
        void stop();

        //emits IDisplayElement
        Signal<IDisplayElement> signalComplete { get; }

        void setupDisplayState();

        void Dispose();

    }

}
