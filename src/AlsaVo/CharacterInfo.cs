/*
 * Defines a character asset: its player model prefab, card and icon sprites, and a block of
 * descriptive strings in NftInfo.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(menuName = "AlsaVo/CharacterInfo", fileName = "CharacterInfo")]
    public class CharacterInfo : EntityInfo
    {
        public PrefabRef PlayerModel;
        public SpriteRef CardSprite;
        public SpriteRef IconSprite;
        public NftInfo NFT;
    }
    
    /// <summary>
    /// A plain serializable class embedded in the character rather than a separate asset.
    /// </summary>
    [Serializable]
    public class NftInfo
    {
        /// <summary>
        /// field: SerializeField makes Unity store each auto-property's backing field; the
        /// lower-case property names are the names Newtonsoft uses in JSON.
        /// </summary>
        [field: SerializeField]
        public string name { get; set; }
    
        [field: SerializeField]
        public string description { get; set; }
    
        [field: SerializeField]
        public string image { get; set; }

        [field: SerializeField]
        public string external_url { get; set; }
    
        [field: SerializeField]
        public string animation_url { get; set; }

        [field: SerializeField]
        public string youtube_url { get; set; }
    }
    
    [Serializable] public class CharacterInfoRef : InfoRef<CharacterInfo> { }
    public class CharacterInfoList : InfoList<CharacterInfo> { }
}
