/*
 * Checks the Style option on all four box windows. Each window is shown and its container, the one
 * Grid whose class starts with "MsBox" and ends with "Container", is found. The test then compares
 * the container's background for Shaded and for None.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.VisualTree;
using MessageBox.Avalonia.Enums;
using MessageBox.Avalonia.Views;
using System;
using System.Linq;
using Xunit;

namespace MessageBox.Avalonia.Tests
{
    public class StyleTests
    {
        private static readonly Func<Style, Window>[] Windows =
        {
            style => new MsBoxStandardWindow(style),
            style => new MsBoxCustomWindow(style),
            style => new MsBoxInputWindow(style),
            style => new MsBoxNoSysDecorationWindow(style)
        };

        private static IBrush? ContainerBackground(Window window)
        {
            // Shown first so that the template and styles are applied and the visual tree exists;
            // closed once its background has been read.
            window.Show();
            var container = window.GetVisualDescendants().OfType<Grid>()
                .Single(g => g.Classes.Any(c => c.StartsWith("MsBox") && c.EndsWith("Container")));
            var background = container.Background;
            window.Close();
            return background;
        }

        [AvaloniaFact]
        public void ShadedLookTintsEveryWindowAndNoneLeavesItPlain()
        {
            foreach (var create in Windows)
            {
                var shaded = Assert.IsAssignableFrom<ISolidColorBrush>(ContainerBackground(create(Style.Shaded)));
                // Shaded must give a solid brush in the style sheet's tint, while None leaves the
                // background unset.
                Assert.Equal(Color.Parse("#FFE8EEF7"), shaded.Color);
                Assert.Null(ContainerBackground(create(Style.None)));
            }
        }
    }
}
