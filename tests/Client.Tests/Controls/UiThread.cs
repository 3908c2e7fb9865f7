using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Client.Tests.Controls
{
    /// <summary>
    /// Runs a piece of WinForms code on its own STA thread and waits for it, so a modal dialog or a
    /// message loop in one test cannot hang the runner: the wait gives up after the timeout.
    /// </summary>
    internal static class UiThread
    {
        internal static void Run(Action action, int timeoutMs = 30000)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(timeoutMs))
            {
                throw new TimeoutException("The UI thread did not finish within " + timeoutMs + " ms.");
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }
}
