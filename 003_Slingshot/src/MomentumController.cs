/*
 * Turns horizontal touch movement into a per-frame offset that keeps coasting and slowing down
 * after release. Callers feed OnTouchDown, OnTouchUpdate and OnTouchUp with drag offsets, call
 * Update every frame with its duration in milliseconds, and read GetCurrentOffset. While touching,
 * Update moves _currentPos part of the way toward the summed touch position. On release, the last
 * per-frame offset becomes the momentum, and Update shrinks it each frame.
 */
using UnityEngine;

public class MomentumController
{
    /// <summary>
    /// This is 1000/60, about 16.67 ms. Raising a factor to MS_PER_FRAME / frameTime scales it by
    /// frame length: at 16.67 ms the exponent is 1, and at 33.3 ms it is 0.5.
    /// </summary>
    protected const float MS_PER_FRAME = (float)1 / 60 * 1000;
    protected const float DAMPING = 0.2f;
    protected float _dampingMin;
    protected float _dampingMax;

    public bool _shouldUpdateWithMomentum;
    public bool _touchDown;
    protected float _timer;
    protected float _previousTouchPos;
    protected float _currentTouchPos;
    protected float _currentPos;
    protected float _startPos;
    protected float _momentum;
    protected float _startMomentum;
    protected float _outputPos;
    public float _prevBackgroundParallaxX;
    public float _prevBackgroundParallaxY;

    public MomentumController(float dampingMin = 0.95f, float dampingMax = 0.9f)
    {
        _dampingMin = dampingMin;
        _dampingMax = dampingMax;
    }

    /// <summary>
    /// Clamps time to 0..1, eases it with a quarter sine and blends so that time 0 gives `to` and
    /// time 1 gives `from`. For example, time 0.5 gives sin(π/4)=0.707, so the result is 0.707*from
    /// + 0.293*to.
    /// </summary>
    public float InterpSlowFast(float from, float to, float time)
    {
        float t = Mathf.Min(1.0f, Mathf.Max(0.0f, time));
        float t2 = Mathf.Sin(t * Mathf.PI * 0.5f);
        t2 = Mathf.Min(1.0f, t2);
        t2 = t2 * from + (1 - t2) * to;
        return t2;
    }

    /// <summary>
    /// The touch position accumulates across touches and is only zeroed by Reset. The drag restarts
    /// from it with no pending momentum.
    /// </summary>
    public virtual void OnTouchDown(Vector2 offset)
    {
        _touchDown = true;
        _currentTouchPos += offset.x;
        _previousTouchPos = _currentTouchPos;
        _currentPos = _currentTouchPos;
        _startPos = _currentTouchPos;
        _momentum = 0f;
        _prevBackgroundParallaxX = 0.0f;
        _prevBackgroundParallaxY = 0.0f;
    }

    public virtual void OnTouchUpdate(Vector2 offset)
    {
        if(!_touchDown)
        {
            return;
        }
        _previousTouchPos = _currentPos;
        _currentTouchPos += offset.x;
        // Any movement while touching cancels the coast phase.
        _shouldUpdateWithMomentum = false;
        _timer = 0f;
    }

    public virtual void OnTouchUp(Vector2 offset)
    {
        _touchDown = false;
        _timer = 0f;
        // The offset from the last Update becomes the initial momentum and also the reference that
        // Update divides by.
        _momentum = _outputPos;
        _startMomentum = _momentum;
        if(Mathf.Abs(_momentum) > 0f)
        {
            _shouldUpdateWithMomentum = true;
        }
    }

    public void Update(float frameTime)
    {
        if(_shouldUpdateWithMomentum)
        {
            // The progress term rises from 0 at release toward 1 as momentum decays, so the factor
            // moves from _dampingMax toward _dampingMin. With start 10 at 16.67 ms, the first
            // frame gives 10*0.9=9. The next progress is 0.1, giving sin(0.157)=0.156 and a factor
            // of 0.156*0.95+0.844*0.9≈0.908.
            _momentum *= Mathf.Pow(InterpSlowFast(_dampingMin, _dampingMax, 1f - _momentum / _startMomentum), MS_PER_FRAME / frameTime);
            _outputPos = _momentum;
            _currentPos += _momentum;
        }
        else if(_touchDown)
        {
            // Closes a fraction of the gap to the finger. At 60 fps, Pow(0.2,1)=0.2, so a gap of
            // 10 gives an offset of 2.
            _outputPos = (_currentTouchPos - _currentPos) * Mathf.Pow(DAMPING, MS_PER_FRAME / frameTime);
            _currentPos += _outputPos;
            _timer += frameTime;
            // After about two frames (33 ms) with no OnTouchUpdate, the previous touch position is
            // caught up to the current one.
            if(_timer > MS_PER_FRAME * 2)
            {
                _previousTouchPos = _currentTouchPos;
            }
        }
        else
        {
            _outputPos = 0f;
        }
    }

    /// <summary>
    /// Zeroes positions and momentum but leaves _touchDown, _shouldUpdateWithMomentum and the
    /// parallax fields as they were.
    /// </summary>
    public void Reset()
    {
        _timer = 0f;
        _previousTouchPos = 0f;
        _currentTouchPos = 0f;
        _currentPos = 0f;
        _startPos = 0f;
        _momentum = 0f;
        _startMomentum = 0f;
        _outputPos = 0f;
    }

    public float GetCurrentOffset(float lastFrameTime)
    {
        return _outputPos;
    }
}
