/*
 * Holds the top-level game settings: battle modes for free duel and mass PvP, the location set, a
 * character override and two curves, all as references resolved by ID.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(menuName = "AlsaVo/AlsaVoGameInfo", fileName = "AlsaVoGameInfo")]
    public class AlsaVoGameInfo : EntityInfo
    {
        public BattleModeInfoRef FreeDuelBattleMode;
        public BattleModeInfoRef MassPVPMode;
        public LocationSetInfoRef LocationSet;
        public CharacterInfoRef OverrideCharacter;
        public AnimationCurveInfoRef MouseSensivityCurve;
        public AnimationCurveInfoRef SoundVolumeCurve;
    }
    /// <summary>
    /// The Ref lets other assets point to this one by ID; the List is the form AlsaVoInfo.Game
    /// loads.
    /// </summary>
    [Serializable] public class AlsaVoGameInfoRef : InfoRef<AlsaVoGameInfo> { }
    public class AlsaVoGameInfoList : InfoList<AlsaVoGameInfo> { }
}
