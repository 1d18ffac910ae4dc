/*
 * Starts the Windows Forms message loop on a single-threaded apartment thread and keeps the
 * program running until Form1 closes.
 */
using System;
using System.Windows.Forms;

namespace NORRIZO
{
    ///=========================================================================
    /// <summary>
    ///   프로그램 시작점
    /// </summary>
    ///-------------------------------------------------------------------------
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
