// Stand-in for Tao.Platform.Windows' SimpleOpenGlControl, whose WGL context exists only on
// Windows. Under Mono's X11 driver a control's Handle is its X window, so the context is made
// with GLX on the display connection that Windows Forms itself uses.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tao.Platform.Windows
{
    public class SimpleOpenGlControl : UserControl
    {
        private const int GLX_RGBA = 4, GLX_DOUBLEBUFFER = 5, GLX_DEPTH_SIZE = 12, GLX_STENCIL_SIZE = 13;

        private IntPtr display, context;

        public byte AccumBits { get; set; }
        public bool AutoCheckErrors { get; set; }
        public bool AutoFinish { get; set; }
        public bool AutoMakeCurrent { get; set; } = true;
        public bool AutoSwapBuffers { get; set; } = true;
        public byte ColorBits { get; set; } = 32;
        public byte DepthBits { get; set; } = 16;
        public byte StencilBits { get; set; }

        public SimpleOpenGlControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque | ControlStyles.UserPaint, true);
        }

        public void InitializeContexts()
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            display = (IntPtr)x11.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Only DepthBits and StencilBits choose the visual; ColorBits and AccumBits go unread,
            // unlike Tao's control, which puts them in its pixel format.
            int[] attributes = { GLX_RGBA, GLX_DOUBLEBUFFER, GLX_DEPTH_SIZE, DepthBits, GLX_STENCIL_SIZE, StencilBits, 0 };
            IntPtr visual = glXChooseVisual(display, XDefaultScreen(display), attributes);
            context = glXCreateContext(display, visual, IntPtr.Zero, true);
            MakeCurrent();
        }

        public void MakeCurrent()
        {
            glXMakeCurrent(display, Handle, context);
        }

        public void Draw()
        {
            Invalidate();
        }

        /// <summary>
        /// AutoFinish and AutoCheckErrors go unread, so no glFinish or error check follows a paint
        /// as in Tao's control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (AutoMakeCurrent)
                MakeCurrent();
            base.OnPaint(e);
            if (AutoSwapBuffers)
                glXSwapBuffers(display, Handle);
        }

        [DllImport("libX11.so.6")]
        private static extern int XDefaultScreen(IntPtr display);

        [DllImport("libGL.so.1")]
        private static extern IntPtr glXChooseVisual(IntPtr display, int screen, int[] attributes);

        [DllImport("libGL.so.1")]
        private static extern IntPtr glXCreateContext(IntPtr display, IntPtr visual, IntPtr shareList, bool direct);

        [DllImport("libGL.so.1")]
        private static extern bool glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);

        [DllImport("libGL.so.1")]
        private static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);
    }
}
