using Avalonia.Controls;
using Avalonia.Media;

namespace MessageBox.Avalonia.ViewModels
{
    /// <summary>
    /// What all four windows bind. Set the values before the view model becomes the window's DataContext.
    /// The markup binds commands to public methods; Avalonia binds a method with a parameter only when
    /// that parameter is an object, so the commands that are given one take it as object.
    /// </summary>
    public abstract class AbstractMsBoxViewModel
    {
        private readonly Window _window;

        protected AbstractMsBoxViewModel(Window window)
        {
            _window = window;
        }

        public string? ContentTitle { get; set; }
        public string? ContentHeader { get; set; }
        public string? ContentMessage { get; set; }
        public bool HasHeader => !string.IsNullOrEmpty(ContentHeader);

        /// <summary>
        /// The image shown beside the message; none by default.
        /// </summary>
        public IImage? ImagePath { get; set; }
        public bool Icon => ImagePath != null;

        public WindowIcon? WindowIconPath { get; set; }
        public FontFamily FontFamily { get; set; } = FontFamily.Default;
        public double MinWidth { get; set; }
        public double MaxWidth { get; set; } = 500;
        public double Width { get; set; } = double.NaN;
        public double MinHeight { get; set; }
        public double MaxHeight { get; set; } = double.PositiveInfinity;
        public double Height { get; set; } = double.NaN;
        public SizeToContent SizeToContent { get; set; } = SizeToContent.WidthAndHeight;
        public bool CanResize { get; set; }
        public bool Topmost { get; set; }
        public WindowStartupLocation LocationOfMyWindow { get; set; } = WindowStartupLocation.CenterOwner;

        /// <summary>
        /// Ctrl+C: puts the message on the window's clipboard.
        /// </summary>
        public void Copy()
        {
            _window.Clipboard?.SetTextAsync(ContentMessage);
        }
    }
}
