/*
 * Backs the borderless box. Each button passes its ButtonResultString to CloseCommand, and the
 * title bar's close icon passes nothing. CloseCommand stores that string on the window, or null
 * when the parameter is not a string, and then closes the window.
 */
using System;
using System.Collections.Generic;
using MessageBox.Avalonia.Models;
using MessageBox.Avalonia.Views;

namespace MessageBox.Avalonia.ViewModels
{
    public class MsBoxNoSysDecorationViewModel : AbstractMsBoxViewModel
    {
        private readonly MsBoxNoSysDecorationWindow _window;

        public MsBoxNoSysDecorationViewModel(MsBoxNoSysDecorationWindow window) : base(window)
        {
            _window = window;
        }

        public IEnumerable<ButtonDefinition> ButtonDefinitions { get; set; } = Array.Empty<ButtonDefinition>();

        /// <summary>
        /// Given a button's ButtonResultString, or nothing from the title bar's close icon.
        /// </summary>
        public void CloseCommand(object? result)
        {
            _window.ButtonResult = result as string;
            _window.Close();
        }
    }
}
