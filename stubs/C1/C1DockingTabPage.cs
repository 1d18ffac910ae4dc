// ComponentOne C1DockingTabPage 의 대체 구현 : Windows Forms TabPage 이다.
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    ///=========================================================================
    /// <summary>
    ///   탭 페이지
    /// </summary>
    ///-------------------------------------------------------------------------
    public class C1DockingTabPage : TabPage
    {
        /// <summary>
        ///   탭 머리글 글자
        /// </summary>
        public string CaptionText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        ///=========================================================================
        /// <summary>
        ///   이 페이지를 앞으로 가져온다 (탭 선택)
        /// </summary>
        ///-------------------------------------------------------------------------
        public new void Show()
        {
            TabControl cmTAB = this.Parent as TabControl;
            if (cmTAB != null)
            {
                cmTAB.SelectedTab = this;
            }
            base.Show();
        }
    }
}
