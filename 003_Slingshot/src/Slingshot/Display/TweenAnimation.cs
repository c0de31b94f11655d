/*
 * Turns a tween animation description into one DOTween Sequence on a Unity GameObject. For each
 * animated property, every keyframe becomes a tween on the target's transform or a sub-sequence of
 * fades on its Graphics or Renderer materials. Each of these is wrapped in a CustomKeyframeOrder
 * with its start offset, and the list is sorted with CustomKeyframeComparing and inserted into the
 * sequence at those offsets. playAnimationOnTarget sets a ref flag when anything was added and
 * keeps the sequence so stop can kill it. Dispose only marks the instance complete and drops the
 * target.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

namespace Slingshot.Display
{
    /// <summary>
    /// Sorts keyframe entries by start offset in ascending order, breaking ties by timeValue in
    /// descending order.
    /// </summary>
    public class CustomKeyframeComparing : IComparer<CustomKeyframeOrder>
    {
        public CustomKeyframeComparing()
        {}

        #region IComparer Members

        /// <summary>
        /// For example, an offset of 0.5 sorts before 1.0 whatever the timeValues. With equal
        /// offsets of 0.5, timeValue 3 sorts before timeValue 1 because y is compared against x.
        /// </summary>
        public int Compare(CustomKeyframeOrder x, CustomKeyframeOrder y)
        {
            float default_x = x.AnimationDuration;
            float default_y = y.AnimationDuration;

            float value_x = x.TimeValue;
            float value_y = y.TimeValue;

            int i = default_x.CompareTo(default_y);
            if (i != 0)
                return i;
            return value_y.CompareTo(value_x);
        }

        #endregion
    }

    /// <summary>
    /// Pairs a built tween or sequence with its insertion offset, which is held in
    /// AnimationDuration, and with its keyframe's timeValue, used as the sort tie-break.
    /// </summary>
    public class CustomKeyframeOrder
    {
        private float _animationDuration;
        private int _timeValue;
        private object _obj;

        public CustomKeyframeOrder(float animationDuration, int timeValue, object obj)
        {
            _animationDuration = animationDuration;
            _timeValue = timeValue;
            _obj = obj;
        }

        public float AnimationDuration
        {
            get { return _animationDuration; }
        }

        public int TimeValue
        {
            get { return _timeValue; }
        }

        public object TweenObject
        {
            get { return _obj; }
        }
    }

    public class TweenAnimation : Animation, IDisposable, IAnimation, ITweenAnimation
	{

		/// <summary>
		/// Public because DisplayState reads its name to look up delayed start times.
		/// </summary>
		public GameObject _target;					//target

		/// <summary>
		/// Set by Dispose; isDisposed reports this flag.
		/// </summary>
		protected bool _complete;					//is it complete?
		protected float _delay;
		protected int _keyframesCount;


		protected Sequence _currentSequence;		//currently playing

		private const float RAD_TO_DEGREE = 57.288353f;

		public TweenAnimation(GameObject target, ITweenAnimationDescription animationDescription) : base(animationDescription)
		{
			_target = target;
		}

		public ITweenAnimationDescription tweenAnimationDescription  { get { return animationDescription as ITweenAnimationDescription; } }



		/// <summary>
		/// Builds a sequence of tweens for all the animated properties of the target.
		/// </summary>
		/// <returns>The sequence holding the tweens.</returns>
		/// <param name="sequenceHasTweens">Set to true if any tween was added to the sequence.</param>
		/// <param name="speed">Speed.</param>
		/// <param name="repeatCount">Repeat count.</param>
		/// <param name="delay">Delay.</param>
		public Sequence playAnimationOnTarget(ref bool sequenceHasTweens, float speed=1.0f, int repeatCount=1, double delay=0.0)
		{
			// Each call creates a new sequence and stores it in _currentSequence, which stop
			// kills.
			_currentSequence = DOTween.Sequence();
			sequenceHasTweens = false; //are there any tweens that we need to pay attention to on this sequence?

			for( int i = 0 ;i < tweenAnimationDescription.properties.Count; i ++)
			{
				TweenAnimationProperty property = tweenAnimationDescription.properties[i];

				// Both values are reset for each property. rotation holds the last absolute angle
				// so each keyframe tweens only the change from it, and prevPos holds the last end
				// point so path tweens chain on from it.
				float       rotation = 0.0F;
				Vector3     prevPos = Vector3.zero;

                if (property.keyframes.Count > 0)
                {
                    List<CustomKeyframeOrder> resultTimeValueOrder = new List<CustomKeyframeOrder>();

                    for (int j = 0; j < property.keyframes.Count; j++)
                    {
                        Tweener tweenAnimation = null;
                        Sequence sequenceTweenAnimation = null;
                        // Tween length is the keyframe's frameDuration divided by speed; for
                        // example, 0.6 at speed 2 gives 0.3.
                        float animationDuration = property.keyframes[j].frameDuration / speed;

                        float x = 0.0F;
                        float y = 0.0F;

                        switch (property.type)
                        {
                            case "xy":
                                // When the X keyframe has a bezier, a four-point path is built
                                // starting from the previous end point. The next three points pair
                                // the three X bezier values with the three Y bezier values. If the
                                // Y keyframe has no bezier, its single y value is used for all
                                // three.
                                if (property.keyframes[j].properties.Contains("bezier"))
                                {
                                    Vector3[] pathMovement = new Vector3[4];

                                    // An end point of exactly zero is treated as unknown and
                                    // replaced by the target's current local position.
                                    if (prevPos == Vector3.zero)
                                    {
                                        prevPos = _target.transform.localPosition;
                                    }
                                    pathMovement[0] = prevPos;
                                    for (int numBezierValues = 0; numBezierValues < 3; numBezierValues++)
                                    {
                                        // TryParse leaves 0 when the text does not parse, whereas
                                        // the float.Parse calls in this method throw on such text.
                                        float.TryParse((property.keyframes[j].properties["bezier"] as List<Single>)[numBezierValues].ToString(), out x);
                                        if (property.keyframesY[j].properties.Contains("bezier"))
                                        {
                                            float.TryParse((property.keyframesY[j].properties["bezier"] as List<Single>)[numBezierValues].ToString(), out y);
                                        }
                                        else
                                        {
                                            y = float.Parse(property.keyframesY[j].properties["y"].ToString());
                                        }
                                        pathMovement[numBezierValues + 1] = new Vector3(x, y, 0.0F);
                                    }
                                    prevPos = pathMovement[3];

                                    // Path tweens run CatmullRom through the points with DOTween's
                                    // default ease, since no SetEase is applied, unlike the linear
                                    // moves.
                                    tweenAnimation = _target.transform.DOLocalPath(pathMovement, animationDuration, PathType.CatmullRom, PathMode.Full3D)
                                                                .SetDelay((float)delay);
                                }
                                else
                                {
                                    // Without an X bezier, a plain y gives a straight linear move
                                    // to (x, y). A Y bezier instead gives a path with x fixed and
                                    // y taking the three bezier values.
                                    x = float.Parse(property.keyframes[j].properties["x"].ToString());

                                    if (property.keyframesY[j].properties.Contains("y"))
                                    {
                                        y = float.Parse(property.keyframesY[j].properties["y"].ToString());
                                        prevPos = new Vector3(x, y);
                                        tweenAnimation = _target.transform.DOLocalMove(prevPos, animationDuration)
                                                                    .SetEase(Ease.Linear)
                                                                    .SetDelay((float)delay);
                                    }
                                    else
                                    {
                                        Vector3[] pathMovement = new Vector3[4];

                                        if (prevPos == Vector3.zero)
                                        {
                                            prevPos = _target.transform.localPosition;
                                        }
                                        pathMovement[0] = prevPos;

                                        for (int numBezierValues = 0; numBezierValues < 3; numBezierValues++)
                                        {
                                            float.TryParse((property.keyframesY[j].properties["bezier"] as List<Single>)[numBezierValues].ToString(), out y);
                                            pathMovement[numBezierValues + 1] = new Vector3(x, y, 0.0F);
                                        }
                                        // The next path starts from the fixed x and the last
                                        // bezier y.
                                        prevPos = new Vector3(x, y, 0.0F);

                                        tweenAnimation = _target.transform.DOLocalPath(pathMovement, animationDuration, PathType.CatmullRom, PathMode.Full3D)
                                                                    .SetDelay((float)delay);
                                    }
                                }
                                break;
                            case "x":
                                if (property.keyframes[j].properties.Contains("bezier"))
                                {
                                    float.TryParse((property.keyframes[j].properties["bezier"] as List<Single>)[0].ToString(), out x);
                                }
                                else
                                {
                                    // The property type string doubles as the keyframe key, here
                                    // "x"; the scaleX and scaleY cases do the same.
                                    x = float.Parse(property.keyframes[j].properties[property.type].ToString());
                                }

                                tweenAnimation = _target.transform.DOLocalMoveX(x, animationDuration, false)
                                                                    .SetEase(Ease.Linear)
                                                                    .SetDelay((float)delay);

                                break;
                            case "y":
                                if (property.keyframes[j].properties.Contains("bezier"))
                                {
                                    float.TryParse((property.keyframes[j].properties["bezier"] as List<Single>)[0].ToString(), out y);
                                }
                                else
                                {
                                    // A y that does not parse becomes 0 instead of throwing,
                                    // unlike the x case.
                                    float.TryParse(property.keyframes[j].properties[property.type].ToString(), out y);
                                }

                                tweenAnimation = _target.transform.DOLocalMoveY(y, animationDuration, false)
                                                                    .SetEase(Ease.Linear)
                                                                    .SetDelay((float)delay);

                                break;
                            case "scale":
                                if (property.keyframes[j].properties.Contains("bezier"))
                                {
                                    float.TryParse((property.keyframes[j].properties["bezier"] as List<Single>)[0].ToString(), out x);

                                }
                                else
                                {
                                    x = float.Parse(property.keyframes[j].properties["scaleX"].ToString());
                                }

                                if (property.keyframesY[j].properties.Contains("bezier"))
                                {
                                    float.TryParse((property.keyframesY[j].properties["bezier"] as List<Single>)[0].ToString(), out y);
                                }
                                else
                                {
                                    y = float.Parse(property.keyframesY[j].properties["scaleY"].ToString());
                                }

                                // Scale keyframes read "scaleX" and "scaleY" from the X and Y
                                // keyframe lists, and z scale is set to 0.
                                tweenAnimation = _target.transform.DOScale(new Vector3(x, y, 0.0F), animationDuration)
                                                                    .SetEase(Ease.Linear)
                                                                    .SetDelay((float)delay);

                                break;
                            case "scaleX":
                                if (property.keyframes[j].properties.Contains("bezier"))
                                {
                                    float.TryParse((property.keyframes[j].properties["bezier"] as List<Single>)[0].ToString(), out x);
                                }
                                else
                                {
                                    x = float.Parse(property.keyframes[j].properties[property.type].ToString());
                                }

                                tweenAnimation = _target.transform.DOScaleX(x, animationDuration)
                                                                    .SetEase(Ease.Linear)
                                                                    .SetDelay((float)delay);
                                break;
                            case "scaleY":
                                if (property.keyframes[j].properties.Contains("bezier"))
                                {
                                    float.TryParse((property.keyframes[j].properties["bezier"] as List<Single>)[0].ToString(), out y);
                                }
                                else
                                {
                                    y = float.Parse(property.keyframes[j].properties[property.type].ToString());
                                }

                                tweenAnimation = _target.transform.DOScaleY(y, animationDuration)
                                                                    .SetEase(Ease.Linear)
                                                                    .SetDelay((float)delay);
                                break;
                            case "rotation":
                                float newRotation = 0.0F;
                                if (property.keyframes[j].properties.Contains("bezier"))
                                {
                                    // The keyframe value is multiplied by RAD_TO_DEGREE and
                                    // negated, so a value of 1.0 becomes about -57.29.
                                    newRotation = -((float)(RAD_TO_DEGREE * float.Parse((property.keyframes[j].properties["bezier"] as List<Single>)[0].ToString())));
                                }
                                else
                                {
                                    newRotation = -((float)(RAD_TO_DEGREE * float.Parse(property.keyframes[j].properties[property.type].ToString())));
                                }
                                // LocalAxisAdd adds to the current rotation, so only the
                                // difference from the previous keyframe is tweened. Keyframes 0.5
                                // then 1.0 give about -28.6 and then another -28.6.
                                float rot = newRotation - rotation;
                                rotation = newRotation;

                                tweenAnimation = _target.transform.DOLocalRotate(new Vector3(0, 0, rot), animationDuration, RotateMode.LocalAxisAdd)
                                                                    .SetEase(Ease.Linear)
                                                                    .SetDelay((float)delay);
                                break;
                            case "alpha":
                                object _value = property.keyframes[j].properties[property.type];
                                if (_value != null)
                                {
                                    // Includes inactive children. If any Graphic exists, the
                                    // target is activated first when it is inactive.
                                    Graphic[] graphics = _target.GetComponentsInChildren<Graphic>(true);
                                    float _finalValue = 1.0F;
                                    if (float.TryParse(_value.ToString(), out _finalValue))
                                    {
                                        if (!_target.activeSelf)
                                            if (graphics.Length > 0)
                                                _target.SetActive(true);
                                        int number = graphics.Length;
                                        if (number > 0)
                                        {
                                            //UI TEXTS || OTHER GUI
                                            sequenceTweenAnimation = DOTween.Sequence();
                                            for (int cI = 0; cI < number; cI++)
                                            {
                                                // Every Graphic is faded in parallel from time 0 of
                                                // the sub-sequence, except those whose name contains
                                                // this text.
                                                if (!graphics[cI].name.Contains("_Graphics_G_meterbound_base"))
                                                {
                                                    sequenceTweenAnimation.Insert(0.0F, graphics[cI].DOFade(_finalValue, animationDuration).SetEase(Ease.Linear).SetDelay((float)delay));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no Graphic at all, the shared material of every
                                            // Renderer under the target is faded instead. That
                                            // changes the material for every object that shares
                                            // it.
                                            Renderer[] __oArray = _target.GetComponentsInChildren<Renderer>(true);
                                            number = __oArray.Length;
                                            if (number > 0)
                                            {
                                                sequenceTweenAnimation = DOTween.Sequence();
                                                for (int cI = 0; cI < number; cI++)
                                                {
                                                    sequenceTweenAnimation.Insert(0.0F, __oArray[cI].sharedMaterial.DOFade(_finalValue, animationDuration).SetEase(Ease.Linear).SetDelay((float)delay));
                                                }

                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }

                        if (tweenAnimation != null)
                        {
                            // The offset is (duration - frameDuration) / speed; duration 1.0 with
                            // frameDuration 0.4 at speed 1 gives 0.6. timeValue is truncated to an
                            // int for the tie-break.
                            CustomKeyframeOrder order = new CustomKeyframeOrder (((float)property.keyframes [j].duration - property.keyframes [j].frameDuration) / speed, (int)property.keyframes [j].timeValue, tweenAnimation);
                            resultTimeValueOrder.Add (order);
                            sequenceHasTweens = true;
                        }
                        else if (sequenceTweenAnimation != null)
                        {
                            CustomKeyframeOrder order = new CustomKeyframeOrder (((float)property.keyframes [j].duration - property.keyframes [j].frameDuration) / speed, (int)property.keyframes [j].timeValue, sequenceTweenAnimation);
                            resultTimeValueOrder.Add (order);
                            sequenceHasTweens = true;
                            // Cleared so the next keyframe does not reuse this fade sequence.
                            sequenceTweenAnimation = null;
                        }
                    }
                    
                    if (resultTimeValueOrder.Count > 0)
                    {
                        IComparer<CustomKeyframeOrder> comparer = new CustomKeyframeComparing ();
                        // Entries are sorted by offset, then by timeValue in descending order,
                        // before they are inserted.
                        resultTimeValueOrder.Sort (comparer);
                        foreach (var item in resultTimeValueOrder)
                        {
                            Tween tweenA = (item.TweenObject as Tween);
                            if (tweenA != null)
                            {
                                // Every property's entries go into the same _currentSequence at
                                // their own offsets, so the properties play in parallel.
                                _currentSequence.Insert (item.AnimationDuration, tweenA);
                            }
                            else
                            {
                                Sequence tweenB = (item.TweenObject as Sequence);
                                if (tweenB != null)
                                {
                                    _currentSequence.Insert (item.AnimationDuration, tweenB);
                                }
                            }
                        }
                        resultTimeValueOrder.Clear ();
                        resultTimeValueOrder = null;
                    }
                }
            }
            // Returned even when empty; callers check sequenceHasTweens to decide whether to wait
            // for OnComplete.
            return _currentSequence;
		}


		/// <summary>
		/// Stop the TweenAnimationInstance
		/// </summary>
		public override void stop()
		{
			base.stop();

			// Kills the sequence stored by the latest playAnimationOnTarget call and clears the
			// reference.
			_currentSequence.Kill();
			_currentSequence = null;

		}

		/// <summary>
		/// Determines if this instance is disposed.
		/// </summary>
		/// <returns><c>true</c> if this instance is disposed; otherwise, <c>false</c>.</returns>
		public bool isDisposed 					{ get { return _complete; } }

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public void Dispose()
		{
			// Marks the instance disposed and drops the GameObject reference; the sequence itself
			// is not touched here.
			_complete = true;
			_target = null;
		}

	}
}
