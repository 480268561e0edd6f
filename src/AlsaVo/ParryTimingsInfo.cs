/*
 * Defines parry phase durations and a stamina cost of 5 by default, as an ObjectInfo asset with
 * Ref and List types like AttackTimings.
 */
using UnityEngine;
using UnityObjectInfo;

namespace AlsaVo
{
    [CreateAssetMenu(fileName = "Parry Timing", menuName = "AlsaVo/Weapon/Parry Timings")]
    public class ParryTimings : ObjectInfo
    {
        public float BuildupDuration;
        public float ActionDuration;
        public float ReleaseDuration;
        public float StaminaConsume = 5;
    }

    [System.Serializable] public class ParryTimingsRef : InfoRef<ParryTimings> { }
    public class ParryTimingsList : InfoList<ParryTimings> { }
}
