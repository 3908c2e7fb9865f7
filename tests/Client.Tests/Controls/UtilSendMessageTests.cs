/*
 * Checks that UtilSendMessage.SendMessage, called from a worker thread, delivers a MessageInfoVO
 * to the window registered under its FormName. ReceiverForm is built with the message number it
 * waits for; on that number it unmarshals LParam and records the content, the number and the
 * handling thread. The form runs on an STA thread from UiThread.Run; once shown, it registers its
 * handle, and a Task sends the message and then closes the form through BeginInvoke. A window's
 * messages are handled on the thread that created it, so the recorded thread must equal the UI
 * thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;
using Xunit;

namespace Client.Tests.Controls
{
    [Collection("WinForms")]
    public class UtilSendMessageTests
    {
        /// <summary>
        /// A window that handles one of the modules' messages in DefWndProc, as IssueTradeView's IssueTrade and
        /// QuoteTradeView's MainForm do, keeping the last one.
        /// </summary>
        internal class ReceiverForm : Form
        {
            private readonly int wanted;
            /// <summary>
            /// Content, Msg and Thread keep the last matching message and stay at their defaults if
            /// none arrives.
            /// </summary>
            internal string Content;
            internal int Msg;
            internal int Thread;

            internal ReceiverForm(int wanted)
            {
                this.wanted = wanted;
            }

            protected override void DefWndProc(ref Message m)
            {
                if (m.Msg == wanted)
                {
                    // GetLParam marshals the memory LParam points to into a new MessageInfoVO.
                    MessageInfoVO vo = (MessageInfoVO)m.GetLParam(typeof(MessageInfoVO));
                    Content = vo.MessageContent;
                    Msg = m.Msg;
                    Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                }
                else
                {
                    // Every other message goes on to the default handling, so the form still
                    // behaves as a normal window.
                    base.DefWndProc(ref m);
                }
            }
        }

        [Fact]
        public void SendMessage_FromAnotherThread_ReachesTheRegisteredWindowsDefWndProc()
        {
            string content = null;
            int msg = 0;
            int receivedOn = -1;
            int uiThread = -2;
            Exception sendError = null;
            UiThread.Run(() =>
            {
                uiThread = Thread.CurrentThread.ManagedThreadId;
                // 1025: a commodity picked in the quote window.
                using (ReceiverForm form = new ReceiverForm(1025))
                {
                    form.Shown += delegate
                    {
                        // The handle exists by Shown and is registered under MainView, the
                        // FormName the message names.
                        global::UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(EFormName.MainView, form.Handle);
                        Task.Run(() =>
                        {
                            try
                            {
                                global::UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO
                                {
                                    SendFormName = EFormName.MainForm,
                                    FormName = EFormName.MainView,
                                    MessageType = 1025,
                                    MessageFormat = EMessageFormat.String,
                                    MessageContent = "I002"
                                });
                            }
                            catch (Exception ex)
                            {
                                // The error is kept and asserted after the thread ends, since an
                                // exception thrown inside the task would go unobserved.
                                sendError = ex;
                            }
                            // BeginInvoke posts the close to the UI thread; it runs even after a
                            // failed send, so Application.Run always returns.
                            form.BeginInvoke(new Action(form.Close));
                        });
                    };
                    Application.Run(form);
                    // Read after Application.Run has returned, once every message has been
                    // handled.
                    content = form.Content;
                    msg = form.Msg;
                    receivedOn = form.Thread;
                }
            });
            Assert.Null(sendError);
            Assert.Equal("I002", content);
            Assert.Equal(1025, msg);
            Assert.Equal(uiThread, receivedOn);
        }
    }
}
