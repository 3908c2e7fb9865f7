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
        /// <summary>A module window that handles its messages in DefWndProc, as 020 IssueTrade and 027 MainForm do (1025: a commodity picked in the quote window).</summary>
        private class ReceiverForm : Form
        {
            internal string Content;
            internal int Msg;
            internal int Thread;

            protected override void DefWndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    case 1025:
                        MessageInfoVO vo = (MessageInfoVO)m.GetLParam(typeof(MessageInfoVO));
                        Content = vo.MessageContent;
                        Msg = m.Msg;
                        Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                        break;
                    default:
                        base.DefWndProc(ref m);
                        break;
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
                using (ReceiverForm form = new ReceiverForm())
                {
                    form.Shown += delegate
                    {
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
                                sendError = ex;
                            }
                            form.BeginInvoke(new Action(form.Close));
                        });
                    };
                    Application.Run(form);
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
