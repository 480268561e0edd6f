/*
 * Finds a file by walking from a folder up through its parents, then reads it as JSON.
 * LoadInParents combines the search and the read and returns either the data or the error instead
 * of throwing; SearchInParents does the walk and LoadJsonFile does the read.
 */
using System;
using System.IO;
using UnityUtility;

namespace AlsaVo
{
    public static class FileUtils
    {
        /// <summary>
        /// A missing file yields a FileNotFoundException with no path; read errors from
        /// LoadJsonFile pass through unchanged.
        /// </summary>
        public static (T data, Exception error) LoadInParents<T>(string folder_path, string file_name, string log_template)
        {
            try
            {
                // search data file
                if (!SearchInParents(folder_path, file_name, log_template, out string data_path))
                    return (default, new FileNotFoundException());

                // load from path
                (T data, var error) = LoadJsonFile<T>(data_path);
                if (error != null)
                    return (default, error);

                // check loaded
                return (data, null);
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown during the search and returns them in the tuple, like
                // the other failures.
                return (default, ex);
            }
        }

        /// <summary>
        /// For folder /a/b and data.json it checks /a/b/data.json, then /a/data.json, then
        /// /data.json, and stops when GetDirectoryName returns null at the root.
        /// </summary>
        public static bool SearchInParents(string folder_path, string file_name, string log_template, out string file_path)
        {
            // проверка пути
            if (folder_path == null)
            {
                file_path = null;
                return false;
            }

            // проверка существования папки
            if (!Directory.Exists(folder_path))
            {
                // A folder that doesn't exist ends the search at once, without trying its parents.
                file_path = null;
                return false;
            }

            // искомый путь
            Log.Info(log_template, folder_path);
            string data_path = Path.Combine(folder_path, file_name);

            // проверка существования файла
            if (File.Exists(data_path))
            {
                file_path = data_path;
                return true;
            }

            // проверка папки-родителя
            string parent_path = Path.GetDirectoryName(folder_path);
            if (parent_path != null)
                return SearchInParents(parent_path, file_name, log_template, out file_path);

            // файл не найден
            file_path = null;
            return false;
        }

        public static (T data, Exception error) LoadJsonFile<T>(string file_path)
        {
            Log.Info("[LoadJsonFile] {0} < {1}", typeof(T), file_path);

            try
            {
                // read file
                string text = File.ReadAllText(file_path);
                // A JSON text of null returns default with no error, so a null result can still
                // come back as a success.
                T obj = JSON.Read<T>(text);
                // Logs the full file text on each successful read.
                Log.Info("{0}: {1}", typeof(T), text);
                return (obj, null);
            }
            catch (Exception ex)
            {
                Log.Error("[LoadJsonFile] ERROR: {0} > {1}\n{2}", typeof(T), ex.Message, file_path);
                return (default, ex);
            }
        }
    }
}
