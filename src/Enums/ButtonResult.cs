/*
 * Which standard-box button closed it; None when none did.
 */
namespace MessageBox.Avalonia.Enums
{
    public enum ButtonResult
    {
        None,
        Ok,
        Yes,
        No,
        Abort,
        Cancel
    }
}
