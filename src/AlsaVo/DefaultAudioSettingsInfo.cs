/*
 * Holds the default sound effects volume on a 0 to 10 scale; Range limits only the inspector
 * slider, so values in loaded data pass through unchanged.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(menuName = "AlsaVo/DefaultAudioSettingsInfo", fileName = "DefaultAudioSettingsInfo")]
    public class DefaultAudioSettingsInfo : EntityInfo
    {
        [Range(0, 10)] public int SoundEffectsVolume;
    }
    [Serializable] public class DefaultAudioSettingsInfoRef : InfoRef<DefaultAudioSettingsInfo> { }
    public class DefaultAudioSettingsInfoList : InfoList<DefaultAudioSettingsInfo> { }
}
