/*
 * Avalonia window for a standard message box that holds the pressed button's result and returns it
 * through GetResult, and switches to height-based sizing once it opens.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.VisualTree;
using MessageBox.Avalonia.Extensions;
using MessageBox.Avalonia.BaseWindows.Base;
using MessageBox.Avalonia.Enums;

namespace MessageBox.Avalonia.Views
{
    public partial class MsBoxStandardWindow : BaseWindow, IWindowGetResult<ButtonResult>
    {
        /// <summary>
        /// Starts as None, so GetResult returns None unless something sets this property first.
        /// </summary>
        public ButtonResult ButtonResult { get; set; } = ButtonResult.None;

        public MsBoxStandardWindow()
        {
            InitializeComponent();
        }

        public MsBoxStandardWindow(Style style)
        {
            // Applied before the XAML is loaded.
            this.SetStyle(style);
            InitializeComponent();
        }

        public ButtonResult GetResult() => ButtonResult;

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // The width grows by 2 only when sizing switches to Height, so a window already sized
            // by height keeps its width.
            if (this.SizeToContent != SizeToContent.Height)
            {
                this.SizeToContent = SizeToContent.Height;
                this.Width += 2;
            }
        }

        /// <summary>
        /// Passing false skips loading the markup.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
                AvaloniaXamlLoader.Load(this);
        }
    }
}
