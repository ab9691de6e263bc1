namespace MessageBox.Avalonia.Enums
{
    public enum Style
    {
        /// <summary>
        /// The window's own markup alone.
        /// </summary>
        None,

        /// <summary>
        /// Styles/Shaded.axaml: a tinted background behind the box's content.
        /// </summary>
        Shaded
    }
}
