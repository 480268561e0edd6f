/*
 * Wraps a curve reference in a component so assets such as WeaponActionAnimationProfile can point
 * to it by ID.
 */
namespace AlsaVo
{
    public class CurveComponent : UnityObjectInfo.ComponentInfo
    {
        public AnimationCurveInfoRef Curve;
    }
    
    [System.Serializable] public class CurveComponentRef : UnityObjectInfo.InfoRef<CurveComponent> { }
    public class CurveComponentList : UnityObjectInfo.InfoList<CurveComponent> { }
}
