/*
 * Describes how a weapon action animates: the clip, a layer weight curve, two curve components
 * used for the look behaviour, and segment positions.
 */
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(fileName = "New Weapon Action Animation", menuName = "AlsaVo/Weapon/ActionAnimationProfile")]
    public class WeaponActionAnimationProfile : EntityInfo
    {
        public AnimationClipRef Clip;
        public AnimationCurveInfoRef LayerWeight;

        [HideInInspector] public CurveComponentRef LookOverrideCurve;
        [HideInInspector] public CurveComponentRef LookAtWeightCurve;

        /// <summary>
        /// Starts as an empty array rather than null, so a new asset has zero segments.
        /// </summary>
        public float[] Segments = new float[0];

    }

    [System.Serializable] public class WeaponActionAnimationProfileRef : InfoRef<WeaponActionAnimationProfile> { }
    public class WeaponActionAnimationProfileList : InfoList<WeaponActionAnimationProfile> { }
}
