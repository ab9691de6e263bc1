using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Styling;

namespace MessageBox.Avalonia.Extensions
{
    public static class WindowExtensions
    {
        /// <summary>
        /// Adds the look's style sheet to the window; called before the window's markup loads.
        /// </summary>
        public static void SetStyle(this Window window, Enums.Style style)
        {
            if (style == Enums.Style.Shaded)
            {
                window.Styles.Add((IStyle)AvaloniaXamlLoader.Load(new Uri("avares://MsBox/Styles/Shaded.axaml")));
            }
        }
    }
}
