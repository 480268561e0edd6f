/*
 * Resolves a view for each ViewModelBase by swapping "ViewModel" for "View" in its full type name.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using GameUpdater.ViewModels;

namespace GameUpdater
{
    public class ViewLocator : IDataTemplate
    {
        public bool SupportsRecycling => false;

        public Control Build(object data)
        {
            // Replace hits every occurrence, so GameUpdater.ViewModels.MainWindowViewModel becomes
            // GameUpdater.Views.MainWindowView; an unresolved name yields a "Not Found" TextBlock.
            var name = data.GetType().FullName.Replace("ViewModel", "View");
            var type = Type.GetType(name);

            if (type != null)
            {
                return (Control)Activator.CreateInstance(type);
            }

            return new TextBlock { Text = "Not Found: " + name };
        }

        public bool Match(object data)
        {
            return data is ViewModelBase;
        }
    }
}
