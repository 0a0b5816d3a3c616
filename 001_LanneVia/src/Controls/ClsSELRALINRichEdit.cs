/*
 * Selects one line of the box by zero-based index, colours it red and scrolls it into view.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LanneVia.Controls
{
    class ClsSELRALINRichEdit : RichTextBox
    {
        public void SelectLineToRed(int _line)
        {
            // Out-of-range indexes return without changing anything.
            if (_line < 0 || _line >= (Lines.Length)) return;
            var linestart = GetFirstCharIndexFromLine(_line);
            var linelen = Lines[_line].Length;
            Select(linestart, linelen);
            SelectionColor = Color.Red;
            ScrollToCaret();

        }
    }
}
