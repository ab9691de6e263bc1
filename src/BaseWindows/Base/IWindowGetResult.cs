/*
 * A window that hands back a result of type T.
 */
namespace MessageBox.Avalonia.BaseWindows.Base
{
    public interface IWindowGetResult<T>
    {
        T GetResult();
    }
}
