/*
 * Backs the standard box, which has five fixed buttons. Each button is shown by its IsShowed flag
 * (only Ok by default) and labelled by its ButtonName. Clicks, Enter and Esc all end in Close,
 * which stores a ButtonResult on the window and closes it.
 */
using MessageBox.Avalonia.Enums;
using MessageBox.Avalonia.Views;

namespace MessageBox.Avalonia.ViewModels
{
    public class MsBoxStandardViewModel : AbstractMsBoxViewModel
    {
        private readonly MsBoxStandardWindow _window;

        public MsBoxStandardViewModel(MsBoxStandardWindow window) : base(window)
        {
            _window = window;
        }

        public bool IsOkShowed { get; set; } = true;
        public bool IsYesShowed { get; set; }
        public bool IsNoShowed { get; set; }
        public bool IsAbortShowed { get; set; }
        public bool IsCancelShowed { get; set; }

        public string OkButtonName { get; set; } = "Ok";
        public string YesButtonName { get; set; } = "Yes";
        public string NoButtonName { get; set; } = "No";
        public string AbortButtonName { get; set; } = "Abort";
        public string CancelButtonName { get; set; } = "Cancel";

        /// <summary>
        /// A click, given the clicked button's text.
        /// </summary>
        public void ButtonClickCommand(object? parameter)
        {
            var name = parameter as string;
            // Compares the clicked text with each shown button in the order Ok, Yes, No, Abort,
            // Cancel. A hidden button never matches, and if two shown buttons share a text the
            // earlier one wins. When nothing matches, the window stays open.
            if (IsOkShowed && name == OkButtonName)
                Close(ButtonResult.Ok);
            else if (IsYesShowed && name == YesButtonName)
                Close(ButtonResult.Yes);
            else if (IsNoShowed && name == NoButtonName)
                Close(ButtonResult.No);
            else if (IsAbortShowed && name == AbortButtonName)
                Close(ButtonResult.Abort);
            else if (IsCancelShowed && name == CancelButtonName)
                Close(ButtonResult.Cancel);
        }

        public void EnterClickCommand()
        {
            // Enter picks Ok, or Yes when Ok is hidden. With neither shown it does nothing and the
            // window stays open.
            if (IsOkShowed)
                Close(ButtonResult.Ok);
            else if (IsYesShowed)
                Close(ButtonResult.Yes);
        }

        public void EscClickCommand()
        {
            // Esc always closes the window, giving None when Cancel is hidden.
            Close(IsCancelShowed ? ButtonResult.Cancel : ButtonResult.None);
        }

        private void Close(ButtonResult result)
        {
            _window.ButtonResult = result;
            _window.Close();
        }
    }
}
