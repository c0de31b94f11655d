using Slingshot.Assets;
using System;
using Lanmefen.Logging;

namespace Slingshot.Audio.Config {
	public class AudioDatabase
	{
		private const string AUDIO_DEFINITIONS_NAME = "audio_definitions";
		private const string AUDIO_VARIATIONS_NAME = "audio_variations";
		private const string AUDIO_EVENTS_NAME = "audio_events";
		private const string AUDIO_GROUPS_NAME = "audio_groups";
		
		private AudioDefinitionsData _audioDefinitions;
		private AudioVariationsData _audioVariations;
		private AudioGroupsData _audioGroups;
		private AudioEventsData _audioEvents;
		
		/// <summary>
		/// The pack must hold all four XML assets; a missing or non-XML asset fails when its XML is
		/// read.
		/// </summary>
		public AudioDatabase(IAssetPack audioConfigPack) {
			XMLAsset defsAsset = audioConfigPack.getAsset(AUDIO_DEFINITIONS_NAME) as	XMLAsset;
			XMLAsset varsAsset = audioConfigPack.getAsset(AUDIO_VARIATIONS_NAME) as	XMLAsset;
			XMLAsset eventsAsset = audioConfigPack.getAsset(AUDIO_EVENTS_NAME) as XMLAsset;
			XMLAsset groupsAsset = audioConfigPack.getAsset(AUDIO_GROUPS_NAME) as XMLAsset;
					
			_audioDefinitions = new AudioDefinitionsData(defsAsset.getXml());
			_audioVariations = new AudioVariationsData(varsAsset.getXml());
			_audioGroups = new AudioGroupsData(groupsAsset.getXml());
			_audioEvents = new AudioEventsData(eventsAsset.getXml());
		}
		
		public string[] getFilesInGroup(string groupName) {
			return _audioGroups.getFilesInGroup(groupName);
		}

		// Returns the audio paramaters for the file specified (minus the variation name!) e.g. "some_cash_sound_08"
		public AudioParameters getAudioParameters(string name) {
			AudioDescription audioDesc = _audioDefinitions.findAudioDescription(name);
			// Unknown sounds fall back to default parameters instead of null.
			if (audioDesc == null) {
				return AudioParameters.defaults;
			}
			return audioDesc.parameters;
		}
		
		// Gets the raw sounds for an event e.g. loop1, win3, spin 8, by ClassName (e.g. "reel1 main") and the unqualified
		// event name e.g. "wild pop"
		public string[] getSoundsForAudioEvent(string classifier, string name) {
			return _audioEvents.getSoundsInAudioEvent(classifier, name);
		}
		
		// Given the unqualified name of a sound (e.g. some_cash_sound), returns a randomly chosen sound variation
		// from this sound e.g. some_cash_sound_08
		public string getRandomVariationForSound(string name) {
			AudioVariationDescription varDesc = _audioVariations.getVariationByName(name);
			if (varDesc != null) {
				// A new Random is created on each call, so rapid calls may get the same seed and
				// pick the same variation.
				var rand = new System.Random();
				// The upper bound is exclusive, so any index of the array can be chosen.
				int variation = rand.Next(0, varDesc.variations.Length);
				return varDesc.variations[variation];
			}
			return null;
		}
	}
}
