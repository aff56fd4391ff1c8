/*
 * Turns mouse positions in the viewer into model-space points, picks the nearest vertex or a box
 * of vertices, and builds rotations that reorient the view, using OpenTK double-precision matrices
 * and vectors. Pixel coordinates are shifted to centre-origin screen coordinates and passed back
 * through the inverted LookAt and accumulated model matrices. They are then projected onto a plane
 * whose normal ScreenAngle derives from three unprojected screen points. The picking methods use
 * that normal as the direction of a picking line and read vertex colours, names and the handedness
 * flag from GlobalVars.VarsList. Results come back through ref and out parameters; status 86 and
 * the values 9191.1919, 1919.9191 and -86 mark failure.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Windows.Forms;
using Analysis;
using OpenTK;
using OpenTK.Audio;
using OpenTK.Graphics;
using OpenTK.Graphics.ES10;
using OpenTK.Graphics.ES11;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics.OpenGL4;
using OpenTK.Input;
using GlobalVars;
using Viewer3D;

namespace Analysis
{
    /// <summary>
    /// Has no fields, so every method works only on its arguments and GlobalVars.VarsList. Methods
    /// that need each other either call directly or through a freshly created Analysis instance;
    /// both routes behave the same.
    /// </summary>
    public class Analysis
    {
        /// <summary>
        /// Gets the screen orientation in model space as three direction angles. Three screen
        /// points are unprojected, two edge vectors are formed from them and crossed into a normal,
        /// and each angle is the arccos of one component of that normal. Callers take Cos of these
        /// angles to rebuild a unit normal, which they use as a plane normal or as a picking line
        /// direction.
        /// </summary>
        public void ScreenAngle(ref int vWidth, ref int vHeight, ref Matrix4d aLookAt, ref Matrix4d amAccumulator, ref double aRx, ref double aRy, ref double aRz)
        {
            Vector4d[] vec = new Vector4d[3];

            // Top-left, bottom-centre and top-right of the viewport in centred coordinates, using
            // integer division. For 800x600 the points are (-400,300), (0,-300) and (400,300); an
            // odd width of 801 still gives -400 and 400.
            vec[0].X = -vWidth / 2;
            vec[0].Y = vHeight / 2;
            vec[0].Z = 0.0f;
            vec[0].W = 1.0f;

            vec[1].X = 0;
            vec[1].Y = -vHeight / 2;
            vec[1].Z = 0.0f;
            vec[1].W = 1.0f;

            vec[2].X = vWidth / 2;
            vec[2].Y = vHeight / 2;
            vec[2].Z = 0.0f;
            vec[2].W = 1.0f;

            //**********Unproject mouse coordinates on the near plane**********
            int i;
            Vector3d A;
            Vector3d B;
            Vector3d Amalg;

            for (i = 0; i < 3; i++)
            {
                // A singular accumulator sets all three angles to zero and returns. Callers then
                // rebuild the normal as Cos(0) = 1 on each axis, which normalises to about (0.577,
                // 0.577, 0.577).
                if (amAccumulator.Determinant == 0)
                {
                    aRx = 0;
                    aRy = 0;
                    aRz = 0;
                    return;
                }

                Matrix4d mAccumulatorInvert = Matrix4d.Invert(amAccumulator);
                Matrix4d aLookAtInvert = Matrix4d.Invert(aLookAt);

                // The view transform is undone first and the model transform second, which is the
                // reverse of the order in which they are applied for drawing.
                Vector4d.Transform(ref vec[i], ref aLookAtInvert, out vec[i]);
                Vector4d.Transform(ref vec[i], ref mAccumulatorInvert, out vec[i]);

                // The perspective divide is skipped when W lies within plus or minus
                // Single.Epsilon, so a near-zero W leaves the homogeneous coordinates as they are
                // instead of dividing by almost nothing.
                if (vec[i].W > System.Single.Epsilon || vec[i].W < -System.Single.Epsilon)
                {
                    vec[i].X /= vec[i].W;
                    vec[i].Y /= vec[i].W;
                    vec[i].Z /= vec[i].W;
                }
            }

            // Both edges start at the bottom-centre point and run to the top-left and top-right
            // points. The float casts reduce these differences to single precision before they are
            // stored back in doubles.
            A = new Vector3d((float)(vec[0].X - vec[1].X), (float)(vec[0].Y - vec[1].Y), (float)(vec[0].Z - vec[1].Z));
            B = new Vector3d((float)(vec[2].X - vec[1].X), (float)(vec[2].Y - vec[1].Y), (float)(vec[2].Z - vec[1].Z));

            // The order A then B fixes which way the normal points. Swapping the operands reverses
            // it, which changes every angle to its supplement, π minus the angle.
            Vector3d.Cross(ref A, ref B, out Amalg);

            Amalg.Normalize();

            double LA;
            float NX;
            float NY;
            float NZ;

            // LA is measured after Normalize, so dividing by it keeps NX, NY and NZ at unit length
            // as float values.
            LA = System.Math.Sqrt(System.Math.Pow(Amalg.X, 2) + System.Math.Pow(Amalg.Y, 2) + System.Math.Pow(Amalg.Z, 2));

            NX = (float)(Amalg.X / LA);
            NY = (float)(Amalg.Y / LA);
            NZ = (float)(Amalg.Z / LA);

            // Math.Acos gives angles between 0 and π. For example, a normal of (0,0,1) gives
            // angles of π/2, π/2 and 0, and a normal of (0,0,-1) gives π/2, π/2 and π.
            aRx = System.Math.Acos(NX);
            aRy = System.Math.Acos(NY);
            aRz = System.Math.Acos(NZ);
            return;
        }

        /// <summary>
        /// Projects the point (Xn,Yn,Zn) orthogonally onto the plane with normal (Ap,Bp,Cp) that
        /// passes through (Xp,Yp,Zp). It does this by intersecting the plane with the line through
        /// the point that runs along the plane normal. If the intersection fails, the three outputs
        /// are left at the 9191.1919 marker.
        /// </summary>
        public void ProjectPtOnPlane(ref int LhRhFactor, ref double Ap, ref double Bp, ref double Cp, ref double Xp,
                                        ref double Yp, ref double Zp, ref double Xn, ref double Yn, ref double Zn,
                                        ref double Xprojected, ref double Yprojected, ref double Zprojected)
        {
            if (LhRhFactor == -1)
            {
                // Zn is passed by ref, so this sign change also reaches the caller's variable.
                // When the call comes from ProjectPtOnPlnParallelToScrn, that variable is vec.Z.
                Zn = -Zn;
            }

            // Dp makes Ap*Xp + Bp*Yp + Cp*Zp + Dp equal zero, so the plane passes through the
            // given point. For example, a normal of (0,0,1) and the point (0,0,5) give Dp = -5,
            // which is the plane z = 5.
            double Dp = 0;
            //Calculate argument Dp
            Dp = -Ap * Xp - Bp * Yp - Cp * Zp;

            // The point to project becomes the point on the line (All, Bll, Cll), and the plane
            // normal is copied into A_A, B_B and C_C to serve as the line direction.
            double All = Xn;
            double Bll = Yn;
            double Cll = Zn;

            double A_A = Ap;
            double B_B = Bp;
            double C_C = Cp;

            // The outputs start at the marker so that a failed intersection leaves a value that
            // callers can test for.
            Xprojected = 9191.1919;
            Yprojected = 9191.1919;
            Zprojected = 9191.1919;
            int aStatus = 0;

            //Calculate Line-Plane intersection
            InersectLinePlane(ref Ap, ref Bp, ref Cp, ref Dp, ref A_A, ref B_B, ref C_C, ref All, ref Bll, ref Cll, ref Xprojected, ref Yprojected, ref Zprojected, ref aStatus);

            // With the normal used as the line direction, the denominator is the squared length of
            // the normal, so status 86 happens only for a zero normal.
            if (aStatus != 0)
            {
                Xprojected = 9191.1919;
                Yprojected = 9191.1919;
                Zprojected = 9191.1919;
            }
        }
        /// <summary>
        /// Intersects the plane Ap*x + Bp*y + Cp*z + Dp = 0 with the line (Xl,Yl,Zl) +
        /// t*(Al,Bl,Cl). It substitutes the line into the plane and solves for t. The outputs keep
        /// the marker and Status is 86 when the line is parallel to the plane.
        /// </summary>
        public void InersectLinePlane(ref double Ap, ref double Bp, ref double Cp, ref double Dp, ref double Al, ref double Bl, ref double Cl,
                                        ref double Xl, ref double Yl, ref double Zl, ref double Xint, ref double Yint, ref double Zint, ref int Status)
        {
            Xint = 9191.1919;
            Yint = 9191.1919;
            Zint = 9191.1919;
            Status = 0;

            // Only an exact zero dot product counts as parallel. A nearly parallel line still
            // divides and can give a very distant intersection.
            if (Ap * Al + Bp * Bl + Cp * Cl == 0)
            {
                Status = 86;
            }

            if (Status != 86)
            {
                double t = 0;
                // Worked example: for the plane z = 5 given as (0,0,1,-5) and the line from
                // (1,2,0) along (0,0,1), t = (5 - 0 - 0 - 0) / 1 = 5, so the intersection is
                // (1,2,5).
                t = (-Dp + (-Ap * Xl) + (-Bp * Yl) + (-Cp * Zl)) / (Ap * Al + Bp * Bl + Cp * Cl);

                Xint = Xl + t * Al;
                Yint = Yl + t * Bl;
                Zint = Zl + t * Cl;
            }
        }
        /// <summary>
        /// Replaces vec with its orthogonal projection onto a plane through (Xonplane, Yonplane,
        /// Zonplane). The plane's normal is the screen normal rebuilt from ScreenAngle, so the
        /// plane lies parallel to the screen. vec is changed only when the projection succeeds.
        /// </summary>
        public void ProjectPtOnPlnParallelToScrn(ref Vector4d vec, ref Matrix4d LookAt, ref Matrix4d mAccumulator, ref int aWidth, ref int aHeight, ref double Xonplane, ref double Yonplane, ref double Zonplane, ref int LhRhFactor)
        {
            Matrix4d LookAtRotatedBy180YAxis = new Matrix4d();
            // The copied matrices are passed to ScreenAngle unchanged; no rotation is applied to
            // them here.
            LookAtRotatedBy180YAxis = LookAt;
            Matrix4d mAccumulatorRotatedBy180YAxis = new Matrix4d();
            mAccumulatorRotatedBy180YAxis = mAccumulator;

            double aRadialRotationAngle1 = 0;
            double aRadialRotationAngle2 = 0;
            double aRadialRotationAngle3 = 0;

            Analysis aAnalysis = new Analysis();
            aAnalysis.ScreenAngle(ref aWidth, ref aHeight, ref LookAtRotatedBy180YAxis, ref mAccumulatorRotatedBy180YAxis, ref aRadialRotationAngle1, ref aRadialRotationAngle2, ref aRadialRotationAngle3);

            aRadialRotationAngle1 = System.Math.Abs(aRadialRotationAngle1);
            aRadialRotationAngle2 = System.Math.Abs(aRadialRotationAngle2);
            aRadialRotationAngle3 = System.Math.Abs(aRadialRotationAngle3);

            // Cos undoes the Acos from ScreenAngle. For example, the angles (π/2, π/2, 0) give
            // about (0, 0, 1), since Cos(π/2) is only about 6e-17 and not exactly zero.
            Vector3d vNormal = new Vector3d(System.Math.Cos(aRadialRotationAngle1), System.Math.Cos(aRadialRotationAngle2), System.Math.Cos(aRadialRotationAngle3));
            vNormal.Normalize();

            double Ap = vNormal.X;
            double Bp = vNormal.Y;
            double Cp = vNormal.Z;

            double prXint = 9191.1919;
            double prYint = 9191.1919;
            double prZint = 9191.1919;

            Analysis aaAnalysis = new Analysis();
            // The plane point comes from the on-plane arguments, and the point being projected is
            // vec itself. Its Z component is passed by ref and may be negated inside the call.
            aaAnalysis.ProjectPtOnPlane(ref LhRhFactor, ref Ap, ref Bp, ref Cp, ref Xonplane, ref Yonplane, ref Zonplane, ref vec.X, ref vec.Y, ref vec.Z, ref prXint, ref prYint, ref prZint);

            // vec is left as it was when the projection fails and the outputs keep the marker.
            if (!(prXint == 9191.1919 && prYint == 9191.1919 && prZint == 9191.1919))
            {
                vec.X = prXint;
                vec.Y = prYint;
                vec.Z = prZint;
            }
        }

        /// <summary>
        /// Maps pixel coordinates with a top-left origin and Y pointing down to centred coordinates
        /// with Y pointing up. The mapping is a fixed rotation plus an offset and does not depend
        /// on the current view.
        /// </summary>
        public void ScrnPixCoordToNormScrnCoord(ref Vector3d aScrnPixCoord, int vWidth, int vHeight, ref Vector3d aNormScrnCoord)
        {
            // A rotation of π about X with the other two angles at zero reduces the matrix to
            // about diag(1, -1, -1). The only departure is the tiny value of Sin(π), about
            // 1.2e-16.
            double aRadialRotationAngle1 = (Math.PI); //Starting angle rotation of the Screen
            double aRadialRotationAngle2 = 0.0; //Starting angle rotation of the Screen
            double aRadialRotationAngle3 = 0.0; //Starting angle rotation of the Screen

            double om12 = -vWidth / 2.0;
            double om13 = vHeight / 2.0;
            double om14 = 0.0;

            double m11 = Math.Cos(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m12 = Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle3) + Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m13 = Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle3) - Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m21 = -Math.Cos(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m22 = Math.Cos(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle3) - Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m23 = Math.Sin(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle3) + Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m31 = Math.Sin(aRadialRotationAngle2);
            double m32 = -Math.Sin(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle2);
            double m33 = Math.Cos(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle2);

            Vector3d bNormScrnCoord;

            // Worked example for 800x600: the pixel (100,50,0) becomes (100-400, -50+300, 0) =
            // (-300, 250, 0). The float casts round each result to single precision.
            bNormScrnCoord.X = (float)(aScrnPixCoord.X * m11 + aScrnPixCoord.Y * m12 + aScrnPixCoord.Z * m13 + om12);
            bNormScrnCoord.Y = (float)(aScrnPixCoord.X * m21 + aScrnPixCoord.Y * m22 + aScrnPixCoord.Z * m23 + om13);
            bNormScrnCoord.Z = (float)(aScrnPixCoord.X * m31 + aScrnPixCoord.Y * m32 + aScrnPixCoord.Z * m33 + om14);

            aNormScrnCoord = bNormScrnCoord;

            return;
        }

        /// <summary>
        /// Unprojects a pixel position into model space and then flattens it onto the
        /// screen-parallel plane through the on-plane point. The steps run in order:
        /// pixel-to-centred mapping, inverse LookAt, inverse accumulator, W divide, handedness flip
        /// and plane projection. The result is returned in vec.
        /// </summary>
        public void aUnProject(ref int aScreenX, ref int aScreenY, ref int aScreenZ, ref double Xonplane, ref double Yonplane,
             ref double Zonplane, ref Matrix4d LookAt, ref Matrix4d mAccumulator, ref int aWidth, ref int aHeight, ref int LhRhFactor,
             ref Vector4d vec)
        {
            double aRadialRotationAngle1 = (Math.PI); //Starting angle rotation of the Screen
            double aRadialRotationAngle2 = 0.0; //Starting angle rotation of the Screen
            double aRadialRotationAngle3 = 0.0; //Starting angle rotation of the Screen

            double om12 = -aWidth / 2.0;
            double om13 = aHeight / 2.0;
            double om14 = 0.0;

            double m11 = Math.Cos(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m12 = Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle3) + Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m13 = Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle3) - Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m21 = -Math.Cos(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m22 = Math.Cos(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle3) - Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m23 = Math.Sin(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle3) + Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m31 = Math.Sin(aRadialRotationAngle2);
            double m32 = -Math.Sin(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle2);
            double m33 = Math.Cos(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle2);

            // This is the same fixed mapping as in ScrnPixCoordToNormScrnCoord, but on int inputs.
            // For 800x600, the pixel (400,300,0) lands at (0,0,0), the screen centre.
            vec.X = aScreenX * m11 + aScreenY * m12 + aScreenZ * m13 + om12;
            vec.Y = aScreenX * m21 + aScreenY * m22 + aScreenZ * m23 + om13;
            vec.Z = aScreenX * m31 + aScreenY * m32 + aScreenZ * m33 + om14;

            vec.W = 1.0f;
            Matrix4d mAccumulatorInvert = new Matrix4d();
            Matrix4d LookAtInvert = new Matrix4d();
            // If either inversion throws, the exception is ignored. Any inverse not yet assigned
            // stays as the zero matrix from new Matrix4d(), and transforming by it gives a zero
            // vector with W = 0, so the divide below is skipped.
            try
            {
                mAccumulatorInvert = Matrix4d.Invert(mAccumulator);
                LookAtInvert = Matrix4d.Invert(LookAt);
            }
            catch { }

            Vector4d.Transform(ref vec, ref LookAtInvert, out vec);
            Vector4d.Transform(ref vec, ref mAccumulatorInvert, out vec);

            if (vec.W > System.Single.Epsilon || vec.W < -System.Single.Epsilon)
            {
                vec.X /= vec.W;
                vec.Y /= vec.W;
                vec.Z /= vec.W;
            }

            // For a handedness factor of -1 the unprojected Z is negated here. ProjectPtOnPlane
            // then negates the same value again through its ref parameter before it projects.
            if (LhRhFactor == -1)
            {
                vec.Z = -vec.Z;
            }

            //Finished Unprojection; Now Projecting the un-projected point to a plane parallel to the screen
            Analysis aaAnalysis = new Analysis();
            aaAnalysis.ProjectPtOnPlnParallelToScrn(ref vec, ref LookAt, ref mAccumulator, ref aWidth, ref aHeight, ref Xonplane, ref Yonplane, ref Zonplane, ref LhRhFactor);
        }

        /// <summary>
        /// Same unprojection as aUnProject, except that the screen coordinates are taken as already
        /// centred. There is no pixel-to-centred mapping and no try block around the matrix
        /// inversions.
        /// </summary>
        public void aUnProject2(ref int aScreenX, ref int aScreenY, ref int aScreenZ, ref double Xonplane, ref double Yonplane,
             ref double Zonplane, ref Matrix4d LookAt, ref Matrix4d mAccumulator, ref int aWidth, ref int aHeight, ref int LhRhFactor,
             ref Vector4d vec)
        {
            // No offset is applied here, so (0,0,0) means the centre of the viewport. CalcFlipView
            // relies on this.
            vec.X = aScreenX;
            vec.Y = aScreenY;
            vec.Z = aScreenZ;
            vec.W = 1.0f;

            Matrix4d mAccumulatorInvert = Matrix4d.Invert(mAccumulator);
            Matrix4d LookAtInvert = Matrix4d.Invert(LookAt);

            Vector4d.Transform(ref vec, ref LookAtInvert, out vec);
            Vector4d.Transform(ref vec, ref mAccumulatorInvert, out vec);

            if (vec.W > System.Single.Epsilon || vec.W < -System.Single.Epsilon)
            {
                vec.X /= vec.W;
                vec.Y /= vec.W;
                vec.Z /= vec.W;
            }

            if (LhRhFactor == -1)
            {
                vec.Z = -vec.Z;
            }

            Analysis aaAnalysis = new Analysis();
            aaAnalysis.ProjectPtOnPlnParallelToScrn(ref vec, ref LookAt, ref mAccumulator, ref aWidth, ref aHeight, ref Xonplane, ref Yonplane, ref Zonplane, ref LhRhFactor);
        }

        /// <summary>
        /// Inverse of the pixel-to-centred mapping: X gets +width/2, Y is negated and gets
        /// +height/2; the int casts truncate toward zero.
        /// </summary>
        public void OpenGLScrnCoordToWindowsScrnCoord(ref int aScreenX, ref int aScreenY, ref int aScreenZ, ref int aWidth, ref int aHeight, ref int WinX, ref int WinY, ref int WinZ)
        {
            double aRadialRotationAngle1 = (Math.PI); //Starting angle rotation of the Screen
            double aRadialRotationAngle2 = 0.0; //Starting angle rotation of the Screen
            double aRadialRotationAngle3 = 0.0; //Starting angle rotation of the Screen

            double om12 = aWidth / 2.0;
            double om13 = aHeight / 2.0;
            double om14 = 0.0;

            double m11 = Math.Cos(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m12 = Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle3) + Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m13 = Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle3) - Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Cos(aRadialRotationAngle3);
            double m21 = -Math.Cos(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m22 = Math.Cos(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle3) - Math.Sin(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m23 = Math.Sin(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle3) + Math.Cos(aRadialRotationAngle1) * Math.Sin(aRadialRotationAngle2) * Math.Sin(aRadialRotationAngle3);
            double m31 = Math.Sin(aRadialRotationAngle2);
            double m32 = -Math.Sin(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle2);
            double m33 = Math.Cos(aRadialRotationAngle1) * Math.Cos(aRadialRotationAngle2);

            // Worked example for 800x600: the centred point (-300, 250, 0) becomes (100, 50, 0).
            // With an odd width of 801 the offset is 400.5, so an X of -300 gives 100.5, which the
            // cast truncates to 100.
            WinX = (int)(aScreenX * m11 + aScreenY * m12 + aScreenZ * m13 + om12);
            WinY = (int)(aScreenX * m21 + aScreenY * m22 + aScreenZ * m23 + om13);
            WinZ = (int)(aScreenX * m31 + aScreenY * m32 + aScreenZ * m33 + om14);
        }

        /// <summary>
        /// Finds the vertex closest to the picking line through the mouse point. The line passes
        /// through the unprojected mouse point and runs along the screen normal. Vertices drawn in
        /// the clear colour are skipped. On success, vec holds the vertex with W = 1, PtNo holds
        /// its index and MinDist holds its distance from the line.
        /// </summary>
        public void FindPickedPoint(Vector3d[] vertices, ref int aScreenX, ref int aScreenY, ref int aScreenZ, ref double Xonplane, ref double Yonplane,
             ref double Zonplane, ref Matrix4d aLookAt, ref Matrix4d amAccumulator, ref int aWidth, ref int aHeight, ref int LhRhFactor,
             ref Vector4d vec, ref long PtNo, ref int aStatus, out double MinDist)
        {
            Vector3d MinPoint = new Vector3d(0, 0, 0);

            double DistanceFromLine = 1919.9191;
            MinDist = 1919.9191;

            //Find the minimum distance from the mouse line

            //Unproject the mouse coordinates
            try
            {
                // After this call, vec holds the mouse point projected onto the screen-parallel
                // plane through the on-plane point. This gives the picking line its anchor.
                aUnProject(ref aScreenX, ref aScreenY, ref aScreenZ, ref Xonplane, ref Yonplane, ref Zonplane, ref aLookAt, ref amAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref vec);

                double aRadialRotationAngle1 = 0.0;
                double aRadialRotationAngle2 = 0.0;
                double aRadialRotationAngle3 = 0.0;

                ScreenAngle(ref aWidth, ref aHeight, ref aLookAt, ref amAccumulator, ref aRadialRotationAngle1, ref aRadialRotationAngle2, ref aRadialRotationAngle3);

                aRadialRotationAngle1 = System.Math.Abs(aRadialRotationAngle1);
                aRadialRotationAngle2 = System.Math.Abs(aRadialRotationAngle2);
                aRadialRotationAngle3 = System.Math.Abs(aRadialRotationAngle3);

                // This is the same screen normal that aUnProject used for its plane, so the
                // picking line is perpendicular to that plane.
                Vector3d vNormal = new Vector3d(System.Math.Cos(aRadialRotationAngle1), System.Math.Cos(aRadialRotationAngle2), System.Math.Cos(aRadialRotationAngle3));
                vNormal.Normalize();

                double Alin = vNormal.X;
                double Blin = vNormal.Y;
                double Clin = vNormal.Z;

                // GetUpperBound gives the last index, so the loops use <= ; an empty array gives
                // -1 and no iterations, leaving MinDist at 1919.9191, which fails below.
                int aMaxScreenDistance = vertices.GetUpperBound(0);

                for (long i = 0; i <= aMaxScreenDistance; i++)
                {
                    //Check if point is un-hidden
                    int ToActOn = 1;
                    // Visibility is tested only for indices that lie within the length of
                    // vertCoord. A vertex past that length is always tested for distance.
                    if (i <= (GlobalVars.VarsList.vertCoord.GetLength(0) - 1) && GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertClearColor) //Compare to transparent color
                    {
                        ToActOn = 0;
                    }

                    if (ToActOn == 1)
                    {
                        // Computes the perpendicular distance from vertex i to the line through
                        // (vec.X, vec.Y, vec.Z) along the screen normal.
                        Dist1PointToLine(ref vertices[i].X, ref vertices[i].Y, ref vertices[i].Z, ref Alin, ref Blin, ref Clin, ref vec.X, ref vec.Y, ref vec.Z, ref DistanceFromLine, ref aStatus);

                        // The minimum is seeded from the first vertex not hidden, which still
                        // holds the 1919.9191 start value.
                        if (MinDist == 1919.9191)        //Initialize Min with first b/c you cant compare 2
                        {
                            // The line direction is the same for every vertex, and
                            // Dist1PointToLine fails only because of the direction. So it fails on
                            // the first tested vertex or not at all, and breaking here leaves
                            // status 86 for the check after the loop.
                            if (aStatus != 0)
                            {
                                break;
                            }

                            MinDist = DistanceFromLine;
                            PtNo = i;
                            MinPoint = new Vector3d(vertices[PtNo].X, vertices[PtNo].Y, vertices[PtNo].Z);
                        }
                        else
                        {
                            // The comparison is strict, so when two vertices are equally close the
                            // one with the lower index is kept.
                            if (DistanceFromLine < MinDist)
                            {
                                MinDist = DistanceFromLine;
                                PtNo = i;
                                MinPoint = new Vector3d(vertices[PtNo].X, vertices[PtNo].Y, vertices[PtNo].Z);
                            }
                        }
                    }
                }

                // Dist1PointToLine returns -1919.9191 with status 86 for a zero direction, so a
                // negative MinDist also means failure, as does a start value no vertex replaced.
                if (aStatus == 86 || MinDist < 0 || MinDist == 1919.9191)
                {
                    // A failure sets status 86, MinDist -86 and PtNo -1, and puts a zero vector
                    // with W = 0 in vec.
                    aStatus = 86;
                    MinDist = -86;
                    PtNo = -1;

                    MinPoint = new Vector3d(0, 0, 0);
                    vec.X = MinPoint.X;
                    vec.Y = MinPoint.Y;
                    vec.Z = MinPoint.Z;
                    vec.W = 0;
                }
                else
                {
                    vec.X = MinPoint.X;
                    vec.Y = MinPoint.Y;
                    vec.Z = MinPoint.Z;

                    // The chosen vertex is returned with Z negated for a handedness factor of -1,
                    // matching the flip aUnProject applies.
                    if (LhRhFactor == -1)
                    {
                        vec.Z = -vec.Z;
                    }

                    vec.W = 1;
                }
            }
            catch
            {
                // An exception gives the same outputs as a failure, except that aStatus keeps
                // whatever value it had when the exception was thrown.
                MinDist = -86;
                PtNo = -1;

                MinPoint = new Vector3d(0, 0, 0);
                vec.X = MinPoint.X;
                vec.Y = MinPoint.Y;
                vec.Z = MinPoint.Z;
                vec.W = 0;
            }
        }

        /// <summary>
        /// Computes the distance from the point P to the line through L with direction d as |(P -
        /// L) x d| / |d|. Here a, b and c are the squared components of that cross product. Worked
        /// example: P = (1,0,0), L = (0,0,0) and d = (0,0,1) give a = 0, b = 1 and c = 0, so the
        /// distance is sqrt(1/1) = 1.
        /// </summary>
        public void Dist1PointToLine(ref double Xp, ref double Yp, ref double Zp, ref double Alin, ref double Blin, ref double Clin,
                                        ref double Xlin, ref double Ylin, ref double Zlin, ref double Dist, ref int aStatus)
        {
            aStatus = 0;

            double a = 0;
            double b = 0;
            double c = 0;

            //Find the distance between point and line; Find the distance in 3D between the point and the Line Intersect
            a = System.Math.Pow((Yp - Ylin) * Clin - (Zp - Zlin) * Blin, 2);
            b = System.Math.Pow((Zp - Zlin) * Alin - (Xp - Xlin) * Clin, 2);
            c = System.Math.Pow((Xp - Xlin) * Blin - (Yp - Ylin) * Alin, 2);

            // A direction whose squared length is at most Single.Epsilon counts as zero. It gives
            // Dist = -1919.9191 and status 86, which FindPickedPoint detects through the negative
            // distance.
            if (System.Math.Pow(Alin, 2) + System.Math.Pow(Blin, 2) + System.Math.Pow(Clin, 2) <= System.Single.Epsilon)
            {
                Dist = -1919.9191;
                aStatus = 86;
                return;
            }

            Dist = System.Math.Sqrt((a + b + c) / (System.Math.Pow(Alin, 2) + System.Math.Pow(Blin, 2) + System.Math.Pow(Clin, 2)));
            return;
        }

        /// <summary>
        /// Computes the unsigned distance |A*x + B*y + C*z + D| / sqrt(A² + B² + C²) from a point
        /// to a plane. A zero normal, or any exception, gives PDist = 9191.1919 and status 86.
        /// </summary>
        public void Dist1PointToPlane(ref double Xn, ref double Yn, ref double Zn, ref double A_A, ref double B_B, ref double C_C, ref double D_D, ref double PDist, ref int aStatus)
        {
            aStatus = 0;

            try
            {
                double mab = System.Math.Sqrt(System.Math.Pow(A_A, 2) + System.Math.Pow(B_B, 2) + System.Math.Pow(C_C, 2));

                if (mab == 0)
                {
                    PDist = 9191.1919;
                    aStatus = 86;
                    return;
                }

                // Worked example: for the plane z = 5 given as (0,0,1,-5) and the point (0,0,2),
                // |2 - 5| / 1 = 3.
                PDist = ((A_A * Xn) + (B_B * Yn) + (C_C * Zn) + D_D) / mab;
                PDist = System.Math.Abs(PDist);

                return;
            }
            catch
            {
                PDist = 9191.1919;
                aStatus = 86;
                return;
            }
        }

        /// <summary>
        /// Collects the indices of vertices inside the rectangle dragged between two mouse corners.
        /// Candidates are first kept if they lie within a cylinder around the picking line through
        /// the rectangle's centre. They are then tested against four planes through the sides of
        /// the rectangle. Progress is shown in the info label, and pressing ESC cancels the search.
        /// On success, vertNosPicked holds exactly the picked indices.
        /// </summary>
        public void FindPickedPointsGroup(ref bool boolIncludeHidden, ref int aScreenX_c1, ref int aScreenY_c1, ref int aScreenZ_c1, ref int aScreenX_c2, ref int aScreenY_c2,
             ref int aScreenZ_c2, ref double Xonplane, ref double Yonplane, ref double Zonplane, ref Matrix4d aLookAt, ref Matrix4d amAccumulator, ref int aWidth, ref int aHeight,
             ref int LhRhFactor, ref Vector3d[] vertices, ref string[] vertName, ref int aStatus, ref int[] vertNosPicked)
        {
            aStatus = 0;
            Vector4d vec = new Vector4d(0, 0, 0, 0);

            //Unproject the 2 mouse coordinates
            vec.X = 0;
            vec.Y = 0;
            vec.Z = 0;
            // Each corner is unprojected and flattened onto the same screen-parallel plane, so the
            // two corners span a diagonal of the rectangle in model space.
            aUnProject(ref aScreenX_c1, ref aScreenY_c1, ref aScreenZ_c1, ref Xonplane, ref Yonplane, ref Zonplane, ref aLookAt, ref amAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref vec);
            double Line1x = vec.X;
            double Line1y = vec.Y;
            double Line1z = vec.Z;

            vec.X = 0;
            vec.Y = 0;
            vec.Z = 0;
            aUnProject(ref aScreenX_c2, ref aScreenY_c2, ref aScreenZ_c2, ref Xonplane, ref Yonplane, ref Zonplane, ref aLookAt, ref amAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref vec);
            double Line2x = vec.X;
            double Line2y = vec.Y;
            double Line2z = vec.Z;

            int s_x1 = -1;
            int s_x2 = -1;
            int s_y1 = -1;
            int s_y2 = -1;
            int s_z1 = -1;
            int s_z2 = -1;

            int iType = 0;
            // The loop runs only once; it is used so each branch can exit early with break. Every
            // branch chooses the other two corners of the rectangle. For example, c1 = (100,50)
            // and c2 = (300,200) give (300,50) and (100,200). Corners that share an X or a Y match
            // no branch.
            while (iType == 0)
            {
                if (aScreenX_c1 < aScreenX_c2 && aScreenY_c1 < aScreenY_c2)           //d2>m1>d1
                {
                    s_x1 = aScreenX_c2;
                    s_y1 = aScreenY_c1;
                    s_x2 = aScreenX_c1;
                    s_y2 = aScreenY_c2;
                    iType = 1;
                    break;
                }
                else if (aScreenX_c2 < aScreenX_c1 && aScreenY_c2 < aScreenY_c1)       //m2<d1<m1
                {
                    s_x1 = aScreenX_c2;
                    s_y1 = aScreenY_c1;
                    s_x2 = aScreenX_c1;
                    s_y2 = aScreenY_c2;
                    iType = 1;
                    break;
                }
                else if (aScreenX_c2 < aScreenX_c1 && aScreenY_c1 < aScreenY_c2)      //m2<d1<m1<d2
                {
                    s_x1 = aScreenX_c1;
                    s_y1 = aScreenY_c2;
                    s_x2 = aScreenX_c2;
                    s_y2 = aScreenY_c1;
                    iType = 1;
                    break;
                }
                else if (aScreenX_c1 < aScreenX_c2 && aScreenY_c2 < aScreenY_c1)     //m1<d2<d1<m2
                {
                    s_x1 = aScreenX_c1;
                    s_y1 = aScreenY_c2;
                    s_x2 = aScreenX_c2;
                    s_y2 = aScreenY_c1;
                    iType = 1;
                    break;
                }
                break;
            }

            // Status 86 here means the rectangle is degenerate: the corners share an X or a Y
            // value.
            if (iType == 0)
            {
                System.Windows.Forms.MessageBox.Show("Problem determining Group Pick rectangle; Suggestion: try again.");
                aStatus = 86;
                return;
            }

            // The extra corners take their Z values from the two mouse corners, the first extra
            // corner from the first mouse corner.
            s_z1 = aScreenZ_c1;
            s_z2 = aScreenZ_c2;

            vec.X = 0;
            vec.Y = 0;
            vec.Z = 0;
            aUnProject(ref s_x1, ref s_y1, ref s_z1, ref Xonplane, ref Yonplane, ref Zonplane, ref aLookAt, ref amAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref vec);
            double Sline1x = vec.X;
            double Sline1y = vec.Y;
            double Sline1z = vec.Z;

            vec.X = 0;
            vec.Y = 0;
            vec.Z = 0;
            aUnProject(ref s_x2, ref s_y2, ref s_z2, ref Xonplane, ref Yonplane, ref Zonplane, ref aLookAt, ref amAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref vec);
            double Sline2x = vec.X;
            double Sline2y = vec.Y;
            double Sline2z = vec.Z;

            // The midpoint of the diagonal is the centre of the rectangle, and the picking line
            // passes through it.
            double linex = (Line1x + Line2x) / 2.0;
            double liney = (Line1y + Line2y) / 2.0;
            double linez = (Line1z + Line2z) / 2.0;

            //Find the vector direction of the assumed line that goes from Line1 to Line2
            double Distance1to2 = System.Math.Sqrt(System.Math.Pow(Line1x - Line2x, 2) + System.Math.Pow(Line1y - Line2y, 2) + System.Math.Pow(Line1z - Line2z, 2));

            double aRadialRotationAngle1 = 0.0;
            double aRadialRotationAngle2 = 0.0;
            double aRadialRotationAngle3 = 0.0;

            ScreenAngle(ref aWidth, ref aHeight, ref aLookAt, ref amAccumulator, ref aRadialRotationAngle1, ref aRadialRotationAngle2, ref aRadialRotationAngle3);

            aRadialRotationAngle1 = System.Math.Abs(aRadialRotationAngle1);
            aRadialRotationAngle2 = System.Math.Abs(aRadialRotationAngle2);
            aRadialRotationAngle3 = System.Math.Abs(aRadialRotationAngle3);

            Vector3d vNormal = new Vector3d(System.Math.Cos(aRadialRotationAngle1), System.Math.Cos(aRadialRotationAngle2), System.Math.Cos(aRadialRotationAngle3));
            vNormal.Normalize();

            double Alin = vNormal.X;
            double Blin = vNormal.Y;
            double Clin = vNormal.Z;

            // Half the diagonal is the radius of the circle around the centre that just encloses
            // the rectangle. Points beyond that radius cannot lie inside the rectangle.
            double NewRadius = Distance1to2 / 2.0;

            //Step1: Determine which all points in the array of points could lie within a cylinder around the picking line
            // and place those points into a new array

            //Starting with Points1() and looping:
            double DistanceFromLine = 0;
            long j;

            int aMaxScreenDistance = vertices.GetUpperBound(0);
            // Points has one slot for each vertex. A W value of -1 marks a slot that is not a
            // candidate; otherwise W holds the vertex's original index.
            Vector4d[] Points = new Vector4d[aMaxScreenDistance + 1];

            for (j = 0; j <= aMaxScreenDistance; j++)
            {
                Points[j].W = -1;
            }

            for (j = 0; j <= aMaxScreenDistance; j++)
            {
                aStatus = 0;
                Dist1PointToLine(ref vertices[j].X, ref vertices[j].Y, ref vertices[j].Z, ref Alin, ref Blin, ref Clin, ref linex, ref liney, ref linez, ref DistanceFromLine, ref aStatus);
                // As in FindPickedPoint, only the direction can make this call fail, so a failure
                // can only happen at j = 0.
                if (aStatus != 0)
                {
                    break;
                }

                if (DistanceFromLine <= NewRadius)
                {
                    // Hidden vertices, those drawn in the clear colour, are kept only when
                    // boolIncludeHidden is true.
                    if (GlobalVars.VarsList.vertColor[j] != GlobalVars.VarsList.vertClearColor || boolIncludeHidden == true)
                    {
                        Points[j].W = j;            //Place a marker to identify the point's original index in Points()

                        Points[j].X = vertices[j].X;
                        Points[j].Y = vertices[j].Y;
                        Points[j].Z = vertices[j].Z;
                    }
                }
            }

            // This return happens before the wait cursor is set, and it leaves vertNosPicked
            // unchanged.
            if (aStatus != 0)
            {
                Points = new Vector4d[0];
                System.Windows.Forms.MessageBox.Show("Problem determining Group Pick; Suggestion: try again.");
                return;                  //If error returns, there's an error with the procedure or how it's called
            }

            //Step 2: Determine the approx "box" area required to get all the points in Points()
            float BoxArea = 0;
            double L12to11 = 0;
            double L12to21 = 0;
            double L12to12 = 0;
            double L12to22 = 0;

            // These four distances are the side lengths of the quadrilateral. Each diagonal corner
            // is adjacent to both extra corners, so the sum is the perimeter. For example, a 200
            // by 150 rectangle gives 700.
            L12to11 = System.Math.Sqrt(System.Math.Pow((Line1x - Sline1x), 2) + System.Math.Pow((Line1y - Sline1y), 2) + System.Math.Pow((Line1z - Sline1z), 2));
            L12to21 = System.Math.Sqrt(System.Math.Pow((Line1x - Sline2x), 2) + System.Math.Pow((Line1y - Sline2y), 2) + System.Math.Pow((Line1z - Sline2z), 2));
            L12to12 = System.Math.Sqrt(System.Math.Pow((Line2x - Sline1x), 2) + System.Math.Pow((Line2y - Sline1y), 2) + System.Math.Pow((Line2z - Sline1z), 2));
            L12to22 = System.Math.Sqrt(System.Math.Pow((Line2x - Sline2x), 2) + System.Math.Pow((Line2y - Sline2y), 2) + System.Math.Pow((Line2z - Sline2z), 2));
            BoxArea = Convert.ToSingle(L12to11 + L12to21 + L12to12 + L12to22);

            //Find the 4 planes bounding the box
            double A1 = 0;
            double B1 = 0;
            double C1 = 0;
            double D1 = 0;
            // Each plane passes through the midpoint of one side, and its normal points from that
            // midpoint towards the centre. The distance to the plane is therefore measured across
            // the rectangle, at right angles to that side.
            double pX = (Line1x + Sline1x) / 2.0;
            double pY = (Line1y + Sline1y) / 2.0;
            double pZ = (Line1z + Sline1z) / 2.0;

            A1 = linex - pX;
            B1 = liney - pY;
            C1 = linez - pZ;
            D1 = -A1 * pX - B1 * pY - C1 * pZ;

            double A2 = 0;
            double B2 = 0;
            double C2 = 0;
            double D2 = 0;
            pX = (Line1x + Sline2x) / 2.0;
            pY = (Line1y + Sline2y) / 2.0;
            pZ = (Line1z + Sline2z) / 2.0;

            A2 = linex - pX;
            B2 = liney - pY;
            C2 = linez - pZ;
            D2 = -A2 * pX - B2 * pY - C2 * pZ;

            double A3 = 0;
            double B3 = 0;
            double C3 = 0;
            double D3 = 0;
            pX = (Line2x + Sline1x) / 2.0;
            pY = (Line2y + Sline1y) / 2.0;
            pZ = (Line2z + Sline1z) / 2.0;

            A3 = linex - pX;
            B3 = liney - pY;
            C3 = linez - pZ;
            D3 = -A3 * pX - B3 * pY - C3 * pZ;

            double A4 = 0;
            double B4 = 0;
            double C4 = 0;
            double D4 = 0;
            pX = (Line2x + Sline2x) / 2.0;
            pY = (Line2y + Sline2y) / 2.0;
            pZ = (Line2z + Sline2z) / 2.0;

            A4 = linex - pX;
            B4 = liney - pY;
            C4 = linez - pZ;
            D4 = -A4 * pX - B4 * pY - C4 * pZ;

            //Find the distance from a point
            double PDist1 = 0;
            double PDist2 = 0;
            double PDist3 = 0;
            double PDist4 = 0;

            // The wait cursor is set back to the default on every exit from this point:
            // cancellation, failure and normal completion.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            int FindCount = 0;

            aMaxScreenDistance = Points.GetUpperBound(0);
            // vertNosPicked is sized to hold every vertex and is trimmed to the number actually
            // found at the end.
            Array.Resize(ref vertNosPicked, aMaxScreenDistance + 1);

            for (j = 0; j <= aMaxScreenDistance; j++)
            {
                // The percentage uses integer division; for example, j = 50 with an upper bound of
                // 200 shows 25. The guard skips the label when the upper bound is 0, to avoid
                // dividing by zero.
                if (aMaxScreenDistance != 0)
                {
                    Viewer3Dcontrol.Form1.lblInfo2Trans.Text = "Finding:   " + ((j * 100) / aMaxScreenDistance).ToString("N0") + " % Complete";
                }
                // Lets pending window messages run during the long loop before aPressedKey is
                // read.
                System.Windows.Forms.Application.DoEvents();
                if (GlobalVars.VarsList.aPressedKey == "ESC")
                {
                    // Cancelling clears the key, empties vertNosPicked and returns without
                    // changing aStatus.
                    GlobalVars.VarsList.aPressedKey = "";
                    Points = new Vector4d[0];
                    vertNosPicked = new int[0];
                    System.Windows.Forms.MessageBox.Show("User TERMINATED Group Pick @ itteration:  " + j.ToString() + " ; Procedure will now be Terminated.");
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return;
                }

                PDist1 = 0;
                PDist2 = 0;
                PDist3 = 0;
                PDist4 = 0;

                if (Points[j].W >= 0) //Itterate through only points we determined earlier that could possibly fit)
                {
                    aStatus = 0;
                    // This loop runs only once, for early exits with break. After the four calls,
                    // aStatus holds whatever the last Dist1PointToPlane call set.
                    while (aStatus == 0)
                    {
                        PDist1 = -86;
                        PDist2 = -86;
                        PDist3 = -86;
                        PDist4 = -86;

                        Dist1PointToPlane(ref Points[j].X, ref Points[j].Y, ref Points[j].Z, ref A1, ref B1, ref C1, ref D1, ref PDist1, ref aStatus);
                        if (PDist1 < 0)
                        {
                            aStatus = 86;
                            break;
                        }

                        Dist1PointToPlane(ref Points[j].X, ref Points[j].Y, ref Points[j].Z, ref A2, ref B2, ref C2, ref D2, ref PDist2, ref aStatus);
                        if (PDist2 < 0)
                        {
                            aStatus = 86;
                            break;
                        }

                        Dist1PointToPlane(ref Points[j].X, ref Points[j].Y, ref Points[j].Z, ref A3, ref B3, ref C3, ref D3, ref PDist3, ref aStatus);
                        if (PDist3 < 0)
                        {
                            aStatus = 86;
                            break;
                        }

                        Dist1PointToPlane(ref Points[j].X, ref Points[j].Y, ref Points[j].Z, ref A4, ref B4, ref C4, ref D4, ref PDist4, ref aStatus);
                        if (PDist4 < 0)
                        {
                            aStatus = 86;
                            break;
                        }

                        break;
                    }

                    if (aStatus == 0)
                    {
                        // For a point inside the rectangle, the distances to each pair of opposite
                        // side planes add up to the gap between them. The total is then width plus
                        // height, exactly half the perimeter. Worked example for 200 by 150: an
                        // inside point sums to 350, the threshold. A point 10 units beyond the 200
                        // side sums to 210 + 10 + 150 = 370 and is rejected.
                        if (Convert.ToSingle(PDist1 + PDist2 + PDist3 + PDist4) <= (BoxArea / 2.0))
                        {
                            FindCount = FindCount + 1;
                            // The count is incremented first, so entries fill slots 0, 1, 2 and so
                            // on. W is converted back from a double to the original vertex index.
                            vertNosPicked[FindCount - 1] = Convert.ToInt32(Points[j].W);
                        }
                    }
                    else
                    {
                        // The name shown in the message comes from GlobalVars.VarsList.vertName,
                        // not from the vertName parameter.
                        string aCurrPtName = GlobalVars.VarsList.vertName[Convert.ToInt32(Points[j].W)];
                        Points = new Vector4d[0];
                        vertNosPicked = new int[0];
                        System.Windows.Forms.MessageBox.Show("Problem determining Group Pick @ point:  " + aCurrPtName + " ; Suggestion: try again.");
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                } //Achieved here is that every non-hidden point that is within the boxarea is in a new array (resized to max index+1)
            }

            // Trims the array to only the indices found; if none matched, it becomes empty.
            Array.Resize(ref vertNosPicked, FindCount);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Builds a rotation whose third row is vDirection and two perpendicular rows from crosses
        /// with Z, then converts it to a quaternion using the trace formula W = sqrt(1+trace)/2, X
        /// = (M32-M23)/4W and so on. The rows are unit length; for vDirection parallel to Z the
        /// first perpendicular is crossed with Y instead. A zero W is replaced with 1 only to avoid
        /// dividing by zero.
        /// </summary>
        public void GenRotsFromDirVector(Vector3d vDirection, out Quaterniond qrot)
        {
            //Generate arbitrary perpendicular to vDirection vector
            vDirection.Normalize();
            // Worked example: the direction (0,0,1) uses Y, so Vx = (1,0,0), the second row is
            // (0,1,0), the trace is 3 and W = 1, which gives the identity quaternion.
            Vector3d vCross = (vDirection.X == 0 && vDirection.Y == 0) ? new Vector3d(0, 1, 0) : new Vector3d(0, 0, 1);
            Vector3d Vx = Vector3d.Cross(vCross, vDirection);
            Vx.Normalize();
            vCross = Vector3d.Cross(vDirection, Vx);

            Matrix4d mRot = new Matrix4d(Vx.X, Vx.Y, Vx.Z, 0, vCross.X, vCross.Y, vCross.Z, 0, vDirection.X, vDirection.Y, vDirection.Z, 0, 0, 0, 0, 1);

            Quaterniond qr = new Quaterniond(0, 0, 0, 0);
            qr.W = System.Math.Sqrt(1 + mRot.M11 + mRot.M22 + mRot.M33) / 2;
            // W is zero when the trace is -1. For example, the direction (0,0,-1) gives the rows
            // (-1,0,0), (0,1,0) and (0,0,-1). With W set to 1, X, Y and Z all come out 0, so the
            // result after Normalize is the identity quaternion.
            if (qr.W == 0)
            {
                qr.W = 1;
            }

            double aqr = qr.W * 4;

            qr.X = (mRot.M32 - mRot.M23) / aqr;
            qr.Y = (mRot.M13 - mRot.M31) / aqr;
            qr.Z = (mRot.M21 - mRot.M12) / aqr;

            qrot = qr;
            qrot.Normalize();
        }

        /// <summary>
        /// Computes the rotation that carries the current screen normal onto a chosen axis, for
        /// plan views. The angle is the arccos of the dot product of the two unit vectors, and the
        /// rotation axis is the normalised cross product of the target with the current normal. Any
        /// targetAxis other than 2 or 3 selects X.
        /// </summary>
        public void CalcPlanViews(int targetAxis, Matrix4d mAccumulator, Matrix4d LookAt, int aWidth, int aHeight, out Matrix4d aRotMatrixResult)
        {
            Matrix4d aMAccumulator = mAccumulator; //Rotation Matrix
            Matrix4d aLookAt = LookAt;

            double aRadialRotationAngle1 = 0.0; //Current rotation of the Screen About X; this is what will change the most
            double aRadialRotationAngle2 = 0.0; //Current rotation of the Screen About Y
            double aRadialRotationAngle3 = 0.0; //Current rotation of the Screen About Z
            ScreenAngle(ref aWidth, ref aHeight, ref aLookAt, ref aMAccumulator, ref aRadialRotationAngle1, ref aRadialRotationAngle2, ref aRadialRotationAngle3);

            Vector3d vCurrRot = new Vector3d(System.Math.Cos(aRadialRotationAngle1), System.Math.Cos(aRadialRotationAngle2), System.Math.Cos(aRadialRotationAngle3));
            vCurrRot.Normalize();

            double Ax = vCurrRot.X;
            double Ay = vCurrRot.Y;
            double Az = vCurrRot.Z;

            double Bx = 0.0;
            double By = 0.0;
            double Bz = 0.0;

            // Case 3 chooses Z, or -Z when GlobalVars.VarsList.aLhRhValue is -1, to match
            // left-handed drawing.
            switch (targetAxis)
            {
                case 1:                     //X-Axis
                    Bx = 1.0;
                    By = 0.0;
                    Bz = 0.0;
                    break;
                case 2:                    //Y-Axis
                    Bx = 0.0;
                    By = 1.0;
                    Bz = 0.0;
                    break;
                case 3:                     //Z-Axis
                    Bx = 0.0;
                    By = 0.0;
                    Bz = 1.0;
                    if (GlobalVars.VarsList.aLhRhValue == -1)
                    {
                        Bz = -1;
                    }
                    break;
                default:                     //Default should be X-Axis
                    Bx = 1.0;
                    By = 0.0;
                    Bz = 0.0;
                    break;
            }

            Vector3d vCurr = new Vector3d(Ax, Ay, Az);
            Vector3d vNew = new Vector3d(Bx, By, Bz);

            double InnerProduct = 0.0;
            Vector3d.Dot(ref vCurr, ref vNew, out InnerProduct);

            // Both vectors have unit length, so the denominator is 1. For example, a current
            // normal of (0,0,1) with the X target gives a dot product of 0 and an angle of π/2.
            double aAngle = System.Math.Acos(InnerProduct / (vCurr.Length * vNew.Length));

            Vector3d AxisOfRotation = new Vector3d();
            // The order target x current sets the sign of the rotation. For the example above,
            // (1,0,0) x (0,0,1) = (0,-1,0).
            Vector3d.Cross(ref vNew, ref vCurr, out AxisOfRotation);
            AxisOfRotation.Normalize();

            aRotMatrixResult = new Matrix4d();
            Matrix4d.CreateFromAxisAngle(AxisOfRotation, aAngle, out aRotMatrixResult);
        }
        /// <summary>
        /// Builds a rotation of π (a half turn) about an axis lying in the screen-parallel plane
        /// through bCenterPoint. The axis runs from the projected screen centre towards a point
        /// near the right edge when FlipLine is "H", and towards a point near the top edge for any
        /// other value.
        /// </summary>
        public void CalcFlipView(Vector3d bCenterPoint, Matrix4d mAccumulator, Matrix4d LookAt, int aWidth, int aHeight, int LhRhFactor, string FlipLine, out Matrix4d aRotMatrixResult)
        {
            int x = 0;
            int y = 0;
            int z = 0;
            Vector4d Point1 = new Vector4d();
            Vector4d Point2 = new Vector4d();

            double aXonplane = bCenterPoint.X;
            double aYonplane = bCenterPoint.Y;
            double aZonplane = bCenterPoint.Z;

            // aUnProject2 takes centred coordinates, so (0,0,0) is the screen centre. Point1 is
            // that centre flattened onto the plane through bCenterPoint.
            aUnProject2(ref x, ref y, ref z, ref aXonplane, ref aYonplane, ref aZonplane, ref LookAt, ref mAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref Point1);

            //Determine behavior of the FlipLine
            if (FlipLine == "H")
            {
                // Integer division comes before the 0.9 factor. For a width of 800 this gives x =
                // 360, which is 90 percent of the way to the right edge.
                x = Convert.ToInt32((aWidth / 2) * 0.9); y = 0; z = 0;
                aXonplane = bCenterPoint.X;
                aYonplane = bCenterPoint.Y;
                aZonplane = bCenterPoint.Z;
                aUnProject2(ref x, ref y, ref z, ref aXonplane, ref aYonplane, ref aZonplane, ref LookAt, ref mAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref Point2);
            }
            else
            {
                // For a height of 600 this gives y = 270; in centred coordinates, a positive Y
                // points towards the top edge.
                x = 0; y = Convert.ToInt32((aHeight / 2) * 0.9); z = 0;
                aXonplane = bCenterPoint.X;
                aYonplane = bCenterPoint.Y;
                aZonplane = bCenterPoint.Z;
                aUnProject2(ref x, ref y, ref z, ref aXonplane, ref aYonplane, ref aZonplane, ref LookAt, ref mAccumulator, ref aWidth, ref aHeight, ref LhRhFactor, ref Point2);
            }


            //Find the vector from Point1 to Point2
            Vector3d Vec1To2 = new Vector3d();
            Vec1To2.X = Point2.X - Point1.X;
            Vec1To2.Y = Point2.Y - Point1.Y;
            Vec1To2.Z = Point2.Z - Point1.Z;

            double aAngle = System.Math.PI;

            aRotMatrixResult = new Matrix4d();
            // Rotates by π about the vector from Point1 to Point2, passed without normalising,
            // which flips the view across that line on the screen.
            Matrix4d.CreateFromAxisAngle(Vec1To2, aAngle, out aRotMatrixResult);
        }
    }
}
