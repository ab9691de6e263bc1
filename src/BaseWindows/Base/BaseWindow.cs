/*
 * An empty Window subclass that adds nothing to Avalonia's Window.
 */
using Avalonia.Controls;

namespace MessageBox.Avalonia.BaseWindows.Base
{
    public class BaseWindow : Window
    {
    }
}
