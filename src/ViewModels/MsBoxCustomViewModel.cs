/*
 * Backs the custom box: each ButtonDefinitions entry becomes a button, and a click passes that
 * button's Name to ButtonClickCommand. The command stores the Name on the window as its result and
 * closes the window.
 */
using System;
using System.Collections.Generic;
using MessageBox.Avalonia.Models;
using MessageBox.Avalonia.Views;

namespace MessageBox.Avalonia.ViewModels
{
    public class MsBoxCustomViewModel : AbstractMsBoxViewModel
    {
        private readonly MsBoxCustomWindow _window;

        public MsBoxCustomViewModel(MsBoxCustomWindow window) : base(window)
        {
            _window = window;
        }

        public IEnumerable<ButtonDefinition> ButtonDefinitions { get; set; } = Array.Empty<ButtonDefinition>();

        /// <summary>
        /// A click, given the clicked button's Name.
        /// </summary>
        public void ButtonClickCommand(object? name)
        {
            // A parameter that is not a string stores null.
            _window.ButtonResult = name as string;
            _window.Close();
        }
    }
}
