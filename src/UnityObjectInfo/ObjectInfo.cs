using System.Collections.Generic;

namespace UnityObjectInfo
{
    /// <summary>
    /// Base of every exported info asset, found by its ID. The static part is the registry of the
    /// loaded info lists that lookups by ID and by list type go through.
    /// </summary>
    public class ObjectInfo : UnityEngine.ScriptableObject
    {
        public int ID;
        public bool Enabled = true;

        private static readonly List<IInfoList> s_lists = new List<IInfoList>();

        /// <summary>
        /// Replaces every list registered before.
        /// </summary>
        public static void Register(IEnumerable<IInfoList> lists)
        {
            s_lists.Clear();
            s_lists.AddRange(lists);
        }

        /// <summary>
        /// The first registered list that is a T, so a base list type finds its derived list.
        /// </summary>
        public static bool TryGetByType<T>(out T result)
        {
            foreach (IInfoList list in s_lists)
            {
                if (list is T found)
                {
                    result = found;
                    return true;
                }
            }

            result = default;
            return false;
        }

        /// <summary>
        /// Searches every item of the lists of T, disabled ones included.
        /// </summary>
        public static bool TryGetByID<T>(int id, out T result) where T : ObjectInfo
        {
            foreach (IInfoList list in s_lists)
            {
                if (list is InfoList<T> infos && (result = infos.Items.Find(info => info.ID == id)) != null)
                    return true;
            }

            result = null;
            return false;
        }
    }

    public class EntityInfo : ObjectInfo { }

    public class ComponentInfo : ObjectInfo { }
}
