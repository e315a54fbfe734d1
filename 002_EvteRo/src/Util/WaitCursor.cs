using System;
using System.Windows.Forms;

namespace EvteRo.Util
{
    /// <summary>
    /// Shows the wait cursor from construction until Dispose, for a using block.
    /// </summary>
    internal class WaitCursor : IDisposable
    {
        private readonly Cursor previous;

        public WaitCursor()
        {
            previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = previous;
        }
    }
}
