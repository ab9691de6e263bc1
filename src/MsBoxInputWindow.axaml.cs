/*
 * Shows a message box that takes text input. It loads its XAML layout, then finds the grid, text
 * box and reveal toggle by name. It reports the entered text and chosen button as one result
 * object.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using MessageBox.Avalonia.BaseWindows.Base;
using MessageBox.Avalonia.DTO;
using MessageBox.Avalonia.Extensions;
using MessageBox.Avalonia.Models;

namespace MessageBox.Avalonia.Views
{
    public partial class MsBoxInputWindow : BaseWindow, IWindowGetResult<MessageWindowResultDTO>
    {
        internal Grid ContentGrid;
        internal TextBox InputBox;
        internal ToggleButton PasswordRevealBtn;

        /// <summary>
        /// Builds a new result from both properties on each call; each stays null until set.
        /// </summary>
        public MessageWindowResultDTO GetResult() => new MessageWindowResultDTO(MessageResult, ButtonResult);
        public string? ButtonResult { get; set; } = null;
        public string? MessageResult { get; set; } = null;

        public MsBoxInputWindow()
        {
            InitializeComponent();
        }

        public MsBoxInputWindow(Enums.Style style)
        {
            // The style is set before the XAML loads.
            this.SetStyle(style);
            InitializeComponent();
        }


        /// <summary>
        /// Passing false skips loading, so the name lookups search only content already present.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
                AvaloniaXamlLoader.Load(this);

            ContentGrid = this.FindControl<Grid>("ContentGrid");
            InputBox = this.FindControl<TextBox>("InputBox");
            PasswordRevealBtn = this.FindControl<ToggleButton>("PasswordRevealBtn");

        }
    }
}
