/*
 * Configures respawns for a battle mode, with a limit where 0 means unlimited and a cooldown in
 * seconds, and adds TryGetRespawnLimit to read the limit through a reference.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattleRespawnInfo : ComponentInfo
    {
        [Header("Limit (0 - unlimited)")]
        public int Limit;
        [Header("Cooldown in Seconds")]
        public int Cooldown;
    }
    [Serializable] public class BattleRespawnInfoRef : InfoRef<BattleRespawnInfo> { }
    public class BattleRespawnInfoList : InfoList<BattleRespawnInfo> { }

    public static class BattleRespawnInfoRefExt
    {
        // возвращает количество респавнов, доступное в этом режиме
        // если метод вернул false (отключен компонент, например), значит считайте, что доступны неограниченный respawn
        public static bool TryGetRespawnLimit(this BattleRespawnInfoRef info_ref, out int limit)
        {
            // Returns false with limit 0 for a null reference, an ID of 0, an ID that finds no
            // asset, or a disabled component.
            if (info_ref == null)
            {
                limit = 0;
                return false;
            }

            if (info_ref.ID == 0)
            {
                limit = 0;
                return false;
            }

            BattleRespawnInfo comp = info_ref.GetAsset();
            if (comp == null)
            {
                limit = 0;
                return false;
            }

            if (!comp.Enabled)
            {
                limit = 0;
                return false;
            }

            // Only an enabled component reaches this point; its Limit can itself be 0.
            limit = comp.Limit;
            return true;
        }
    };
}
