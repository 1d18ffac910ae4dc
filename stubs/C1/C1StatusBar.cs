// ComponentOne C1StatusBar 의 대체 구현 : Windows Forms StatusStrip 에 왼쪽, 오른쪽 항목을 싣는다.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    ///=========================================================================
    /// <summary>
    ///   상태 표시줄
    /// </summary>
    ///-------------------------------------------------------------------------
    public class C1StatusBar : StatusStrip, ISupportInitialize
    {
        public C1StatusBar()
        {
            this.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.LeftPaneItems = new RibbonItemCollection(this, ToolStripItemAlignment.Left);
            this.RightPaneItems = new RibbonItemCollection(this, ToolStripItemAlignment.Right);
        }

        public RibbonItemCollection LeftPaneItems { get; private set; }

        public RibbonItemCollection RightPaneItems { get; private set; }

        /// <summary>
        /// VisualStyle is only stored here and changes nothing on screen, unlike the library's
        /// status bar, which restyles itself from it.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
