using System;

namespace GameUpdater.Services;

public static class BuildTypeExt
{
    /// <summary>
    /// Windows and Linux have no build suffix, macOS uses OpenGL, and any other platform throws.
    /// </summary>
    public static BuildType GetAvailableBuildTypeForPlatform()
    {
        if(OperatingSystem.IsWindows() || OperatingSystem.IsLinux()) 
            return BuildType.None;
        if (OperatingSystem.IsMacOS()) 
            return BuildType.OpenGL;
        throw new NotImplementedException();
    }

    public static string ToStr(this BuildType buildType)
    {
        // None gives an empty string, which callers treat as no suffix.
        return buildType switch
        {
            BuildType.None => "",
            BuildType.OpenGL => nameof(BuildType.OpenGL).ToLowerInvariant(),
            _ => throw new NotImplementedException()
        };
    }
}
