// ComponentOne RowColEventArgs 의 대체 구현 : 이벤트가 일어난 행과 열 번호를 싣는다.
using System;

namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    ///=========================================================================
    /// <summary>
    ///   행, 열 이벤트 인자 (행 0 은 머리글 행)
    /// </summary>
    ///-------------------------------------------------------------------------
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int iROW, int iCOL)
        {
            this.Row = iROW;
            this.Col = iCOL;
        }

        public int Row { get; private set; }

        public int Col { get; private set; }
    }
}
