/*
 * Carries one message between forms as a class with sequential layout, so Marshal can copy it into
 * unmanaged memory and back. The field order defines that layout, so reordering fields changes
 * what receivers decode. The enum fields marshal as their int values.
 */
using System.Runtime.InteropServices;
using global::UtilSendMessage.Enum;

namespace UtilSendMessage.SendMessage
{
    /// <summary>
    /// 窗口之间传递的消息。按顺序布局，可以整个复制到非托管内存放进 Message.LParam，
    /// 接收方用 (MessageInfoVO)m.GetLParam(typeof(MessageInfoVO)) 取回。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class MessageInfoVO
    {
        private EFormName sendFormName;
        private EFormName formName;
        private int messageType;
        private EMessageFormat messageFormat;
        /// <summary>
        /// With CharSet.Unicode, this string is marshalled as a pointer to a separately allocated
        /// UTF-16 copy. The sender frees that copy with Marshal.DestroyStructure.
        /// </summary>
        private string messageContent;

        /// <summary>发送方窗口</summary>
        public EFormName SendFormName
        {
            get { return sendFormName; }
            set { sendFormName = value; }
        }

        /// <summary>接收方窗口</summary>
        public EFormName FormName
        {
            get { return formName; }
            set { formName = value; }
        }

        /// <summary>消息号（窗口消息的 Msg），见 EMessageType</summary>
        public int MessageType
        {
            get { return messageType; }
            set { messageType = value; }
        }

        /// <summary>内容格式</summary>
        public EMessageFormat MessageFormat
        {
            get { return messageFormat; }
            set { messageFormat = value; }
        }

        /// <summary>内容</summary>
        public string MessageContent
        {
            get { return messageContent; }
            set { messageContent = value; }
        }
    }
}
