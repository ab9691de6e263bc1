using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;

namespace MessageBox.Avalonia.Tests
{
    /// <summary>
    /// Drives a shown window through the headless platform's mouse and keyboard, as a user would.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Lists the text of the visible buttons in visual-tree order; content that is not text
        /// becomes an empty string.
        /// </summary>
        public static string[] ButtonTexts(Window window) =>
            window.GetVisualDescendants().OfType<Button>().Where(b => b.IsEffectivelyVisible)
                .Select(b => b.Content as string ?? "").ToArray();

        /// <summary>
        /// Runs pending dispatcher jobs and a render tick first, so layout has given the control
        /// its bounds. Then it presses and releases the left button at the control's centre,
        /// translated into window coordinates.
        /// </summary>
        public static void Click(Window window, Control control)
        {
            Dispatcher.UIThread.RunJobs();
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            var centre = control.TranslatePoint(new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), window)!.Value;
            window.MouseDown(centre, MouseButton.Left);
            window.MouseUp(centre, MouseButton.Left);
        }

        /// <summary>
        /// Single throws unless exactly one visible button shows this text.
        /// </summary>
        public static void Click(Window window, string text) =>
            Click(window, window.GetVisualDescendants().OfType<Button>().Single(b => b.IsEffectivelyVisible && Equals(b.Content, text)));

        public static void Press(Window window, PhysicalKey key, RawInputModifiers modifiers = RawInputModifiers.None) =>
            window.KeyPressQwerty(key, modifiers);
    }
}
