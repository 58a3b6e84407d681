using System;
using System.Windows.Forms;

namespace Schedulr.Tools {
    /// <summary>
    /// Shows a cursor and a status text while an action runs; Dispose puts back what was there
    /// before.
    /// </summary>
    public sealed class UIActionScope : IDisposable {
        /// <summary>
        /// The status item that scopes made with a status text alone write to.
        /// </summary>
        public static ToolStripItem GlobalStatusControl { get; set; }

        readonly Control cursorControl;
        readonly Cursor previousCursor;
        readonly ToolStripItem statusControl;
        readonly string previousStatus;

        public UIActionScope(string status)
            : this(null, Cursors.WaitCursor, status, GlobalStatusControl) {
        }

        /// <summary>
        /// Without a control, the cursor is set for the whole application.
        /// </summary>
        public UIActionScope(Control cursorControl, Cursor cursor, string status, ToolStripItem statusControl) {
            this.cursorControl = cursorControl;
            previousCursor = cursorControl == null ? Cursor.Current : cursorControl.Cursor;
            SetCursor(cursor);
            this.statusControl = statusControl;
            if (statusControl != null) {
                previousStatus = statusControl.Text;
                SetStatus(status);
            }
        }

        public void Dispose() {
            SetCursor(previousCursor);
            if (statusControl != null) {
                SetStatus(previousStatus);
            }
        }

        void SetCursor(Cursor cursor) {
            if (cursorControl == null) {
                Cursor.Current = cursor;
            } else {
                cursorControl.Cursor = cursor;
            }
        }

        void SetStatus(string status) {
            statusControl.Text = status;
            if (statusControl.Owner != null) {
                statusControl.Owner.Refresh();
            }
        }
    }
}
