// ComponentOne RowCollection 의 대체 구현 : 행 0 은 머리글이며, 그 아래가 DataGridView 의 데이터 행이다.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    ///=========================================================================
    /// <summary>
    ///   그리드 행 목록
    /// </summary>
    ///-------------------------------------------------------------------------
    public class RowCollection
    {
        private readonly DataGridView pVIEW;

        public RowCollection(DataGridView iVIEW)
        {
            pVIEW = iVIEW;
        }

        /// <summary>
        ///   머리글 행을 포함한 행 수
        /// </summary>
        public int Count
        {
            get { return pVIEW.RowCount + 1; }
            set
            {
                if (value <= 1)
                {
                    pVIEW.Rows.Clear();
                }
                else
                {
                    pVIEW.RowCount = value - 1;
                }
            }
        }

        /// <summary>
        ///   행 높이
        /// </summary>
        public int DefaultSize
        {
            get { return pVIEW.RowTemplate.Height; }
            set
            {
                pVIEW.RowTemplate.Height = value;
                pVIEW.ColumnHeadersHeight = value;
                foreach (DataGridViewRow cmROW in pVIEW.Rows)
                {
                    cmROW.Height = value;
                }
            }
        }

        ///=========================================================================
        /// <summary>
        ///   iFIRST 행부터 iCOUNT 개 행 삭제
        /// </summary>
        ///-------------------------------------------------------------------------
        public void RemoveRange(int iFIRST, int iCOUNT)
        {
            for (int i = 0; i < iCOUNT; i++)
            {
                pVIEW.Rows.RemoveAt(iFIRST - 1);
            }
        }
    }
}
