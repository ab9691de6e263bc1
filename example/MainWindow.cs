/*
 * Builds a small window whose column of four buttons each opens one kind of message box as a modal
 * dialog over it, then writes that box's result to the console. Each Show method follows the same
 * order: create the box, build its view model around the box, fill the view model in the
 * initializer, make it the box's DataContext, await ShowDialog and only then read GetResult. The
 * view model is given the box so its commands can store a result on that box and close it.
 */
using System;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using MessageBox.Avalonia.Enums;
using MessageBox.Avalonia.Models;
using MessageBox.Avalonia.ViewModels;
using MessageBox.Avalonia.Views;

namespace MessageBox.Avalonia.Example
{
    /// <summary>
    /// One button per kind of box; each opens its box as a dialog and prints the result when it closes.
    /// </summary>
    public class MainWindow : Window
    {
        public MainWindow()
        {
            Title = "MsBox example";
            // Lets the window take the size of the button column instead of a fixed size.
            SizeToContent = SizeToContent.WidthAndHeight;
            var panel = new StackPanel { Margin = new Thickness(20), Spacing = 10 };
            panel.Children.Add(OpenButton("Standard box", ShowStandard));
            panel.Children.Add(OpenButton("Custom box", ShowCustom));
            panel.Children.Add(OpenButton("Input box", ShowInput));
            panel.Children.Add(OpenButton("Borderless box", ShowBorderless));
            Content = panel;
        }

        /// <summary>
        /// The handler awaits the opener, so the console line in each Show method is written only
        /// after its dialog closes, and the click does not block the UI thread while the dialog is
        /// open.
        /// </summary>
        private static Button OpenButton(string text, Func<Task> open)
        {
            var button = new Button { Content = text, HorizontalAlignment = HorizontalAlignment.Stretch };
            button.Click += async (_, _) => await open();
            return button;
        }

        /// <summary>
        /// Each result string is the lowercased name, e.g. "Alpha" gives "alpha". Only the
        /// borderless box returns that string; the custom and input boxes return Name.
        /// </summary>
        private static ButtonDefinition[] Buttons(params string[] names) =>
            Array.ConvertAll(names, name => new ButtonDefinition { Name = name, ButtonResultString = name.ToLowerInvariant() });

        private async Task ShowStandard()
        {
            // Shaded adds the tinted style sheet to the box's styles.
            var box = new MsBoxStandardWindow(Style.Shaded);
            // Ok is shown by default, so it is hidden here, leaving Yes, No and Cancel.
            box.DataContext = new MsBoxStandardViewModel(box)
            {
                ContentTitle = "Standard box", ContentHeader = "Unsaved changes",
                ContentMessage = "The document has changed. Save it before closing?",
                IsOkShowed = false, IsYesShowed = true, IsNoShowed = true, IsCancelShowed = true
            };
            // The await returns once the box closes, so GetResult gives the button that closed it,
            // or None when no button did.
            await box.ShowDialog(this);
            Console.WriteLine($"standard: {box.GetResult()}");
        }

        private async Task ShowCustom()
        {
            var box = new MsBoxCustomWindow();
            box.DataContext = new MsBoxCustomViewModel(box)
            {
                ContentTitle = "Custom box", ContentHeader = "Pick a release",
                ContentMessage = "Which release should be installed?", ButtonDefinitions = Buttons("Alpha", "Beta")
            };
            // Prints the clicked button's Name, or nothing when the box was closed without a
            // click.
            await box.ShowDialog(this);
            Console.WriteLine($"custom: {box.GetResult()}");
        }

        private async Task ShowInput()
        {
            var box = new MsBoxInputWindow();
            box.DataContext = new MsBoxInputViewModel(box)
            {
                ContentTitle = "Input box", ContentHeader = "Sign in", ContentMessage = "Password:",
                WatermarkText = "your password", PassChar = '*', IsPasswordRevealButtonVisible = true,
                ButtonDefinitions = Buttons("Ok", "Cancel")
            };
            await box.ShowDialog(this);
            var result = box.GetResult();
            // The result carries both the typed text and the Name of the clicked button.
            Console.WriteLine($"input: {result.Message} / {result.Button}");
        }

        private async Task ShowBorderless()
        {
            var box = new MsBoxNoSysDecorationWindow();
            var buttons = Buttons("Keep", "Discard");
            // Marks the first button as default, so Enter answers "Keep" and the box returns
            // "keep".
            buttons[0].IsDefault = true;
            box.DataContext = new MsBoxNoSysDecorationViewModel(box)
            {
                ContentTitle = "Borderless box", ContentHeader = "Old files",
                ContentMessage = "Keep the files of the last session?", ButtonDefinitions = buttons
            };
            await box.ShowDialog(this);
            Console.WriteLine($"borderless: {box.GetResult()}");
        }
    }
}
