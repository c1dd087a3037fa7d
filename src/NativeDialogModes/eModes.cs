/*
 * Names two modes as plain enum values numbered zero and one.
 */
namespace NativeDialogModes
{
  public enum eModes {
    WEBVIEW_DIALOG_MODE,
    FAST_APP_SWITCH_SHARE_DIALOG,
  };
}
