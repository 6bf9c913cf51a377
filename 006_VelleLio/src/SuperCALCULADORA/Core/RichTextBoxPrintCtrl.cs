/*
 * Subclasses RichTextBox with a Print method that takes a start and end character position and
 * print-page event arguments, reads the page margins, and returns an index meant as the next start
 * position. It also declares Win32 interop for SendMessage with EM_FORMATRANGE and the
 * sequential-layout structs that message carries, which render a character range of a rich edit
 * control onto a device context.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Threading;
using System.Windows.Printing;


namespace VelleLio.SuperCALCULADORA.Core
{
    /// <summary> 
    /// 印刷時に利用する独自の RichTextBox。
    /// </summary>
    public partial class RichTextBoxPrintCtrl : RichTextBox
    {
        public RichTextBoxPrintCtrl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 文字列を印刷する.
        /// </summary>
        /// <param name="charFrom">印刷の開始文字位置.</param>
        /// <param name="charTo">印刷の終了文字位置.</param>
        /// <param name="e">印刷イベント.</param>
        /// <returns>次の印刷の開始文字位置.</returns>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            //印刷終了判定値
            int nTxtStartIndex = 0x00;

            //印刷範囲指定
            Thickness rect = e.PageMargins;

            return nTxtStartIndex;
        }


        [System.Runtime.InteropServices.DllImport("USER32.dll")]
        private static extern System.IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        private const int WM_USER = 0x0400;
        /// <summary>
        /// Rich edit messages are offset from WM_USER, so this is 0x0400 + 57 = 0x0439, or 1081.
        /// </summary>
        private const int EM_FORMATRANGE = WM_USER + 57;
        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so the struct matches the
        /// native layout when marshalled.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct CHARRANGE
        {
            public int cpMin;
            public int cpMax;
        }
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct FORMATRANGE
        {
            /// <summary>
            /// hdc is the device drawn on, and hdcTarget is the device whose metrics drive the
            /// formatting.
            /// </summary>
            public IntPtr hdc;
            public IntPtr hdcTarget;
            /// <summary>
            /// rc bounds the area to render into, while rcPage gives the whole page.
            /// </summary>
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        private const double anInch = 14.4;
    }
}
