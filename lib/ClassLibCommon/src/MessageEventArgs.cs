/*
 * Event argument carrying one message string, set by the constructor and read-only afterwards.
 */
using System;

namespace ClassLibCommon
{
    /// <summary>
    /// 带一条消息的事件参数
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public MessageEventArgs(string message)
        {
            this.Message = message;
        }
    }
}
