/*
 * A component listing scene names, which LocationInfo and LocationSetInfo reference for their
 * shared, server, client and lighting scenes.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class LocationScenesInfo : ComponentInfo
    {
        [HideInInspector] public string[] SceneNames;
    }
    [Serializable] public class LocationScenesInfoRef : InfoRef<LocationScenesInfo> { }
    public class LocationScenesInfoList : InfoList<LocationScenesInfo> { }
}
