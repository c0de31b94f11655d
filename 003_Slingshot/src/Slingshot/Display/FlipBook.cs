/*
 * Plays one of several labelled MovieClips on a UI Image, advancing the current clip every frame
 * by the ServerTime tick scaled by speedMultiplier. initialize must run before any label is added,
 * and the first label added becomes the current one. Switching labels stops the old clip, moves
 * the completion listener to the new clip and rewinds it. Completion of the current clip is
 * re-dispatched through flipbookCompleteSignal. Dispose clears clips and state and resets the
 * image colour.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine.UI;
using Slingshot.Rest;
using Slingshot.Core;
using Slingshot.Assets;

namespace Slingshot.Display
{
	public class FlipBook : MonoBehaviour, IFlipBook
	{
		private Dictionary<string, MovieClip> _movieClipsByLabel;
		private MovieClip _currentMovieClip;
		private string _currentLabel;
		private Signal _flipbookCompleteSignal = new Signal();
		private Image _image;
		private float _speedMultiplier = 1f;

		public Image image
		{
			get
			{
				if (_image == null)
				{
					// Takes the first Image among the children, including inactive ones. If there
					// is none, the empty array makes the indexing throw.
					_image = this.GetComponentsInChildren<Image>(true)[0];
				}
				return _image;
			}
		}

		public void initialize()
		{
			_movieClipsByLabel = new Dictionary<string, MovieClip>();
		}

		public float speedMultiplier
		{
			get { return _speedMultiplier; }
			set { _speedMultiplier = value; }
		}

		public void setMaterialFromMetasprite(MetaSprite metasprite)
		{
			// Only the first shared blend material of the metasprite is used.
			this.image.material = metasprite._sharedBlendMaterials[0];
		}

		void Update()
		{
			if (_currentMovieClip != null)
			{
				// The tick is multiplied by 0.001 before advancing. For example, tick 16 with
				// multiplier 2 advances the clip by 0.032.
				_currentMovieClip.advanceTime((ServerTime.Instance.getTick()) * _speedMultiplier * 0.001f);
			}
		}

		public void Dispose()
		{
			// The map is nulled, so initialize must run again before addLabelWithMovieClip,
			// hasLabel or labels are used.
			_movieClipsByLabel = null;
			_currentMovieClip = null;
			_currentLabel = null;
			_speedMultiplier = 1f;
			if (_image != null)
				_image.color = Color.white;
		}

		public void addLabelWithMovieClip(string label, MovieClip movieClip)
		{
			if (_movieClipsByLabel.ContainsKey(label))
			{
				_movieClipsByLabel[label] = movieClip;
			}
			else
			{
				_movieClipsByLabel.Add(label, movieClip);
			}
			// Only the first label added selects itself. Later labels are just registered, or
			// replace an existing entry without rebinding the current clip.
			if (_currentLabel == null)
			{
				gotoLabel(label);
			}
		}

		public void gotoLabel(string label)
		{
			if (_currentMovieClip != null)
			{
				_currentMovieClip.stop();

				// Going to the same label keeps the clip and its listener; the clip is only
				// stopped here and rewound below.
				if (label != _currentLabel)
				{
					_currentMovieClip.signalMovieClipComplete.RemoveListener(this.onMovieClipComplete);
					_currentMovieClip = null;
					_currentLabel = null;
				}
			}

			MovieClip newMovieClip = null;
			// If the label is unknown after switching away from another label, nothing is current
			// afterwards.
			_movieClipsByLabel.TryGetValue(label, out newMovieClip);
			if (newMovieClip != null)
			{
				if (newMovieClip != _currentMovieClip)
				{
					_currentMovieClip = newMovieClip;
					_currentMovieClip.signalMovieClipComplete.AddListener(this.onMovieClipComplete);
					_currentLabel = label;
				}
				
				_currentMovieClip.currentFrame = 0; // must be called after  setting _currentMovieClip
			}
		}

		public bool hasLabel(string label)
		{
			return _movieClipsByLabel.ContainsKey(label);
		}

		public void gotoAndPlay(string label)
		{
			gotoLabel(label);

			if (_currentMovieClip != null)
			{
				_currentMovieClip.play();
				// loop is cleared after play, so gotoAndPlay always plays the clip once.
				_currentMovieClip.loop = false;
			}
		}

		public void restartCurrentMovieClip()
		{
			if (_currentMovieClip != null)
			{
				_currentMovieClip.currentFrame = 0;
				_currentMovieClip.play();
			}
		}

		public void stop()
		{
			if (_currentMovieClip != null)
			{
				_currentMovieClip.stop();
			}
		}

		public void pause()
		{
			if (isPlaying())
			{
				_currentMovieClip.pause();
			}
		}

		public void play()
		{
			if (!isPlaying() && _currentMovieClip != null)
			{
				_currentMovieClip.play();
			}
		}

		public bool isLooping
		{
			get { return _currentMovieClip != null && _currentMovieClip.loop; }
			set
			{
				if (_currentMovieClip != null)
					_currentMovieClip.loop = value;
			}
		}

		public bool isPlaying()
		{
			return _currentMovieClip != null && _currentMovieClip.isPlaying;
		}

		public bool isComplete()
		{
			return _currentMovieClip != null && _currentMovieClip.isComplete;
		}

		private MovieClip currentMovieClip
		{
			get { return _currentMovieClip; }
		}

		public string currentLabel
		{
			get { return _currentLabel; }
		}

		public List<string> labels
		{
			// Returns a copy, so callers cannot alter the map's keys through it.
			get { return new List<string>(_movieClipsByLabel.Keys); }
		}

		public int currentNumFrames
		{
			get { return (_currentMovieClip == null) ? 0 : _currentMovieClip.numFrames; }
		}

		public float currentTotalTime
		{
			get { return (_currentMovieClip == null) ? 0 : _currentMovieClip.totalTime; }
		}

		public float getTotalTime(string label)
		{
			MovieClip movieClip = null;
			_movieClipsByLabel.TryGetValue(label, out movieClip);
			return (movieClip == null) ? 0 : movieClip.totalTime;
		}

		private void onMovieClipComplete()
		{
			_flipbookCompleteSignal.Dispatch();
		}

		public Signal flipbookCompleteSignal
		{
			get { return _flipbookCompleteSignal; }
		}
	}
}
