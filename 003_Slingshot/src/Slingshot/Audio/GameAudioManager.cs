/*
 * Singleton that sends game audio requests to a sound-effect player and a music player, using an
 * AudioDatabase. setup must run first: it stores the database, finds both players on the game's
 * audio root and subscribes to pause, resume and focus events on the root view. Group loading and
 * play and stop requests do nothing until isReady is true. playMusic remembers the last track and
 * its parameters so a resume event can start it later, and music defers to other music the Android
 * activity reports as playing.
 */
using System;
using Slingshot.Audio.Config;
using Slingshot.Game;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Lanmefen.Logging;

namespace Slingshot.Audio {
	public class GameAudioManager : Singleton<GameAudioManager> {
		private View _rootView;
		private AudioDatabase _audioDatabase;
		private GameSfxPlayer _sfxPlayer;
        private GameMusicPlayer _musicPlayer;

		/// <summary>
		/// Multiplies each effect's volume and is pushed to the music player when set and on each
		/// playMusic.
		/// </summary>
		private float _globalVolume = 1f;
		private string _audioName = String.Empty;
		private AudioParameters _audioParams;
		
		public GameAudioManager(){}

		public float globalVolume {
			get { return _globalVolume; }
			set { 
				_globalVolume = value;
				// Writes to the music player, so it needs setup to have run.
				_musicPlayer.globalVolume = value;
			}
		}

		public bool isReady { get {
				return _audioDatabase != null && _musicPlayer != null && _sfxPlayer != null;
			} }
		
		public void setup(AudioDatabase audioDatabase, IGame game)
		{
			_rootView = game.rootView;
			_audioDatabase = audioDatabase;
			// GetComponent returns null when the component is absent, which keeps isReady false.
			_sfxPlayer = game.AudioRoot.GetComponent<GameSfxPlayer>();
			_musicPlayer = game.AudioRoot.GetComponent<GameMusicPlayer>();

			addListenersToRootView();
 		}
		
		public void loadGroup(string groupName)
		{
			if (isReady)
			{
				// getFilesInGroup returns null for an unknown group, and that null is passed to
				// the player as is.
				_sfxPlayer.loadClips(_audioDatabase.getFilesInGroup(groupName));
			}
		}

		public void unloadGroup(string groupName)
		{
			if (isReady)
			{
				_sfxPlayer.unloadClips(_audioDatabase.getFilesInGroup(groupName));
			}
		}
		
		public void playSoundsForEvent(string eventName, string nodeClassification, int loops = 0)
		{
			if (isReady)
			{
				string[] sounds = _audioDatabase.getSoundsForAudioEvent(nodeClassification, eventName);
				if (sounds != null) {
					for (int i = 0; i < sounds.Length; i++) {
						string soundToPlay = sounds[i];
						// A sound with a variations entry is swapped for a randomly picked
						// variation, for example some_cash_sound becomes some_cash_sound_08;
						// without an entry the base name plays.
						string variation = _audioDatabase.getRandomVariationForSound(soundToPlay);
						if (!String.IsNullOrEmpty(variation)) {
							soundToPlay = variation;
						}
						// Parameters are looked up by the final name and fall back to defaults,
						// volume 1, when it has no definition. Only volume is used: globalVolume
						// 0.8 with param volume 0.5 plays at 0.4, and loops comes from the caller.
						AudioParameters param = _audioDatabase.getAudioParameters(soundToPlay);
						_sfxPlayer.playSfx(soundToPlay, _globalVolume * param.volume, loops);
					}
				}
			}
		}
		
		public void playMusic (string audioName) {
			if(isReady)
			{
				_musicPlayer.globalVolume = _globalVolume;
			
				AudioParameters param = _audioDatabase.getAudioParameters(audioName);
				_audioName = audioName;
				// Stored even when other music blocks playback, so the resume handler can start
				// this track later.
				_audioParams = param;

				//Check if the user if playing music and if this new music is playable at any moment (ie. background)
				if(!isUserMusicPlaying())
				{
					_musicPlayer.playMusic(audioName, param);
				}


			}
		}

		public void stopMusic() {
			if(isReady)
			{
				_musicPlayer.stopMusic();
				// Clearing the name stops the resume handler from starting this track again.
				_audioName = String.Empty;
			}
		}
		
		public void pauseMusic() {
			// No readiness check here, so setup must already have run.
			_musicPlayer.pauseMusic();
		}
		
		public void resumeMusic () {
			_musicPlayer.resumeMusic();
		}
		
		public void Dispose() {
			// Only the listeners and the root view are released; the players and database stay
			// referenced.
			removeListernersFromRootView();
			_rootView = null;
		}
		
		/* Event Handlers
		 ****************************************************/
		private void addListenersToRootView() {
			
			if ( _rootView != null ) {
				_rootView.addListener("GameEvents_PAUSED", onGamePausedEvent);
				_rootView.addListener("GameEvents_RESUMED", onGameResumedEvent);
				_rootView.addListener("GameEvent_APPLICATION_FOCUS_GAINED", onGameFocusGained);
                _rootView.addListener("GameEvent_APPLICATION_FOCUS_LOST", onGameFocusLost);
			}
		}
		
		private void removeListernersFromRootView() {
			
			if ( _rootView != null ) {
				_rootView.removeListener("GameEvents_PAUSED", onGamePausedEvent);
				_rootView.removeListener("GameEvents_RESUMED", onGameResumedEvent);
				_rootView.removeListener("GameEvent_APPLICATION_FOCUS_GAINED", onGameFocusGained);
                _rootView.removeListener("GameEvent_APPLICATION_FOCUS_LOST", onGameFocusLost);
			}
		}
		
		private void onGamePausedEvent(IEvent dataEvent) {
			_musicPlayer.pauseMusic();
		}
		
		private void onGameResumedEvent(IEvent dataEvent) {
			//check if the user is playing music and if not, resume normal music
			if(!this.isUserMusicPlaying())
			{
				//Check if the music was not initially played
				//We need to check because the game may be started with the music off and this event will be fired
				if(!_musicPlayer.isMusicSet()) {
					// Starts the remembered track, then clears the name so a later resume does not
					// start it again from here.
					if(!String.IsNullOrEmpty(_audioName)) {
						_musicPlayer.playMusic(_audioName, _audioParams);
						_audioName = String.Empty;
					}
				}
				else {
					_musicPlayer.resumeMusic();
				}
			}
		}
		
		private void onGameFocusGained(IEvent dataEvent) {
			//un-Mute audio because the user came back to the game
			_musicPlayer.mute = false;
			_sfxPlayer.mute = false;
		}
		
		private void onGameFocusLost(IEvent dataEvent) 
		{
			//Mute audio, so we don't have out of focus sounds
			_musicPlayer.mute = true;
			_sfxPlayer.mute = true;
		}

        /* Utils methods
         ****************************************************/
        private bool isUserMusicPlaying()
        {
            try
            {
                // The Java class is looked up on each check and disposed by using. Any exception
                // from the call is logged and treated as no other music playing, which lets the
                // game's music play.
                using (var mainActivity = new UnityEngine.AndroidJavaClass("calvetra.game.selmelin.MSMainActivity"))
                {
                    return mainActivity.CallStatic<Boolean>("isOtherMusicPlaying");
                }
            }
            catch (Exception)
            {
                Logger.LogError(LogGroups.Audio, "MSMainActivity not found");
                return false;
            }
        }
    }
}
