using System;

namespace UnityObjectInfo
{
    /// <summary>
    /// Stand-ins for the engine's references to a prefab, a sprite and an animation clip. Outside
    /// the engine nothing loads these assets, so they carry no data.
    /// </summary>
    [Serializable] public class PrefabRef { }
    [Serializable] public class SpriteRef { }
    [Serializable] public class AnimationClipRef { }
}
