/*
 * Window whose result is a string: whatever sets ButtonResult decides what GetResult returns, and
 * the result stays null if nothing sets it.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using MessageBox.Avalonia.Enums;
using MessageBox.Avalonia.Extensions;
using MessageBox.Avalonia.BaseWindows.Base;

namespace MessageBox.Avalonia.Views
{
    public partial class MsBoxNoSysDecorationWindow : BaseWindow, IWindowGetResult<string>
    {
        public string ButtonResult { get; set; } = null;

        public MsBoxNoSysDecorationWindow()
        {
            this.InitializeComponent();
        }

        public MsBoxNoSysDecorationWindow(Style style)
        {
            // The style is applied before the XAML markup is loaded.
            this.SetStyle(style);
            this.InitializeComponent();
        }
        
        public string GetResult() => ButtonResult;

        /// <summary>
        /// Passing false skips loading the markup, so the window gets none of its XAML-defined
        /// content.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
