/*
 * Holds the default graphics quality level, 0 to 4 in the inspector; Range constrains only the
 * slider, so values in loaded data are not clamped.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(menuName = "AlsaVo/DefaultGraphicsSettingsInfo", fileName = "DefaultGraphicsSettingsInfo")]
    public class DefaultGraphicsSettingsInfo : EntityInfo
    {
        [Range(0, 4)] public int QualityLevel;
    }
    [Serializable] public class DefaultGraphicsSettingsInfoRef : InfoRef<DefaultGraphicsSettingsInfo> { }
    public class DefaultGraphicsSettingsInfoList : InfoList<DefaultGraphicsSettingsInfo> { }
}
