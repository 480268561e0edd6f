/*
 * Serves fixed, platform-dependent settings through IConfigLoader instead of reading them from a
 * file. ConfigLoaderHolder creates one shared DumpConfigLoader the first time Instance is read,
 * and callers such as StartGameViewModel read keys from it. Read maps each known General key to a
 * constant or to a path built by the private helpers. Those helpers branch on the running OS the
 * same way BuildTypeExt does, so the game directory and the executable name always come from the
 * same platform check.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace GameUpdater.Services;

public static class ConfigLoaderHolder
{
    private static IConfigLoader _instance = null;

    /// <summary>
    /// Created on the first read of Instance and stored in _instance, so later callers share that
    /// same loader.
    /// </summary>
    public static IConfigLoader Instance => _instance ??= new DumpConfigLoader();
}

public class DumpConfigLoader : IConfigLoader
{
    public string Path
    {
        get => throw new NotImplementedException();
        set => throw new NotImplementedException();
    }

    public void AddSetting(string sectionName, string settingName, string settingValue = null)
    {
        throw new NotImplementedException();
    }

    public bool KeyExists(string key, string section = null)
    {
        throw new NotImplementedException();
    }

    public string Read(string key, string section = null)
    {
        // Only the General section is known, and a null section means General. Other sections give
        // null, and unknown keys in General throw.
        if (section != null && section != "General")
            return null;

        // For example, Read("GameExe") on Linux gets "bin" from GetPlatformSpecificGamePath, adds
        // no suffix and returns "bin/alsavo". "TmpDirectory" gives the relative "tmp" on every
        // platform. On macOS, reading "LocalManifest" can create a directory as a side effect.
        return key switch
        {
            "GameDirectory" => GetPlatformSpecificGamePath(),
            "TmpDirectory" => "tmp",
            "LocalManifest" => GetPlatformSpecificAppData("update.xml"),
            "GameExe" => GetPlatformSpecificExecutablePath(GetPlatformSpecificGamePath(), "alsavo"),
            "BuildType" => BuildTypeExt.GetAvailableBuildTypeForPlatform().ToStr(),
            _ => throw new NotImplementedException()
        };

    }

    private string GetPlatformSpecificAppData(string file)
    {
        // On Windows and Linux the file stays relative to the working directory. On macOS it is
        // stored under local application data, and the folder is created if missing.
        if (OperatingSystem.IsWindows() || OperatingSystem.IsLinux()) return file;
        if (OperatingSystem.IsMacOS())
        {
            // SpecialFolderOption.Create makes the runtime create the base application-data folder
            // if it is missing. The AlsaVo subfolder is checked and created just below.
            var appDir = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "AlsaVo");
            if (!Directory.Exists(appDir))
                Directory.CreateDirectory(appDir);

            return System.IO.Path.Combine(appDir, file);
        }

        throw new NotImplementedException();
    }

    /// <summary>
    /// The relative "bin" resolves against the process working directory, while the macOS value is
    /// an absolute path.
    /// </summary>
    private string GetPlatformSpecificGamePath()
    {
        if (OperatingSystem.IsWindows() || OperatingSystem.IsLinux())
        {
            return "bin";
        }
        if (OperatingSystem.IsMacOS())
        {
            return "/Applications";
        }

        throw new NotImplementedException();
    }

    private string GetPlatformSpecificExecutablePath(string dir, string name)
    {
        // The Windows result is "bin\alsavo.exe", the Linux one "bin/alsavo". The macOS result is
        // "/Applications/alsavo-opengl.app/Contents/MacOS/AlsaVo".
        var buildType = BuildTypeExt.GetAvailableBuildTypeForPlatform().ToStr();
        // The suffix is empty on Windows and Linux, so the name stays "alsavo". On macOS it
        // becomes "alsavo-opengl".
        if (!string.IsNullOrEmpty(buildType))
        {
            name += $"-{buildType}";
        }

        // ChangeExtension replaces anything after the last dot in the name. "alsavo" has no dot,
        // so ".exe" is simply appended.
        if (OperatingSystem.IsWindows()) return System.IO.Path.ChangeExtension(System.IO.Path.Combine(dir, name), ".exe");
        if (OperatingSystem.IsLinux()) return System.IO.Path.Combine(dir, name);

        if (OperatingSystem.IsMacOS())
        {
            return System.IO.Path.Combine(
                    System.IO.Path.ChangeExtension(System.IO.Path.Combine(dir, name), ".app"),
                    "Contents", "MacOS", "AlsaVo"
                );
        }

        throw new NotImplementedException();
    }

    public void SaveSettings()
    {
        throw new NotImplementedException();
    }

    public void SaveSettings(string newFilePath)
    {
        throw new NotImplementedException();
    }
}
