/*
 * A popup window that can be shown and closed.
 */
namespace WindowHosting
{
    public interface IPopupWindow
    {
        void Show();

        void Close();
    }
}
