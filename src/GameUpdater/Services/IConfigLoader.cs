/*
 * Declares access to key-value settings, grouped in optional sections, in the file at Path.
 * Callers can read keys, check that they exist, add settings, and save to Path or to a new file
 * path.
 */
namespace GameUpdater.Services
{
    public interface IConfigLoader
    {
        string Path { get; set; }
        string Read(string key, string section = null);
        bool KeyExists(string key, string section = null);
        void AddSetting(string sectionName, string settingName, string settingValue = null);
        void SaveSettings();
        void SaveSettings(string newFilePath);
    }
}
