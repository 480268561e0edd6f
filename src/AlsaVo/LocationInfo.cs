/*
 * Defines a location as a name plus four references to scene lists, for shared, server, client and
 * lighting scenes, each a LocationScenesInfo resolved by ID.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(menuName = "AlsaVo/LocationInfo", fileName = "LocationInfo")]
    public class LocationInfo : EntityInfo
    {
        public string Name;
        
        [HideInInspector] public LocationScenesInfoRef SharedScenes;
        [HideInInspector] public LocationScenesInfoRef ServerScenes;
        [HideInInspector] public LocationScenesInfoRef ClientScenes;
        [HideInInspector] public LocationScenesInfoRef LightingScenes;
    }
    [Serializable] public class LocationInfoRef : InfoRef<LocationInfo> { }
    public class LocationInfoList : InfoList<LocationInfo> { }
}
