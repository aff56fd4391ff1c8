// Stand-in for OpenTK.GLControl, which no package registry serves: a UserControl that owns a real
// OpenGL context on its own X11 window (Mono's WinForms driver), with the members this program calls.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private IGraphicsContext context;
        private IWindowInfo windowInfo;
        private IntPtr display;

        [DllImport("libX11")]
        private static extern int XPending(IntPtr display);

        public GLControl()
        {
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        /// <summary>True while no window message waits in the display's queue.</summary>
        public bool IsIdle
        {
            get { return display == IntPtr.Zero || XPending(display) == 0; }
        }

        public void SwapBuffers()
        {
            context.SwapBuffers();
        }

        /// <summary>Arrow keys reach KeyDown, as on a drawing surface, instead of moving the focus.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return (key >= Keys.Left && key <= Keys.Down) || base.IsInputKey(keyData);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
            display = (IntPtr)xplat.GetField("DisplayHandle", flags).GetValue(null);
            IntPtr root = (IntPtr)xplat.GetField("RootWindow", flags).GetValue(null);
            int screen = (int)xplat.GetField("ScreenNo", flags).GetValue(null);
            windowInfo = Utilities.CreateX11WindowInfo(display, screen, Handle, root, IntPtr.Zero);
            context = new GraphicsContext(GraphicsMode.Default, windowInfo);
            context.MakeCurrent(windowInfo);
            ((IGraphicsContextInternal)context).LoadAll();
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (context != null)
                context.Dispose();
            context = null;
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            if (context != null)
                context.Update(windowInfo);
            base.OnResize(e);
        }
    }
}
