// ComponentOne ColumnCollection 의 대체 구현 : 번호로 열을 찾는다 (열 0 은 고정 열).
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    ///=========================================================================
    /// <summary>
    ///   그리드 열 목록
    /// </summary>
    ///-------------------------------------------------------------------------
    public class ColumnCollection
    {
        private readonly DataGridView pVIEW;

        public ColumnCollection(DataGridView iVIEW)
        {
            pVIEW = iVIEW;
        }

        public Column this[int iCOL]
        {
            get { return new Column(pVIEW.Columns[iCOL]); }
        }
    }
}
