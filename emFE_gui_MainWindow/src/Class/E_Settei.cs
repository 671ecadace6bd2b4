/*
 * Declares an int-backed enum whose three members are numbered 1 through 3.
 */
using emFE_com_Message;
using jalleTro;
using evteLix;

using emFE_com_Trace;
using emFE_com_License;

namespace emFE_gui_MainWindow.Class
{
    /// <summary>
    /// No member is 0, so default(E_Settei) matches none of them.
    /// </summary>
    public enum E_Settei : int
    {
        setting1 = 1,
        setting2 = 2,
        setting3 = 3
    }
}
