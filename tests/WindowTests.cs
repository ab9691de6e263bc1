/*
 * Drives the four message box windows headlessly through real input. Each test fills a view model
 * before making it the window's DataContext, shows the window, and then clicks, types or presses
 * keys through Ui. It then checks GetResult, whether the window is still visible, and what the
 * visual tree shows.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Media;
using Avalonia.VisualTree;
using iFinD.UI.Avalonia.Controls;
using MessageBox.Avalonia.Enums;
using MessageBox.Avalonia.Models;
using MessageBox.Avalonia.ViewModels;
using MessageBox.Avalonia.Views;
using Xunit;

namespace MessageBox.Avalonia.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Result strings are the lowercased names, so "Keep" makes the borderless box return
        /// "keep".
        /// </summary>
        private static ButtonDefinition[] Buttons(params string[] names) =>
            names.Select(n => new ButtonDefinition { Name = n, ButtonResultString = n.ToLowerInvariant() }).ToArray();

        [AvaloniaFact]
        public void StandardBoxShowsTheChosenButtonsAndAClickGivesItsResult()
        {
            // ShowDialog needs an owner that is already shown.
            var owner = new Window();
            owner.Show();
            var window = new MsBoxStandardWindow();
            window.DataContext = new MsBoxStandardViewModel(window)
            {
                IsOkShowed = false, IsYesShowed = true, IsNoShowed = true, YesButtonName = "Sure"
            };
            // Not awaited: the task is checked after the click to prove that the dialog closed.
            var closed = window.ShowDialog(owner);

            // Ok is hidden, and No is shown while Abort and Cancel stay off, so only the renamed
            // Yes and No appear, in that order.
            Assert.Equal(new[] { "Sure", "No" }, Ui.ButtonTexts(window));
            Ui.Click(window, "Sure");

            // The click must already have closed the dialog when Click returns.
            Assert.True(closed.IsCompleted);
            Assert.Equal(ButtonResult.Yes, window.GetResult());
        }

        /// <summary>
        /// Each row gives which of Ok, Yes and Cancel are shown, the key, the expected result and
        /// whether the window closes. Enter with only Cancel shown matches nothing, so the result
        /// stays None and the window stays open. Esc with Cancel hidden closes with None.
        /// </summary>
        [AvaloniaTheory]
        [InlineData(true, true, false, PhysicalKey.Enter, ButtonResult.Ok, true)]
        [InlineData(false, true, false, PhysicalKey.Enter, ButtonResult.Yes, true)]
        [InlineData(false, false, true, PhysicalKey.Enter, ButtonResult.None, false)]
        [InlineData(true, false, true, PhysicalKey.Escape, ButtonResult.Cancel, true)]
        [InlineData(true, false, false, PhysicalKey.Escape, ButtonResult.None, true)]
        public void StandardBoxKeysLookForTheirButtons(bool ok, bool yes, bool cancel, PhysicalKey key,
            ButtonResult expected, bool closes)
        {
            var window = new MsBoxStandardWindow();
            window.DataContext = new MsBoxStandardViewModel(window) { IsOkShowed = ok, IsYesShowed = yes, IsCancelShowed = cancel };
            window.Show();

            Ui.Press(window, key);

            Assert.Equal(expected, window.GetResult());
            // Visible after the key press means the key left the window open.
            Assert.Equal(!closes, window.IsVisible);
        }

        [AvaloniaFact]
        public void StandardBoxClosedWithoutAClickGivesNone()
        {
            var window = new MsBoxStandardWindow();
            window.DataContext = new MsBoxStandardViewModel(window) { IsCancelShowed = true };
            window.Show();
            // Closing without any command leaves the result at None.
            window.Close();

            Assert.Equal(ButtonResult.None, window.GetResult());
        }

        [AvaloniaFact]
        public void CustomBoxGivesTheClickedButtonsNameAndNullWhenClosedOtherwise()
        {
            var window = new MsBoxCustomWindow();
            window.DataContext = new MsBoxCustomViewModel(window) { ButtonDefinitions = Buttons("Alpha", "Beta") };
            window.Show();
            Assert.Equal(new[] { "Alpha", "Beta" }, Ui.ButtonTexts(window));
            // The custom box returns Name as given, "Beta" and not the lowercased "beta".
            Ui.Click(window, "Beta");
            Assert.False(window.IsVisible);
            Assert.Equal("Beta", window.GetResult());

            var unanswered = new MsBoxCustomWindow();
            unanswered.DataContext = new MsBoxCustomViewModel(unanswered) { ButtonDefinitions = Buttons("Alpha") };
            unanswered.Show();
            unanswered.Close();
            // Closed without a click, the custom box gives null.
            Assert.Null(unanswered.GetResult());
        }

        [AvaloniaFact]
        public void InputBoxGivesTheTypedTextAndTheClickedButton()
        {
            var window = new MsBoxInputWindow();
            window.DataContext = new MsBoxInputViewModel(window) { ButtonDefinitions = Buttons("Ok", "Cancel"), PassChar = '*' };
            window.Show();
            // Focus goes to the input first so the typed text reaches the TextBox.
            window.FindControl<TextBox>("InputBox")!.Focus();
            window.KeyTextInput("secret");

            Ui.Click(window, "Ok");

            var result = window.GetResult();
            // The message is the typed text even though it is masked; the button is the clicked
            // definition's Name.
            Assert.Equal("secret", result.Message);
            Assert.Equal("Ok", result.Button);
        }

        [AvaloniaFact]
        public void InputBoxRevealToggleUnmasksAndMasksAgain()
        {
            var window = new MsBoxInputWindow();
            window.DataContext = new MsBoxInputViewModel(window) { PassChar = '*', IsPasswordRevealButtonVisible = true };
            window.Show();

            var input = window.FindControl<TextBox>("InputBox")!;
            var toggle = window.FindControl<ToggleButton>("PasswordRevealBtn")!;
            // The first click swaps the stored '\0' in and unmasks the input; the second swaps '*'
            // back.
            Ui.Click(window, toggle);
            Assert.Equal('\0', input.PasswordChar);
            Ui.Click(window, toggle);
            Assert.Equal('*', input.PasswordChar);
        }

        [AvaloniaFact]
        public void BorderlessBoxAnswersClicksEnterAndItsCloseIcon()
        {
            // Opens a fresh box for each case, since each answer closes its window. The second
            // button is the default, so Enter answers "Drop".
            MsBoxNoSysDecorationWindow Open()
            {
                var window = new MsBoxNoSysDecorationWindow();
                var buttons = Buttons("Keep", "Drop");
                buttons[1].IsDefault = true;
                window.DataContext = new MsBoxNoSysDecorationViewModel(window) { ContentTitle = "Tidy up", ButtonDefinitions = buttons };
                window.Show();
                return window;
            }

            var clicked = Open();
            // The title must appear as text inside the window.
            Assert.Contains(clicked.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Tidy up");
            Ui.Click(clicked, "Keep");
            // A click returns the button's lowercased ButtonResultString.
            Assert.Equal("keep", clicked.GetResult());

            var entered = Open();
            Ui.Press(entered, PhysicalKey.Enter);
            // Enter clicks the IsDefault button, which closes the window.
            Assert.Equal("drop", entered.GetResult());
            Assert.False(entered.IsVisible);

            var dismissed = Open();
            // The only SkinIcon is the close icon, which passes no result, so the result is null.
            Ui.Click(dismissed, dismissed.GetVisualDescendants().OfType<SkinIcon>().Single());
            Assert.False(dismissed.IsVisible);
            Assert.Null(dismissed.GetResult());
        }

        [AvaloniaFact]
        public void EveryBoxHidesAnEmptyHeaderAndMissingImageAndCopiesTheMessage()
        {
            // One opener per window kind. Each takes an action that fills the shared view model
            // properties before Open makes it the DataContext.
            Func<Action<AbstractMsBoxViewModel>, Window>[] opens =
            {
                fill => Open(new MsBoxStandardWindow(), w => new MsBoxStandardViewModel(w), fill),
                fill => Open(new MsBoxCustomWindow(), w => new MsBoxCustomViewModel(w), fill),
                fill => Open(new MsBoxInputWindow(), w => new MsBoxInputViewModel(w), fill),
                fill => Open(new MsBoxNoSysDecorationWindow(), w => new MsBoxNoSysDecorationViewModel(w), fill)
            };
            foreach (var open in opens)
            {
                // With no header and no image, both controls still exist but must be hidden.
                var plain = open(_ => { });
                Assert.False(Single<TextBox>(plain, t => t.Classes.Contains("header")).IsEffectivelyVisible);
                Assert.False(Single<Image>(plain, _ => true).IsEffectivelyVisible);

                var full = open(vm =>
                {
                    vm.ContentHeader = "Header";
                    // Any non-null image makes the image visible; an empty DrawingImage is enough.
                    vm.ImagePath = new DrawingImage();
                    vm.ContentMessage = "Copy me";
                });
                Assert.True(Single<TextBox>(full, t => t.Classes.Contains("header")).IsEffectivelyVisible);
                Assert.True(Single<Image>(full, _ => true).IsEffectivelyVisible);
                Ui.Press(full, PhysicalKey.C, RawInputModifiers.Control);
                // Ctrl+C copies the message to the window's clipboard, and Result reads it back
                // synchronously.
                Assert.Equal("Copy me", full.Clipboard!.TryGetTextAsync().Result);
            }
        }

        /// <summary>
        /// Single throws unless exactly one descendant of type T matches.
        /// </summary>
        private static T Single<T>(Window window, Func<T, bool> match) =>
            window.GetVisualDescendants().OfType<T>().Single(match);

        /// <summary>
        /// Fills the view model before it becomes the DataContext, then shows the window
        /// non-modally so a test can keep driving it.
        /// </summary>
        private static Window Open<TWindow>(TWindow window, Func<TWindow, AbstractMsBoxViewModel> create,
            Action<AbstractMsBoxViewModel> fill) where TWindow : Window
        {
            var vm = create(window);
            fill(vm);
            window.DataContext = vm;
            window.Show();
            return window;
        }
    }
}
