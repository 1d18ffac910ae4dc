// ComponentOne 상태 표시줄 창 항목 목록의 대체 구현 : 항목을 StatusStrip 의 한쪽에 붙인다.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    ///=========================================================================
    /// <summary>
    ///   상태 표시줄 한쪽 창의 항목 목록
    /// </summary>
    ///-------------------------------------------------------------------------
    public class RibbonItemCollection
    {
        private readonly ToolStrip pSTRIP;
        private readonly ToolStripItemAlignment pALIGN;

        public RibbonItemCollection(ToolStrip iSTRIP, ToolStripItemAlignment iALIGN)
        {
            pSTRIP = iSTRIP;
            pALIGN = iALIGN;
        }

        public void Add(ToolStripItem iITEM)
        {
            iITEM.Alignment = pALIGN;
            pSTRIP.Items.Add(iITEM);
        }
    }
}
