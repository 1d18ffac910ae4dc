// ComponentOne CellStyle 의 대체 구현 : 셀 배경색과 글꼴이다.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    ///=========================================================================
    /// <summary>
    ///   셀 스타일
    /// </summary>
    ///-------------------------------------------------------------------------
    public class CellStyle
    {
        public CellStyle(string iNAME)
        {
            this.Name = iNAME;
        }

        public string Name { get; private set; }

        public Color BackColor { get; set; }

        public Font Font { get; set; }
    }
}
