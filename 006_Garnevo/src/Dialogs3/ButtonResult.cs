/*
 * Dialog button outcomes, with Undefined as zero and so the default value.
 */
namespace Dialogs3
{
    public enum ButtonResult
    {
        Undefined = 0,
        OK = 1,
        Cancel = 2,
        Yes = 3,
        No = 4,
        Retry = 5,
        Ignore = 6,
        Abort = 7
    }
}
