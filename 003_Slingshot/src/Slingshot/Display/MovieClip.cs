using strange.extensions.signal.impl;
using Slingshot.Assets;

namespace Slingshot.Display
{
	/// <summary>
	/// Plays the sprites of one flipbook sequence on its image, one frame after another. Each frame
	/// lasts 1/fps seconds unless setFrameDuration says otherwise. A clip that does not loop stops on
	/// its last frame and dispatches signalMovieClipComplete.
	/// </summary>
	public class MovieClip
	{
		private MovieClipData _data;
		private float[] _durations;
		private int _currentFrame;
		private float _frameTime;
		private bool _playing;
		private bool _loop = true;
		private bool _complete;
		private Signal _signalMovieClipComplete = new Signal();

		public MovieClip(MovieClipData data)
		{
			_data = data;
			int fps = data.flipbookDiscription.fps;
			_durations = new float[data.metaSprites.Count];
			for (int i = 0; i < _durations.Length; i++)
			{
				_durations[i] = fps > 0 ? 1f / fps : 0f;
			}
			showFrame();
		}

		public void setFrameDuration(int index, float duration)
		{
			if (index < _durations.Length)
			{
				_durations[index] = duration;
			}
		}

		public void advanceTime(float seconds)
		{
			if (!_playing || _durations.Length == 0 || totalTime <= 0f)
			{
				return;
			}

			_frameTime += seconds;
			int frame = _currentFrame;
			while (_frameTime >= _durations[frame])
			{
				_frameTime -= _durations[frame];
				if (frame < _durations.Length - 1)
				{
					frame++;
				}
				else if (_loop)
				{
					frame = 0;
				}
				else
				{
					_frameTime = 0f;
					_playing = false;
					_complete = true;
					break;
				}
			}

			if (frame != _currentFrame)
			{
				_currentFrame = frame;
				showFrame();
			}
			if (_complete && !_playing)
			{
				_signalMovieClipComplete.Dispatch();
			}
		}

		public void play()
		{
			if (_complete)
			{
				currentFrame = 0;
			}
			_playing = true;
		}

		public void pause()
		{
			_playing = false;
		}

		public void stop()
		{
			_playing = false;
			currentFrame = 0;
		}

		public int currentFrame
		{
			get { return _currentFrame; }
			set
			{
				_currentFrame = (_durations.Length == 0) ? 0 : System.Math.Max(0, System.Math.Min(value, _durations.Length - 1));
				_frameTime = 0f;
				_complete = false;
				showFrame();
			}
		}

		public bool loop
		{
			get { return _loop; }
			set { _loop = value; }
		}

		public bool isPlaying
		{
			get { return _playing; }
		}

		public bool isComplete
		{
			get { return _complete; }
		}

		public int numFrames
		{
			get { return _durations.Length; }
		}

		public float totalTime
		{
			get
			{
				float total = 0f;
				for (int i = 0; i < _durations.Length; i++)
				{
					total += _durations[i];
				}
				return total;
			}
		}

		public Signal signalMovieClipComplete
		{
			get { return _signalMovieClipComplete; }
		}

		/// <summary>
		/// Puts the current frame's sprite on the image, sized and pivoted as the builder measured it.
		/// </summary>
		private void showFrame()
		{
			if (_data.image == null || _durations.Length == 0)
			{
				return;
			}
			MetaSprite frame = _data.metaSprites[_currentFrame];
			_data.image.sprite = frame._sprite;
			_data.image.rectTransform.sizeDelta = frame._size;
			_data.image.rectTransform.pivot = frame._pivot;
		}
	}
}
