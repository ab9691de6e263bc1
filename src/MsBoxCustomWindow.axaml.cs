using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using MessageBox.Avalonia.BaseWindows.Base;
using MessageBox.Avalonia.Enums;
using MessageBox.Avalonia.Extensions;
using MessageBox.Avalonia.Models;

namespace MessageBox.Avalonia.Views
{
    public partial class MsBoxCustomWindow : BaseWindow, IWindowGetResult<string>
    {
        internal Grid TestGrid;

        public string? ButtonResult { get; set; } = null;

        public MsBoxCustomWindow()
        {
            InitializeComponent();
#if DEBUG
            this.AttachDevTools();
#endif
        }

        public MsBoxCustomWindow(Style style)
        {
            this.SetStyle(style);
            InitializeComponent();
#if DEBUG
            this.AttachDevTools();
#endif
        }

        public string GetResult() => ButtonResult!;

        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
                AvaloniaXamlLoader.Load(this);

            TestGrid = this.FindNameScope()?.Find<Grid>(nameof(TestGrid))!;
        }
    }
}
