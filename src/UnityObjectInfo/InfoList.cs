using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace UnityObjectInfo
{
    public interface IInfoList
    {
        void Init();
    }

    /// <summary>
    /// The exported items of one info type. Enabled is filled by Init, which runs after loading.
    /// </summary>
    public class InfoList<T> : IInfoList where T : ObjectInfo
    {
        public List<T> Items = new List<T>();

        [JsonIgnore] public List<T> Enabled { get; private set; } = new List<T>();

        public virtual void Init()
        {
            Enabled = Items.FindAll(info => info.Enabled);
        }
    }

    /// <summary>
    /// Points to an info by ID; GetAsset gives null when no registered list holds it.
    /// </summary>
    [Serializable]
    public class InfoRef<T> where T : ObjectInfo
    {
        public int ID;

        public T GetAsset()
        {
            return ObjectInfo.TryGetByID(ID, out T asset) ? asset : null;
        }
    }
}
