using System;

namespace AlsaVo
{
    /// <summary>
    /// Stand-in for the engine's reference to an animation curve asset. Outside the engine nothing
    /// evaluates curves, so it carries no data.
    /// </summary>
    [Serializable] public class AnimationCurveInfoRef { }
}
