/*
 * Button sets a message box can offer, numbered one through six.
 */
namespace WelleRel.PopupBox
{
    public enum MessageBoxButtonType { YesNo = 1, YesNoCancle = 2, Ok = 3, OkCancle = 4, RetryAbort = 5, RetryAbortCancle = 6 }
}
