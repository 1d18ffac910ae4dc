// ComponentOne Column 의 대체 구현 : DataGridView 열의 표시 여부, 폭, 번호를 다룬다.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    ///=========================================================================
    /// <summary>
    ///   그리드 열
    /// </summary>
    ///-------------------------------------------------------------------------
    public class Column
    {
        private readonly DataGridViewColumn pCOLUMN;

        public Column(DataGridViewColumn iCOLUMN)
        {
            pCOLUMN = iCOLUMN;
        }

        public bool Visible
        {
            get { return pCOLUMN.Visible; }
            set { pCOLUMN.Visible = value; }
        }

        public int Width
        {
            get { return pCOLUMN.Width; }
            // Widths below the column minimum throw here; in FlexGrid, -1 selects the default
            // width.
            set { pCOLUMN.Width = value; }
        }

        public int Index
        {
            get { return pCOLUMN.Index; }
        }
    }
}
