/*
 * Result values for message box buttons, numbered one through eight.
 */
namespace WelleRel.PopupBox
{
    public enum MessageBoxButtonResult { Yes = 1, No = 2, Ok = 3, Cancle = 4, Retry = 5, Abort = 6, Other = 7, None = 8 }
}
