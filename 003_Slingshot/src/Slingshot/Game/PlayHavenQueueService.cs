/*
 * Holds ad placement requests until the main view manager signals that placements may be shown,
 * then runs them in arrival order through the content manager. `init` must run first: it
 * initializes the content manager and subscribes to the `canShowPlacement` signal. Until then,
 * `enqueuePlacement` discards every request.
 */
using System.Collections.Generic;

using Slingshot.Display;

namespace Slingshot.Game
{
    class PlayHavenQueueService
    {
        [Inject]
        public PlayHavenDisplayContentManager playHavenDisplayContentManager { get; set; }

        [Inject]
        public MainViewManager mainViewManager { get; set; }

        /// <summary>
        /// Starts false, so everything except preloads is queued until the first signal arrives.
        /// </summary>
        private bool _canShowPlacement;
        private bool _playHavenQueueInitialised = false;
        private List<PlacementPayload> _placementQueue;

        public PlayHavenQueueService()
        {
            _placementQueue = new List<PlacementPayload>();
        }

        public void init()
        {
            if(playHavenDisplayContentManager == null) return;

            playHavenDisplayContentManager.initialize();
            mainViewManager.canShowPlacement.AddListener(updateQueueState);
            _playHavenQueueInitialised = true;
        }

        public void enqueuePlacement(PlacementPayload placementPayload)
        {
            if(!_playHavenQueueInitialised) return;

            // Preloads bypass the queue because they display nothing.
            if (_canShowPlacement || placementPayload.preload)
            {
                playHavenDisplayContentManager.executeCommand(placementPayload.type, placementPayload.preload);
            }
            else
            {
                _placementQueue.Add(placementPayload);
            }
        }

        private void updateQueueState(bool canShowPlacement)
        {
            _canShowPlacement = canShowPlacement;

            // A signal of false only records the state; queued items stay until a later true.
            if (_canShowPlacement && _placementQueue.Count != 0)
            {
                showPlacementsAndClearQueue();
            }
        }

        private void showPlacementsAndClearQueue()
        {
            foreach(PlacementPayload placementPayload in _placementQueue)
            {
                playHavenDisplayContentManager.executeCommand(placementPayload.type, placementPayload.preload);
            }
            // The list is cleared after the loop, not during it, to avoid changing it while it is
            // enumerated.
            _placementQueue.Clear();
        }
    }
}
