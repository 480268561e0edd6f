/*
 * Holds the default mouse sensitivity on a 0 to 10 scale; Range limits only the inspector slider,
 * so values in loaded data pass through unchanged.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(menuName = "AlsaVo/DefaultInputSettingsInfo", fileName = "DefaultInputSettingsInfo")]
    public class DefaultInputSettingsInfo : EntityInfo
    {
        [Range(0, 10)] public int MouseSensitivity;
    }
    [Serializable] public class DefaultInputSettingsInfoRef : InfoRef<DefaultInputSettingsInfo> { }
    public class DefaultInputSettingsInfoList : InfoList<DefaultInputSettingsInfo> { }
}
