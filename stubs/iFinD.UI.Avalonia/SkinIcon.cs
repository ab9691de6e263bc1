// Stand-in for SkinIcon of the outside iFinD.UI.Avalonia control library, which no registry serves:
// a Button that carries the icon properties the message boxes set, drawn with Button's own theme.
// The icon resources it is given belong to that library's theme and are not part of this stand-in.
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace iFinD.UI.Avalonia.Controls
{
    public class SkinIcon : Button
    {
        public static readonly StyledProperty<IBrush?> IconFillProperty =
            AvaloniaProperty.Register<SkinIcon, IBrush?>(nameof(IconFill));

        public static readonly StyledProperty<Drawing?> IconGeometryProperty =
            AvaloniaProperty.Register<SkinIcon, Drawing?>(nameof(IconGeometry));

        public static readonly StyledProperty<IBrush?> IconHoverBackProperty =
            AvaloniaProperty.Register<SkinIcon, IBrush?>(nameof(IconHoverBack));

        public static readonly StyledProperty<IBrush?> IconHoverFillProperty =
            AvaloniaProperty.Register<SkinIcon, IBrush?>(nameof(IconHoverFill));

        public IBrush? IconFill
        {
            get => GetValue(IconFillProperty);
            set => SetValue(IconFillProperty, value);
        }

        public Drawing? IconGeometry
        {
            get => GetValue(IconGeometryProperty);
            set => SetValue(IconGeometryProperty, value);
        }

        public IBrush? IconHoverBack
        {
            get => GetValue(IconHoverBackProperty);
            set => SetValue(IconHoverBackProperty, value);
        }

        public IBrush? IconHoverFill
        {
            get => GetValue(IconHoverFillProperty);
            set => SetValue(IconHoverFillProperty, value);
        }

        protected override Type StyleKeyOverride => typeof(Button);
    }
}
