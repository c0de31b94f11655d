// Stands in for DOTween's (DG.Tweening) enums and delegates used by the game.
namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>Easing curves; Unset means the default (OutQuad).</summary>
    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, OutQuad, InCirc, OutCirc, InOutCirc, OutBack }

    public enum PathType { Linear, CatmullRom }

    public enum PathMode { Ignore, Full3D }

    public enum RotateMode { Fast, LocalAxisAdd }

    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8 }
}
