/*
 * Docks a form to one edge of the primary screen as a Windows shell application bar. RegisterBar
 * sizes the form from percentageSize, then calls SHAppBarMessage, using a window message id
 * obtained once from RegisterWindowMessage. SetPosition builds the edge rectangle, passes it
 * through two more shell messages, keeps the bar's thickness and moves the window there. The
 * appBarRegistered and callbackMessage fields are shared: the first decides which branch
 * RegisterBar takes and whether resizes reposition the bar, the second lets WndProc spot shell
 * notifications. Every step first checks mustRegister, which subclasses can override together with
 * edge and percentageSize.
 */
using DevExpress.XtraEditors;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TeltaZo
{
    public class AppBar : XtraForm
    {
        /// <summary>
        /// Set only by RegisterBar; while false, RegisterBar takes its first-time branch and
        /// OnResize does not reposition the bar.
        /// </summary>
        private bool appBarRegistered;
        /// <summary>
        /// Holds the id returned by RegisterWindowMessage, which the shell uses to send
        /// notifications to this window; WndProc compares incoming message numbers against it.
        /// </summary>
        private int callbackMessage;

        [DllImport("SHELL32", EntryPoint = "SHAppBarMessage", CallingConvention = CallingConvention.StdCall)]
        private static extern uint SHAppBarMessage(int dwMessage, ref AppBarData pData);

        [DllImport("USER32", EntryPoint = "GetSystemMetrics")]
        private static extern int GetSystemMetrics(int index);

        [DllImport("User32.dll", EntryPoint = "MoveWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        [DllImport("User32.dll", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Auto)]
        private static extern int RegisterWindowMessage(string message);

        public AppBar()
        {
        }

        /// <summary>
        /// Returns or sets a value that indicates whether the appBar must be registered.
        /// </summary>
        public virtual bool mustRegister
        {
            get
            {
                // Indica se necessita la registrazione come appBar
                return BaseLibNet2020.ConfigStream.UncheckDisk(3160) != 0;
            }
        }

        /// <summary>
        /// Returns the edge of the screen toward which this appBar be docked.
        /// </summary>
        protected virtual Edge edge
        {
            get
            {
                // The configured integer is cast straight to Edge, so it is meant to match one of
                // the enum's values.
                return (Edge)BaseLibNet2020.ConfigStream.UncheckDisk(3164);
            }
        }

        /// <summary>
        /// Returns the percentage of work area size on the edge of the screen toward which this appBar be docked.
        /// </summary>
        protected virtual double percentageSize
        {
            get
            {
                // Used as a fraction of the primary monitor's size, not as a 0–100 percentage;
                // RegisterBar multiplies by it directly.
                return BaseLibNet2020.ConfigStream.ub(3168);
            }
        }

        public void RegisterBar()
        {
            if (!this.mustRegister)
            {
                return;
            }

            // Returns early, before any sizing or shell call, when the edge equals this configured
            // value.
            if ((int)edge == BaseLibNet2020.ConfigStream.UncheckDisk(3176))
            {
                return;
            }

            // Register the height of width of the appBar.
            switch (edge)
            {
                case Edge.Left:
                case Edge.Right:
                    // The int cast truncates: on a 1366-pixel-wide monitor with a value of 0.15,
                    // the product is 204.9 and Width becomes 204.
                    this.Width = (int)(SystemInformation.PrimaryMonitorSize.Width * percentageSize);
                    break;

                case Edge.Top:
                case Edge.Bottom:
                    this.Height = (int)(SystemInformation.PrimaryMonitorSize.Height * percentageSize);
                    break;

                default:
                    break;
            }

            AppBarData barData = default;
            // The shell reads cbSize to learn the structure's size, so it must be set from the
            // marshalled size before each call.
            barData.cbSize = Marshal.SizeOf(barData);
            barData.hWnd = this.Handle;

            // The message id is registered and stored only on the first pass; later passes reuse
            // the stored callbackMessage.
            if (!appBarRegistered)
            {
                callbackMessage = RegisterWindowMessage(BaseLibNet2020.AddinStream.UncheckDisk(2041));
                barData.uCallbackMessage = callbackMessage;

                // Register the bar as a new appBar.
                uint newResult = SHAppBarMessage(BaseLibNet2020.ConfigStream.UncheckDisk(3180), ref barData);
                appBarRegistered = BaseLibNet2020.ConfigStream.UncheckDisk(3184) != 0;

                // Positioning runs only after the first registration; later calls to RegisterBar
                // send the other message without moving the window.
                SetPosition();
            }
            else
            {
                // Register appBar coordinates.
                uint activateResult = SHAppBarMessage(BaseLibNet2020.ConfigStream.UncheckDisk(3188), ref barData);
                appBarRegistered = BaseLibNet2020.ConfigStream.UncheckDisk(3192) != 0;
            }
        }

        private void SetPosition()
        {
            if (!this.mustRegister)
            {
                return;
            }

            AppBarData barData;
            barData = default(AppBarData);
            barData.cbSize = Marshal.SizeOf(barData);
            barData.hWnd = this.Handle;
            barData.uEdge = (int)edge;

            // Left and the configured edge take the vertical branch, which spans the full monitor
            // height; every other edge spans the full width.
            if (edge == Edge.Left || (int)edge == BaseLibNet2020.ConfigStream.UncheckDisk(3196))
            {
                int newSize = this.Width;

                // Tutta l'area standard
                barData.rc.top = BaseLibNet2020.ConfigStream.UncheckDisk(3200);
                barData.rc.bottom = SystemInformation.PrimaryMonitorSize.Height;

                if (edge == Edge.Left)
                {
                    barData.rc.left = BaseLibNet2020.ConfigStream.UncheckDisk(3204);
                    barData.rc.right = newSize;
                }
                else
                {
                    barData.rc.right = SystemInformation.PrimaryMonitorSize.Width;
                    // The rectangle is anchored to the right side: with a 1920-pixel monitor and a
                    // 192-pixel-wide bar, left becomes 1728.
                    barData.rc.left = barData.rc.right - newSize;
                }
            }
            else
            {
                // Calcolo lo spazio dell'altezza
                int newSize = this.Height;

                // Tutta l'area in larghezza
                barData.rc.left = BaseLibNet2020.ConfigStream.UncheckDisk(3208);
                barData.rc.right = SystemInformation.PrimaryMonitorSize.Width;

                if ((int)edge == BaseLibNet2020.ConfigStream.UncheckDisk(3212))
                {
                    barData.rc.top = BaseLibNet2020.ConfigStream.UncheckDisk(3216);
                    barData.rc.bottom = newSize;
                }
                else
                {
                    barData.rc.bottom = SystemInformation.PrimaryMonitorSize.Height;
                    // Anchored to the bottom: on a 1080-pixel-high monitor, a 100-pixel bar gets
                    // top = 980.
                    barData.rc.top = barData.rc.bottom - newSize;
                }
            }

            // Registrazione effettiva delle proprietà dell'AppBar.
            uint queryResult = SHAppBarMessage(BaseLibNet2020.ConfigStream.UncheckDisk(3220), ref barData);

            // Adjust to the new size since Win95 or WinNT4 somehow adjusts the size by itself.
            switch (edge)
            {
                case Edge.Left:
                    // The shell may change the proposed rectangle, so the side away from the edge
                    // is recomputed from the form's current size, keeping the bar's thickness
                    // while the shell keeps its placement of the edge side.
                    barData.rc.right = barData.rc.left + this.Width;
                    break;

                case Edge.Right:
                    barData.rc.left = barData.rc.right - this.Width;
                    break;

                case Edge.Top:
                    barData.rc.bottom = barData.rc.top + this.Height;
                    break;

                case Edge.Bottom:
                    barData.rc.top = barData.rc.bottom - this.Height;
                    break;

                default:
                    break;
            }

            // Spostamento, se necessario, dell'AppBar
            uint setPosResult = SHAppBarMessage(BaseLibNet2020.ConfigStream.UncheckDisk(3224), ref barData);

            // Visualizzo la finestra appBar
            bool moved = MoveWindow(barData.hWnd, barData.rc.left, barData.rc.top, barData.rc.right - barData.rc.left, barData.rc.bottom - barData.rc.top, BaseLibNet2020.ConfigStream.UncheckDisk(3228) != 0);
        }

        protected override void WndProc(ref Message m)
        {
            if (!this.mustRegister)
            {
                base.WndProc(ref m);
                return;
            }

            // The shell's notification code arrives in WParam; only the configured code triggers a
            // reposition.
            if (m.Msg == callbackMessage)
            {
                IntPtr notification = m.WParam;
                if (notification.ToInt32() == BaseLibNet2020.ConfigStream.UncheckDisk(3232))
                {
                    SetPosition();
                }
            }
            // Every message, including the callback, still goes to the base form so normal
            // processing continues.
            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                if (!this.mustRegister)
                {
                    return base.CreateParams;
                }

                CreateParams cp = base.CreateParams;
                // Both style masks are applied with AND, so they can only clear bits; the extended
                // style below replaces the base value completely instead of adding to it.
                cp.Style = cp.Style & BaseLibNet2020.ConfigStream.UncheckDisk(3236);
                cp.Style = cp.Style & BaseLibNet2020.ConfigStream.UncheckDisk(3240);
                cp.ExStyle = BaseLibNet2020.ConfigStream.UncheckDisk(3244);
                return cp;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registration waits until load so the window handle can be read when RegisterBar
            // fills barData.hWnd.
            this.RegisterBar();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            this.RegisterBar();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resizes before registration are ignored, so no shell positioning happens during
            // construction or before the bar exists.
            if (!appBarRegistered)
            {
                return;
            }
            SetPosition();
        }

        /// <summary>
        /// Returns the edge of screen toward which an appBar can be docked.
        /// </summary>
        public enum Edge
        {
            /// <summary>
            /// Left through Bottom carry the numbers the shell expects in uEdge, since SetPosition
            /// casts Edge straight to int; None has no shell counterpart.
            /// </summary>
            None = -1,
            Left = 0,
            Top = 1,
            Right = 2,
            Bottom = 3
        }

        /// <summary>
        /// Tipi di serrvizio esposto dalla DLL Shell visibili
        /// </summary>
        private enum AppBarMessage : int
        {
            ABM_NEW = 0,
            ABM_REMOVE = 1,
            ABM_QUERYPOS = 2,
            ABM_SETPOS = 3,
            ABM_GETSTATE = 4,
            ABM_GETTASKBARPOS = 5,
            ABM_ACTIVATE = 6,
            ABM_GETAUTOHIDEBAR = 7,
            ABM_SETAUTOHIDEBAR = 8,
            ABM_WINDOWPOSCHANGED = 9,
            ABM_SETSTATE = 10
        }

        private enum AppBarNotification : int
        {
            ABN_STATECHANGE = 0,
            ABN_POSCHANGED = 1,
            ABN_FULLSCREENAPP = 2,
            ABN_WINDOWARRANGE = 3
        }

        // Win32 SHAppBarMessage() structure
        private struct Rect
        {
            /// <summary>
            /// Field order and int sizes follow the Win32 RECT layout, with right and bottom as
            /// exclusive screen coordinates.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        // Win32 SHAppBarMessage() structure.
        private struct AppBarData
        {
            /// <summary>
            /// Field order follows the Win32 APPBARDATA structure, because the struct is passed by
            /// reference to SHAppBarMessage with its default sequential layout.
            /// </summary>
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public Rect rc;
            public IntPtr lParam;
        }
    }
}
