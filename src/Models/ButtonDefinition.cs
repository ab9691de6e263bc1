namespace MessageBox.Avalonia.Models
{
    public class ButtonDefinition
    {
        /// <summary>
        /// The button's text.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// What the borderless window returns when this button is clicked.
        /// </summary>
        public string? ButtonResultString { get; set; }

        /// <summary>
        /// Whether Enter clicks this button.
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
