// Stand-in for the f_in_box Flash player control (a Flash engine hosted in a Windows Forms
// control, not served by any registry): only the members that the program's Flash host
// (FlashControlHost.FlashPlayerBase) uses. No Flash engine runs here: no movie plays, so the movie
// never calls the host and a function call into it has no result.
using System.Windows.Forms;

namespace f_in_box__lib
{
    /// <summary>Handles a call that the movie makes to its host; the request is the call's XML.</summary>
    public delegate void FlashCallEventHandler(object sender, string request);

    public class f_in_box__control : Control
    {
        /// <summary>Raised when the movie calls a function of its host.</summary>
        public event FlashCallEventHandler OnFlashCall;

        /// <summary>Loads the movie at the URL into the given layer; with no engine nothing plays.</summary>
        public void FlashMethod_LoadMovie(int layer, string url)
        {
        }

        /// <summary>Calls a function of the movie given as its invoke XML; with no engine there is no result.</summary>
        public string FlashMethod_CallFunction(string request)
        {
            return null;
        }
    }
}
