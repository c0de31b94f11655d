/*
 * The same momentum model as MomentumController, but driven by the vertical component of each
 * touch offset.
 */
using UnityEngine;

public class VerticalMomentumController : MomentumController
{
    /// <summary>
    /// The base constructor runs with its defaults, and the given values then replace them.
    /// </summary>
    public VerticalMomentumController(float dampingMin = 0.95f, float dampingMax = 0.9f) : base()
    {
        _dampingMin = dampingMin;
        _dampingMax = dampingMax;
    }

    /// <summary>
    /// Unlike the base version, this leaves _momentum and the parallax fields unchanged on
    /// touch-down.
    /// </summary>
    public override void OnTouchDown(Vector2 offset)
    {
        _touchDown = true;
        _currentTouchPos += offset.y;
        _previousTouchPos = _currentTouchPos;
        _currentPos = _currentTouchPos;
        _startPos = _currentTouchPos;
    }

    public override void OnTouchUpdate(Vector2 offset)
    {
        if(!_touchDown)
        {
            return;
        }
        _previousTouchPos = _currentPos;
        _currentTouchPos += offset.y;
        _shouldUpdateWithMomentum = false;
        _timer = 0f;
    }
}
