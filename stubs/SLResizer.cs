// Stand-in for the third-party Klik SizeLib resizer, which no package registry serves: it keeps the
// main container's controls in proportion to MainContainerStartSize when the container is resized.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Klik.Windows.Forms.SizeLib.v3
{
    public class SLResizer : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, Rectangle> startBounds = new Dictionary<Control, Rectangle>();

        public SLResizer(IContainer container)
        {
            container.Add(this);
        }

        public Control MainContainer { get; set; }

        public Size MainContainerStartSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (MainContainer == null)
                return;
            Remember(MainContainer);
            MainContainer.Layout += MainContainer_Layout;
        }

        private void Remember(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Dock == DockStyle.None)
                    startBounds[c] = c.Bounds;
                Remember(c);
            }
        }

        private void MainContainer_Layout(object sender, LayoutEventArgs e)
        {
            // nothing to lay out once the container is going, nor from another thread (a finalizer
            // disposing an owned form at exit, when the display is already closed)
            if (MainContainer.IsDisposed || MainContainer.Disposing || !MainContainer.IsHandleCreated || MainContainer.InvokeRequired)
                return;
            Size now = MainContainer.ClientSize;
            if (now.Width <= 0 || now.Height <= 0 || MainContainerStartSize.Width <= 0 || MainContainerStartSize.Height <= 0)
                return;
            double fx = (double)now.Width / MainContainerStartSize.Width;
            double fy = (double)now.Height / MainContainerStartSize.Height;
            foreach (KeyValuePair<Control, Rectangle> item in startBounds)
            {
                Rectangle r = item.Value;
                item.Key.SetBounds((int)Math.Round(r.X * fx), (int)Math.Round(r.Y * fy),
                                   (int)Math.Round(r.Width * fx), (int)Math.Round(r.Height * fy));
            }
        }
    }
}
