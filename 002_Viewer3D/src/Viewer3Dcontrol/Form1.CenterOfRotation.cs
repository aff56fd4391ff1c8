/*
 * Shows a help message for saving the view, and sets the camera's rotation center. The look-at
 * target moves to a given point, and the eye is placed above it on Z.
 */
using OpenTK;
using System;
using System.Windows.Forms;

namespace Viewer3Dcontrol
{
    public partial class Form1 : Form
    {

        private void ViewSaveScreen_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("how to   Save a Screen view to BMP:\n"
            + "\n\n"
            + "     With Viewer3D Screen having active Focus:\n"
            + "\n"
            + "         select [F12] key\n"
            + "\n"
            + "         success will yield ~.BMP file");
            
        }


        private void SetCenterOfRotation(ref Vector3d aPoint)
        {
            LookAtX = aPoint.X;
            LookAtY = aPoint.Y;
            LookAtZ = aPoint.Z;
            // Distance of the point from the origin, e.g. (3,4,0) gives 5.
            CentroidOffset = Convert.ToSingle(Math.Sqrt(Math.Pow(aPoint.X, 2) + Math.Pow(aPoint.Y, 2) + Math.Pow(aPoint.Z, 2)));

            EyeX = (float)aPoint.X;
            EyeY = (float)aPoint.Y;
            // EyeZ ignores aPoint.Z; with SphereR 10 and offset 5 it is 26.
            EyeZ = (float)(2.1 * SphereR + CentroidOffset);
        }

    }
}
