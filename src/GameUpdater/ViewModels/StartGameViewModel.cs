/*
 * Starts the game executable named by the "GameExe" setting from the shared config loader, then
 * exits the updater with code 0.
 */
using System;
using GameUpdater.Services;
using System.Diagnostics;

namespace GameUpdater.ViewModels;

public class StartGameViewModel : ViewModelBase
{
    private readonly IConfigLoader _configLoader = ConfigLoaderHolder.Instance;

    public void StartGame()
    {
        Process.Start(_configLoader.Read("GameExe", "General"));
        Environment.Exit(0);
    }
}
