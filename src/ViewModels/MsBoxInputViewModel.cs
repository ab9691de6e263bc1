using System;
using System.Collections.Generic;
using System.ComponentModel;
using MessageBox.Avalonia.Models;
using MessageBox.Avalonia.Views;

namespace MessageBox.Avalonia.ViewModels
{
    public class MsBoxInputViewModel : AbstractMsBoxViewModel, INotifyPropertyChanged
    {
        private readonly MsBoxInputWindow _window;
        private char _passChar;
        private char _hiddenPassChar;

        public MsBoxInputViewModel(MsBoxInputWindow window) : base(window)
        {
            _window = window;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public IEnumerable<ButtonDefinition> ButtonDefinitions { get; set; } = Array.Empty<ButtonDefinition>();

        /// <summary>
        /// What the user types.
        /// </summary>
        public string? InputText { get; set; }
        public string? WatermarkText { get; set; }
        public bool Multiline { get; set; }
        public bool IsPasswordRevealButtonVisible { get; set; }

        /// <summary>
        /// The character that masks the input; '\0' shows it as typed.
        /// </summary>
        public char PassChar
        {
            get => _passChar;
            set
            {
                _passChar = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PassChar)));
            }
        }

        /// <summary>
        /// The reveal toggle: shows the input unmasked, and on the next click masks it again.
        /// </summary>
        public void PasswordRevealClick()
        {
            var hidden = _hiddenPassChar;
            _hiddenPassChar = PassChar;
            PassChar = hidden;
        }

        /// <summary>
        /// A click, given the clicked button's definition.
        /// </summary>
        public void ButtonClickCommand(object? button)
        {
            _window.MessageResult = InputText;
            _window.ButtonResult = (button as ButtonDefinition)?.Name;
            _window.Close();
        }
    }
}
