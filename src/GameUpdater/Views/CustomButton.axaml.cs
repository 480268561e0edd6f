/*
 * Defines a Button subclass that uses the stock Button styles and shows a text label from a styled
 * property whose default is "Placeholder".
 */
using System;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Input;
using Avalonia.Styling;
using Avalonia.Media;

namespace GameUpdater.Views
{
    public class CustomButton : Button, IStyleable
    {
        public static readonly StyledProperty<string> LabelProperty = AvaloniaProperty.Register<CustomButton, string>("Label", "Placeholder");

        /// <summary>
        /// Returning Button as the style key lets theme styles written for Button apply to this
        /// subclass.
        /// </summary>
        Type IStyleable.StyleKey => typeof(Button);

        public string Label
        {
            get => GetValue(LabelProperty);
            set
            {
                // The setter copies the value into both named text blocks so the label and its
                // shadow match, which needs the XAML loaded first.
                this.FindControl<TextBlock>("Label").Text = value;
                this.FindControl<TextBlock>("LabelShadow").Text = value;
                SetValue(LabelProperty, value);
            }
        }

        public CustomButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
