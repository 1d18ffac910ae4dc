// ComponentOne RibbonProgressBar 의 대체 구현 : 상태 표시줄 진행 막대이다.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    ///=========================================================================
    /// <summary>
    ///   상태 표시줄 진행 막대
    /// </summary>
    ///-------------------------------------------------------------------------
    public class RibbonProgressBar : ToolStripProgressBar
    {
    }
}
