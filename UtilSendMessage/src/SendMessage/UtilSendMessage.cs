/*
 * Keeps a name-to-handle table under a lock and delivers each message by calling the target form's
 * protected DefWndProc through reflection. SendMessage looks up the handle, maps it back to a live
 * Control and, when needed, moves to that control's thread with Invoke. Deliver then builds the
 * unmanaged LParam, calls the method and frees the copy. Exceptions thrown by the handler reach
 * the sender.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using global::UtilSendMessage.Enum;

namespace UtilSendMessage.SendMessage
{
    /// <summary>
    /// 本进程内各模块窗口之间的消息：接收窗口用 AddHwnd 登记句柄，发送方用 SendMessage 发给登记的窗口。
    /// 消息同步送到接收窗口的 UI 线程：MessageInfoVO 复制到非托管内存作为 LParam，Msg 为 MessageType，
    /// 直接交给窗口的 DefWndProc（各窗体在 DefWndProc 里处理），不经过 user32 和窗口的 WndProc。
    /// 没有登记或已关闭的窗口收不到，消息被丢弃。
    /// </summary>
    public static class UtilSendMessage
    {
        private static readonly object locker = new object();
        private static readonly Dictionary<EFormName, IntPtr> hwnds = new Dictionary<EFormName, IntPtr>();
        /// <summary>
        /// Looked up once, this is Control's non-public instance DefWndProc(ref Message). When
        /// invoked, the by-ref Message is passed through an object array.
        /// </summary>
        private static readonly MethodInfo defWndProc = typeof(Control).GetMethod("DefWndProc",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

        /// <summary>
        /// 登记接收消息的窗口，同名再次登记时替换
        /// </summary>
        /// <param name="formName">窗口名</param>
        /// <param name="handle">窗口句柄</param>
        public static void AddHwnd(EFormName formName, IntPtr handle)
        {
            lock (locker)
            {
                hwnds[formName] = handle;
            }
        }

        /// <summary>
        /// 把消息同步发给 messageInfo.FormName 登记的窗口
        /// </summary>
        /// <param name="messageInfo">消息</param>
        public static void SendMessage(MessageInfoVO messageInfo)
        {
            if (messageInfo == null)
            {
                return;
            }
            IntPtr handle;
            // The lock covers only the lookup. Holding it across Invoke would block a UI-thread
            // handler that calls AddHwnd or SendMessage while the sender waits for that same
            // thread.
            lock (locker)
            {
                if (!hwnds.TryGetValue(messageInfo.FormName, out handle))
                {
                    return;
                }
            }
            // FromHandle yields null for a handle that is not a Control of this process, so a
            // stale or foreign handle drops the message.
            Control target = Control.FromHandle(handle);
            if (target == null || target.IsDisposed || !target.IsHandleCreated)
            {
                return;
            }
            if (target.InvokeRequired)
            {
                target.Invoke(new Action<Control, MessageInfoVO>(Deliver), target, messageInfo);
            }
            else
            {
                Deliver(target, messageInfo);
            }
        }

        /// <summary>
        /// 在接收窗口的线程上把消息交给它的 DefWndProc
        /// </summary>
        private static void Deliver(Control target, MessageInfoVO messageInfo)
        {
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MessageInfoVO)));
            try
            {
                // fDeleteOld is false because the block is freshly allocated. The inner try starts
                // after this call, so DestroyStructure runs only once the string copy exists.
                Marshal.StructureToPtr(messageInfo, lParam, false);
                try
                {
                    object[] args = { Message.Create(target.Handle, messageInfo.MessageType, IntPtr.Zero, lParam) };
                    defWndProc.Invoke(target, args);
                }
                finally
                {
                    Marshal.DestroyStructure(lParam, typeof(MessageInfoVO));
                }
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps the handler's exception. Rethrowing the inner one keeps its
                // type and stack trace for the caller.
                ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
            }
        }
    }
}
