using System.Windows.Forms;

namespace ControlFrame
{
    /// <summary>
    /// 基础Control控件基类
    /// </summary>
    public class ControlFrame : UserControl
    {
    }
}
