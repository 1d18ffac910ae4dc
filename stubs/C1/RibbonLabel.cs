// ComponentOne RibbonLabel 의 대체 구현 : 상태 표시줄 글자 항목이다.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    ///=========================================================================
    /// <summary>
    ///   상태 표시줄 글자
    /// </summary>
    ///-------------------------------------------------------------------------
    public class RibbonLabel : ToolStripStatusLabel
    {
    }
}
