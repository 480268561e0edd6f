/*
 * A component holding an array of location references, which BattleModeInfo.Locations and
 * LocationSetInfo.Locations point to.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class LocationListInfo : ComponentInfo
    {
        public LocationInfoRef[] Locations;
    }
    [Serializable] public class LocationListInfoRef : InfoRef<LocationListInfo> { }
    public class LocationListInfoList : InfoList<LocationListInfo> { }
}
