using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    /// <summary>
    /// Like LocationInfo but without lighting scenes and with a location list added.
    /// AlsaVoGameInfo points to one through LocationSet.
    /// </summary>
    [CreateAssetMenu(menuName = "AlsaVo/LocationSetInfo", fileName = "LocationSetInfo")]
    public class LocationSetInfo : EntityInfo
    {
        [HideInInspector] public LocationListInfoRef Locations;
        [HideInInspector] public LocationScenesInfoRef SharedScenes;
        [HideInInspector] public LocationScenesInfoRef ServerScenes;
        [HideInInspector] public LocationScenesInfoRef ClientScenes;
    }
    [Serializable] public class LocationSetInfoRef : InfoRef<LocationSetInfo> { }
    public class LocationSetInfoList : InfoList<LocationSetInfo> { }
}
