/*
 * Converts knight UIDs between full, shortened and integer forms, and maps a knight to a
 * CharacterInfo. The mapping uses the knight's CharacterID when it resolves and otherwise picks an
 * enabled character from the UID's digits.
 */
using System.Collections.Generic;
using AlsaVo.Data;
using UnityObjectInfo;

namespace AlsaVo
{
    public static class KnightUtils
    {
        public static string FullStringToShortString(string knight_uid)
        {
            return knight_uid.ToShortId();
        }

        public static int ShortStringToInt(string knight_uid)
        {
            // "1234...5678" becomes 12345678; text that fails to parse once the dots are removed,
            // such as an empty ID, gives 99999999.
            if (int.TryParse(knight_uid.Replace(".", ""), out var result))
            {
                return result;
            }

            return 99999999;
        }

        public static string IntToShortString(int knight_id)
        {
            string num_str = knight_id.ToString();
            if (num_str.Length < 8)
            {
                // A seven-digit 1234567 becomes "0123...4567"; eight or more digits keep the first
                // four and the next four.
                return "0" + num_str.Substring(0, 3) + "..." + num_str.Substring(3, 4);
            }

            return num_str[..4] + "..." + num_str.Substring(4, 4);
        }

        public static CharacterInfo GetCharacterInfoByKnight(KnightData knight)
        {
            if (ObjectInfo.TryGetByID<CharacterInfo>(knight.CharacterID, out var info))
                return info;

            return GetCharacterInfoByKnightUID(knight.UID);
        }

        public static CharacterInfo GetCharacterInfoByKnightUID(string knightUID)
        {
            return GetCharacterInfoByKnightShortUID(ShortStringToInt(FullStringToShortString(knightUID)));
        }

        public static CharacterInfo GetCharacterInfoByKnightShortUID(int knightId)
        {
            ObjectInfo.TryGetByType(out InfoList<CharacterInfo> localCharacterInfoList);
            List<CharacterInfo> info_list = localCharacterInfoList.Enabled;
            // The modulo over the enabled characters gives the same pick for as long as that list
            // is unchanged: 12345678 with 5 characters picks index 3.
            return info_list[knightId % info_list.Count];
        }
    }
}
