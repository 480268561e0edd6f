/*
 * Defines an asset of attack phase durations and a strong-attack buildup, plus damage, reach and
 * stamina values with defaults, together with its Ref and List types.
 */
using UnityEngine;
using UnityObjectInfo;

namespace AlsaVo
{
    [CreateAssetMenu(fileName = "Attack Timing", menuName = "AlsaVo/Weapon/Attack Timings")]
    public class AttackTimings : ObjectInfo
    {
        /// <summary>
        /// These durations describe successive phases; no units or ordering are enforced here.
        /// </summary>
        public float BuildupDuration;
        public float ActionDuration;
        public float ReleaseDuration;
        public float StrongBuildupDuration;

        [Header("TODO Move to Weapon stats profile")]
        public float TemporaryDamage = 10f;
        public float AttackDistanceLimit = 1.5f;
        public float StaminaUsage = 10f;
    }

    [System.Serializable] public class AttackTimingsRef : InfoRef<AttackTimings> { }
    public class AttackTimingsList : InfoList<AttackTimings> { }
}
