/*
 * Plays one display state on a target element. It puts child elements into static poses, runs
 * DOTween sequences built from tween animations, starts particle systems, and signals completion
 * after the requested number of passes. setupDisplayState caches children, tween animations and
 * particles once, and playDisplayState then sets the repeat count and speed and calls playOnce.
 * Each non-empty sequence's OnComplete goes to childAnimCompleted, which counts finishes and
 * queues onComplete on the main thread; onComplete either dispatches signalComplete or stops and
 * replays. stop kills sequences, halts particles and advances _alarmPass, so delayed show alarms
 * from earlier passes do nothing.
 */
using Slingshot.Core;
using System.Collections.Generic;
using DG.Tweening;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Slingshot.Display
{
	public class DisplayState : IDisplayState
	{
		protected IDisplayStateDescription	_displayStateDescription;
		protected IDisplayElement			_target;
		/// <summary>
		/// Counts the passes still to play; onComplete counts it down and decides between
		/// dispatching and replaying.
		/// </summary>
		protected int						_repeatCount;
		protected float						_playbackSpeed;

		protected List<IDisplayElement>						_childTargets;
		/// <summary>
		/// Caches resolved children by instance name; getChildTarget adds to it only on a
		/// successful search.
		/// </summary>
		protected Dictionary<string, IDisplayElement>		_childTargetsByName;

		/// <summary>
		/// _animationsToComplete counts the tween animations built at setup.
		/// _animationsToCompleteSafe is the per-pass copy, reduced for each sequence that comes
		/// back with no tweens.
		/// </summary>
		protected int										_animationsToComplete;
		protected int										_animationsToCompleteSafe;
		protected int										_animationsCompleted;
		protected List<Sequence>							_tweenSequences;
		protected List<TweenAnimation>						_tweenAnimations;
		protected uint										_numTimelines;

		protected List<IParticleDisplayElement>				_particles;

		protected IStaticDisplayStateReference[]			_staticReferences;
		protected int										_numStaticReferences;

		protected bool										_isSetup;
		protected bool										_complete;
		/// <summary>
		/// Each pass's alarm callbacks capture this value when they are created. stop increments
		/// it, so an alarm created before a stop skips its work when it fires.
		/// </summary>
		protected int										_alarmPass;


		public DisplayState( IDisplayElement target, IDisplayStateDescription displayStateDescription )
		{
			_target = target;
			_displayStateDescription = displayStateDescription;

			//prepare
			_tweenAnimations = new List<TweenAnimation>();
			_particles = new List<IParticleDisplayElement>();
			_childTargets = new List<IDisplayElement>();
			_childTargetsByName = new Dictionary<string, IDisplayElement>();
		}


		public IDisplayStateDescription displayStateDescription
		{
			get { return _displayStateDescription; }
		}


		/// <summary>
		/// Checks the name cache first, then searches the target's hierarchy and caches only hits.
		/// A name that is not found is therefore searched again on every call.
		/// </summary>
		protected IDisplayElement getChildTarget( string instanceName ) 
		{
			IDisplayElement childTarget = null;
			_childTargetsByName.TryGetValue( instanceName, out childTarget );
			if( childTarget == null )
			{
				childTarget = _target.getChildElementByName(instanceName,true);
				if( childTarget != null )
				{
					_childTargets.Add( childTarget );
					_childTargetsByName[instanceName] = childTarget;
				}
			}
			return childTarget;
		}


		public void setupDisplayState()
		{
			// Runs once per instance and does nothing without a description. playDisplayState
			// calls it when needed.
			if( _isSetup || _displayStateDescription == null ) return;

			//cache staticRefs
			_staticReferences = _displayStateDescription.staticReferences;
			_numStaticReferences = _staticReferences.Length;

			//cache targets
			IDisplayElement childTarget;
			IDisplayStateReference stateInfo;

			// Looks up each static reference's child here only to fill the cache; the results are
			// used again in playOnce.
			for( int i = 0; i < _numStaticReferences; i++ )
			{
				stateInfo = _staticReferences[i];
				childTarget = getChildTarget( stateInfo.target );
			}

			//store tween animations
			for( int i = 0; i < displayStateDescription.tweenAnimationReferences.Length; i++ )
			{
				stateInfo = displayStateDescription.tweenAnimationReferences[i];
				// The animation description is looked up by the reference's target name. A tween
				// is built only when both that description and the child exist, and each built
				// animation adds one to the expected completion count.
				ITweenAnimationDescription tweenAnimInfo = displayStateDescription.getTweenAnimationByExpectedTargetName( stateInfo.target );
				if( tweenAnimInfo != null )
				{
					childTarget = getChildTarget( stateInfo.target );
					if( childTarget != null )
					{
						TweenAnimationBuilder tweenAnimationBuilder = new TweenAnimationBuilder( tweenAnimInfo );
				
						// The cast to DisplayElement is needed to reach displayObject, which the
						// builder animates.
						tweenAnimationBuilder.build( (childTarget as DisplayElement).displayObject );
						TweenAnimation tweenAnimation = tweenAnimationBuilder.getAnimation() as TweenAnimation;

						_tweenAnimations.Add( tweenAnimation );
						_animationsToComplete ++;
					}
				}
			}

			//store child targets for particles
			for( int i = 0; i < displayStateDescription.particleReferences.Length; i++ )
			{
				stateInfo = displayStateDescription.particleReferences[i];
				IParticleDisplayElement childElem = getChildTarget( stateInfo.target ) as IParticleDisplayElement;
				if( childElem != null )
				{
					// Particle systems are stopped at setup, so they start only when a pass
					// begins.
					stopParticleSystem( childElem );
					_particles.Add( childElem );
				}
			}

			_playbackSpeed = 1;
			_isSetup = true;
		}


		public void playDisplayState( int repeatCount=1, float playbackSpeed=1.0f )
		{
			_complete = false;
			_repeatCount = repeatCount;

			// Setup runs before setPlaybackSpeed because setup resets the speed to 1 and would
			// otherwise overwrite the requested value.
			if( !_isSetup ) setupDisplayState();

			setPlaybackSpeed( playbackSpeed );
			playOnce();
		}


		public void setPlaybackSpeed(float playbackSpeed)
		{
			_playbackSpeed = playbackSpeed;
		}


		protected void playOnce()
		{
			_animationsCompleted = 0;
			_animationsToCompleteSafe = _animationsToComplete;
			// Copied for the alarm lambdas below; a stop before an alarm fires changes _alarmPass,
			// so that alarm does not show its child.
			int pass = _alarmPass;

            //Prepare the references
            Dictionary<string, float> hashShowChild = new Dictionary<string, float>();
            if (_numStaticReferences > 0)
            {
                IStaticDisplayStateReference stateInfo;
                float startTime;
                IDisplayElement childTarget;

                for (int i = 0; i < _numStaticReferences; i++)
                {
                    stateInfo = _staticReferences[i];
                    childTarget = getChildTarget(stateInfo.target);
                    if (childTarget != null)
                    {
                        childTarget.visible = stateInfo.visible;
                        if (stateInfo.hasState)
                        {
                            // Position comes from the static x and y, shifted by the scaled frame
                            // offset when the child has an image description. For example, x 10
                            // with scaledFrameX 4 gives 14.
                            childTarget.position = new Vector2(stateInfo.x, stateInfo.y);
                            var imageDisplayDescription = childTarget.description as IImageDisplayElementDescription;
                            if (imageDisplayDescription != null)
                                childTarget.position += new Vector2(imageDisplayDescription.scaledFrameX, imageDisplayDescription.scaledFrameY);
                            childTarget.scaleX = stateInfo.scaleX;
                            childTarget.scaleY = stateInfo.scaleY;
                            childTarget.rotation = stateInfo.rotation;
                            childTarget.alpha = stateInfo.alpha;

                            startTime = stateInfo.startTime;
                            // A zero startTime means the child is not shown later. A non-zero one
                            // is recorded by name, with a later entry for the same name replacing
                            // the earlier one, and starts an alarm that sets the child visible
                            // with alpha 1.
                            if (startTime != 0)
                            {
                                if (hashShowChild.ContainsKey(childTarget.name))
                                    hashShowChild[childTarget.name] = startTime;
                                else
                                    hashShowChild.Add(childTarget.name, startTime);

                                TimerPlus.startAlarm(startTime, target => { if (pass == _alarmPass) showChildTarget(target); }, childTarget);
                            }
                        }
                    }
                }
            }

			//fire all the tween animations
			if( _tweenSequences == null)
			{
				_tweenSequences = new List<Sequence>();
			}
			int numTweenAnims = ( _tweenAnimations != null ) ? _tweenAnimations.Count : 0;
			for( int i = 0; i < numTweenAnims; i ++ )
			{
				bool sequenceHasTweens = false;

                // Each animation's delay is the start time recorded for its target's name, or 0. A
                // repeat count of 1 is passed because repeats are driven by onComplete here.
                Sequence tweenSequence = _tweenAnimations[i].playAnimationOnTarget(ref sequenceHasTweens, _playbackSpeed, 1, hashShowChild.ContainsKey(_tweenAnimations[i]._target.name) ? hashShowChild[_tweenAnimations[i]._target.name] : 0);
				if( sequenceHasTweens )
				{
					tweenSequence.OnComplete (childAnimCompleted);
					_tweenSequences.Add( tweenSequence ); //so we can stop them if need to
				}
				else
				{
					// A sequence with no tweens gets no OnComplete, and it is taken out of the
					// expected count so the completion count can still be reached.
					_animationsToCompleteSafe--;
					if( _animationsToCompleteSafe < 0 ) _animationsToCompleteSafe = 0;
				}
			}



			// If every built animation produced an empty sequence, no OnComplete can fire, so the
			// pass ends here with stop and dispatch and the particles are not started. When no
			// animations were built at all, the pass continues and nothing is dispatched here.
			if( _animationsToCompleteSafe == 0 && _animationsToComplete != 0)
			{
			  stop();
			  _signalComplete.Dispatch(_target);
			  return;
			}

            //fire all the particle systems
            int numParticles = (_particles != null) ? _particles.Count : 0;
			for( int i = 0; i < numParticles; i++ ) 
			{
                float time = 0.0f;
                if (hashShowChild.ContainsKey(_particles [i].name))
                    time = hashShowChild[_particles[i].name];
				// Each particle system starts with its child's recorded start time, or 0.
				startParticleSystem( _particles[i], time);
			}


            //Delete the references
            hashShowChild.Clear ();
            hashShowChild = null;



		}


		/// <summary>
		/// With a repeat count of 2, the first pass leaves 1 and replays, and the second reaches 0,
		/// stops and dispatches with no replay. With -1 the countdown is skipped and every pass
		/// replays. With 0, nothing is dispatched or replayed. Once disposed, the state no longer
		/// replays.
		/// </summary>
		protected void onComplete()
		{
			if( _repeatCount > 0)
			{
				_repeatCount--;
				if( _repeatCount == 0)
				{
					stop();
					_signalComplete.Dispatch(_target);
				}
			}

			if( _repeatCount != 0 && !isDisposed)
			{
				stop();
				playOnce();
			}
		}


		protected void startParticleSystem( IParticleDisplayElement childTarget, float time)
		{
			childTarget.start(time);
		}


		protected void stopParticleSystem( IParticleDisplayElement childTarget)
		{
			childTarget.stop();
		}

        /// <summary>
        /// Receives the element boxed by the alarm, then sets it visible and sets alpha to 1
        /// through a DisplayElement cast.
        /// </summary>
        protected void showChildTarget(object childTarget)
        {
            (childTarget as IDisplayElement).visible = true;
            (childTarget as DisplayElement).alpha = 1.0f;
        }
			

		/// <summary>
		/// Stops each tween animation, kills and clears the sequences, and stops the particles.
		/// _complete is set unless the repeat count is -1, and _alarmPass advances so pending
		/// alarms do nothing.
		/// </summary>
		public void stop()
		{

            //Additional check
            if (_tweenAnimations != null)
            {
                for (int i = 0; i < _tweenAnimations.Count; i++)
                {
                    _tweenAnimations[i].stop();
                }
            }

            //Stop ALL the tween sequences
            if (_tweenSequences != null)
            {
                for (int i = 0; i < _tweenSequences.Count; i++)
                {
                    _tweenSequences[i].Kill();
                }
                _tweenSequences.Clear();
            }

            //Reset all the particles
            if (_particles != null)
            {
                for (int i = 0; i < _particles.Count; i++)
                {
                    stopParticleSystem(_particles[i]);
                }
            }

			if( _repeatCount != -1 ) _complete = true;
			_alarmPass++;

		}


		/// <summary>
		/// Called by each non-empty sequence's OnComplete. When the count reaches this pass's
		/// expected total, onComplete is queued through Loom onto the main thread instead of
		/// running inside the tween callback.
		/// </summary>
		protected void childAnimCompleted()
		{
			_animationsCompleted ++;
			if( _animationsCompleted >= _animationsToCompleteSafe)
			{
				Lanmefen.Util.Loom.QueueOnMainThread(onComplete, true);
			}
		}


		//------------- signal meta stuff
		private Signal<IDisplayElement>						_signalComplete = new Signal<IDisplayElement>();
		public Signal<IDisplayElement>						signalComplete 				{ get { return _signalComplete; } }





		//dispose


		public void Dispose()
		{
			// Playback is stopped before the caches, animations and listeners are released.
			stop ();

			_staticReferences = null;
			_numStaticReferences = 0;

			_childTargets.Clear();
			_childTargets = null;
            for (int i = 0; i < _tweenAnimations.Count; i++)
            {
                _tweenAnimations[i].Dispose();
                _tweenAnimations[i] = null;
            }
			_tweenAnimations.Clear();
			_tweenAnimations = null;

			_tweenSequences = null;

			_childTargetsByName.Clear();

			_signalComplete.RemoveAllListeners();
			// Clearing _target is what makes isDisposed true, which onComplete checks before
			// replaying.
			_target = null;
		}


		public bool isDisposed                  { get { return (_target == null) ? true : false; } }
	}
}
