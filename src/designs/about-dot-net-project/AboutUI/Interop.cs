/*
 * Hosts at most one About window at a time in a static field, shared by every instance.
 * ShowAboutWindow closes any current window, then creates a new one and shows it modally, blocking
 * until it closes. Failures become the exception's HResult; success returns 0. The close and
 * shutdown calls are marshalled onto the window's own thread through its Dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using FSLogging;

namespace JAWS.AboutUI
{
    public class Interop
    {
        public int ShowAboutWindow(IntPtr parentWindow, string aboutInfo, Action onSpecialUpdateCodeButtonClicked, Action onSignInButtonClicked, Action onViewAcknowledgementsLinkClicked, Action onManageLicenseLinkClicked, Action onManageAccountLinkClicked)
        {
            try
            {
                // Any window still held is closed first, so a new call replaces the old window
                // rather than stacking on it.
                CloseAboutWindow();
                _aboutWindow = new AboutWindow(aboutInfo, onSpecialUpdateCodeButtonClicked, onSignInButtonClicked, onViewAcknowledgementsLinkClicked, onManageLicenseLinkClicked, onManageAccountLinkClicked);
                // A zero handle leaves the window without a native owner.
                if (parentWindow != IntPtr.Zero)
                {
                    new WindowInteropHelper(_aboutWindow).Owner = parentWindow;
                }
                _aboutWindow.ShowDialog();
                // Reached only after the modal dialog closes, so the later calls see no window.
                _aboutWindow = null;
            }
            catch (Exception ex)
            {
                Logging.FSLogError(AboutJAWS.AboutUI, $"ShowAboutWindow exception\n{ex}");
                return ex.HResult;
            }
            return 0;
        }
        void CloseAboutWindowWorker()
        {
            _aboutWindow?.Close();
        }
        public void CloseAboutWindow()
        {
            try
            {
                // Invoke runs the close on the window's UI thread and waits for it; when no window
                // is held, nothing is called.
                _aboutWindow?.Dispatcher.Invoke(CloseAboutWindowWorker);
            }
            catch (Exception ex)
            {
                Logging.FSLogError(AboutJAWS.AboutUI, $"CloseAboutWindow exception\n{ex}");
            }
        }
        public void NotifyUserSignedIn(string accountInfo)
        {
            // With no subscribers, the event is null and the call does nothing.
            OnUserSignedIn?.Invoke(accountInfo);
        }
        void NotifyShutdownWorker()
        {
            _aboutWindow?.OnNotifyShutdown();
        }
        public void NotifyShutdown()
        {
            try
            {
                _aboutWindow?.Dispatcher.Invoke(NotifyShutdownWorker);
            }
            catch (Exception ex)
            {
                Logging.FSLogError(AboutJAWS.AboutUI, $"NotifyShutdown exception\n{ex}");
            }
        }

        public delegate void UserSignedInEventHandler(string accountInfo);
        public static event UserSignedInEventHandler OnUserSignedIn;
        private static AboutWindow _aboutWindow = null;
    }
}
