/*
 * Top-level game hooks: pause, resume and focus changes, a per-frame tick and late update,
 * back-button handling, a replaceable root view, and the audio and tracker root objects.
 */
using Slingshot.Display;
using UnityEngine;

namespace Slingshot.Game {
    public interface IGame {
        View rootView { get; }
        void onPause();
        void onResume();
        void onApplicationFocusChange(bool focus);
        bool isPaused { get; }
        void tick();
        void lateUpdate();
        GameObject AudioRoot { get; }
        GameObject AppTracker { get; }
        void setRootView(View rootView);
        void onBackButtonPressed(Event keyboardEvent);
    }
}
