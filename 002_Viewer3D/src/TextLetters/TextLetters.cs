/*
 * Draws a text string as stroked line segments in OpenGL immediate mode, using a 5-by-5 grid of
 * numbered points inside each character cell. DrawText asks Analysis.ScreenAngle for three angles
 * once per call. It then walks the string one UTF-16 char at a time, moving the cell origin along
 * X by CS for each character, and picks a list of box-number pairs for each glyph. Each pair goes
 * to DrawTextLine, which turns both numbers into positions with BoxCoord, remaps them around the
 * string's first origin with CalcCoordAtTextPlane (which may call RotateLinePoint), and emits them
 * with GL.Vertex3. Nothing here calls GL.Begin or GL.End, so the caller must open and close a
 * primitive around DrawText; with a lines primitive, each pair becomes one segment.
 */
using System;
using Analysis;
using GlobalVars;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Platform;
using System.Timers;
using System.Drawing;

namespace TextLetters
{
    /// <summary>
    /// Holds no fields, so an instance keeps no state between calls. Every method works only on its
    /// ref arguments and on the OpenGL vertex stream, and DrawText is the method that ties the
    /// other four together.
    /// </summary>
    public class TextLetters
    {
        /// <summary>
        /// Draws strText starting at aBaseCoord, with CS serving as both the cell width and the
        /// scale of every glyph. aWidth, aHeight, LookAt and mAccumulator are only handed on to
        /// Analysis.ScreenAngle, and CS is only read. A null strText throws at the Length read,
        /// after ScreenAngle has already run; an empty string draws nothing.
        /// </summary>
        public void DrawText(ref int aWidth, ref int aHeight, ref string strText, ref double CS, ref OpenTK.Vector3d aBaseCoord, ref OpenTK.Matrix4d mAccumulator, ref OpenTK.Matrix4d LookAt)
        {
            // Box numbers, from 1 to 25, for the start and end of the current stroke. Both are set
            // again before every DrawTextLine call, so no value carries over between strokes or
            // glyphs.
            int LStart,LRnd;
            Vector3d BaseCoord, OrigBaseCoord;
            BaseCoord = new Vector3d();
            // BaseCoord is a copy of aBaseCoord, so moving it for each character never writes back
            // to the caller's vector even though that vector is passed by ref. It marks the origin
            // of the current cell, from which BoxCoord offsets points by between 0.2 and 1.0 times
            // CS.
            BaseCoord = new Vector3d(aBaseCoord);
            OrigBaseCoord = new Vector3d();
            // Vector3d is a struct, so this assignment copies the value: OrigBaseCoord stays at
            // the first cell while BaseCoord moves. CalcCoordAtTextPlane and RotateLinePoint
            // measure every point from this fixed origin, which keeps the whole string in one
            // piece when it is laid onto another plane. If the moving BaseCoord were measured from
            // instead, the Rx branches would place every glyph at the same spot.
            OrigBaseCoord = BaseCoord;

            // The three angles must be assigned before they can be passed by ref, which is why
            // they are zeroed below. CalcCoordAtTextPlane compares each of them with a lower
            // threshold near 1.047 and an upper threshold that is exactly twice as large.
            double Rx, Ry, Rz;
            // Screen Angle in Radians
            Rx = 0;
            Ry = 0;
            Rz = 0;
            Analysis.Analysis ca = new Analysis.Analysis();
            // The angles are computed once per call and shared by every stroke of every glyph, so
            // the whole string is placed on a single plane however many cells it spans. After this
            // call, only the three ref doubles are read.
            ca.ScreenAngle(ref aWidth, ref aHeight, ref LookAt, ref mAccumulator, ref Rx, ref Ry, ref Rz);

            // strLen counts UTF-16 code units, not user-visible characters. A surrogate pair
            // therefore takes two passes through the loop, and each half falls through to the
            // default glyph.
            int strLen = strText.Length;
            for (int i = 0; i < strLen; i++)
            {
                string UC = strText.Substring(i, 1);
                // Lowercase input is drawn with the uppercase glyphs, because only uppercase
                // letter cases exist below; the mapping is the same in every culture.
                UC = UC.ToUpperInvariant();

                // Every cell after the first starts CS further along X, and glyphs only use
                // offsets from 0.2 to 1.0 of CS, which leaves a gap of 0.2·CS between neighbours.
                // With CS = 10 and aBaseCoord.X = 100, cells start at 100, 110 and 120, and box 1
                // of the second character lands at X = 112. The sum is cast to float, so the
                // position is held at single precision.
                if (i != 0)
                {
                    BaseCoord.X = (float)(BaseCoord.X + CS);
                }
                // The user point prefix character is compared after upper-casing and is replaced
                // by a four-character token. A one-character Substring can never equal that token,
                // so its case below is reached only through this substitution. Because the check
                // runs before the switch, the prefix glyph wins over any ordinary case for the
                // same character.
                if (UC == Convert.ToString(GlobalVars.VarsList.UserPointPrefixChar))
                {
                    UC = "2A2D";
                }
                // Each case lists strokes as pairs of box numbers, start then end. Box n sits in
                // column (n-1)/5 and row (n-1)%5 of a 5-by-5 grid, at offsets of 0.2·(column+1)
                // and 0.2·(row+1) times CS. Pairs that share an endpoint form a polyline, but each
                // pair is still sent as its own two vertices. Any character without a case uses
                // the default glyph.
                switch (UC)
                {
                    // Strokes 11, 17, 19, 15, 9, 7 and back to 11 close a six-sided ring spanning
                    // X 0.4 to 0.8 in cell units. The last stroke, 24 to 2, runs from (1.0, 0.8)
                    // to (0.2, 0.4) and crosses the ring diagonally, reaching past both of its
                    // sides.
                    case "0":
                        LStart = 11; LRnd = 17;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 17; LRnd = 19;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 19; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 9;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 9; LRnd = 7;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 7; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 24; LRnd = 2;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 11 to 15 is a full-height stroke at X 0.6, 15 to 3 drops from its top to
                    // (0.2, 0.6), and 1 to 21 spans the whole bottom row at Y 0.2.
                    case "1":
                        LStart = 11; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 3;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 1; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A single polyline, 4, 10, 20, 24, 2, 1, 21. It arches over the top between X
                    // 0.2 and 1.0, cuts diagonally from (1.0, 0.8) down to (0.2, 0.4), and ends
                    // along the bottom row.
                    case "2":
                        LStart = 4; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 24;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 24; LRnd = 2;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 2; LRnd = 1;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 1; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Two polylines meet at box 18, which is (0.8, 0.6). The first, 10, 20, 18, 8,
                    // draws the upper part and the middle bar; the second, 18, 16, 6, draws the
                    // lower right side and the base back to X 0.4.
                    case "3":
                        LStart = 10; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 10 to 8 and 8 to 18 form the left upright and the bar at Y 0.6. 18 to 13
                    // goes back along part of that bar to X 0.6, and 20 to 16 is a separate right
                    // upright at X 0.8.
                    case "4":
                        LStart = 10; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 13;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // One polyline, 25, 10, 8, 18, 22, 16, 6. It runs along the top from the right
                    // corner to X 0.4, down to Y 0.6, across to X 0.8, diagonally to (1.0, 0.4),
                    // and back along the bottom row to X 0.4.
                    case "5":
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 20, 15, 9 slopes from the top down the left side, 9 to 6 drops to the bottom
                    // row, 6, 16, 18 closes the lower bowl on the right, and 18 to 8 finishes it
                    // with the bar at Y 0.6.
                    case "6":
                        LStart = 20; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 9;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 9; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 11 to 25 is the long diagonal from the bottom middle to the top right
                    // corner, 25 to 5 is the full top row, and 5 to 4 is a short drop of 0.2·CS at
                    // the left end.
                    case "7":
                        LStart = 11; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 5;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 5; LRnd = 4;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The outline 6, 2, 8, 4, 10, 20, 24, 18, 22, 16 returns to box 6, so it is
                    // closed and pinched in at boxes 8 and 18. The eleventh stroke, 18 to 8, adds
                    // the waist at Y 0.6 across X 0.4 to 0.8.
                    case "8":
                        LStart = 6; LRnd = 2;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 2; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 4;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 4; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 24;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 24; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 16, 22, 24, 20, 10, 4, 8 runs up the right side, across the top and down the
                    // left to the middle. Then 8 to 23 closes the upper bowl with a bar at Y 0.6
                    // that reaches out to X 1.0.
                    case "9":
                        LStart = 16; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 24;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 24; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 4;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 4; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Two legs meet at the top middle, box 15 at (0.6, 1.0), coming from the
                    // bottom corners 1 and 21. The crossbar 3 to 23 runs at Y 0.6 across the full
                    // cell width, so it extends past both legs, which sit at X 0.4 and 0.8 at that
                    // height.
                    case "A":
                        LStart = 1; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 3; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The outline 1, 5, 20, 24, 18, 22, 16, 1 is closed and pinched in at box 18,
                    // which is (0.8, 0.6). The last stroke, 18 to 3, draws the middle bar back to
                    // the left edge.
                    case "B":
                        LStart = 1; LRnd = 5;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 5; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 24;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 24; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 1;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 3;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Three strokes: the top from (1.0, 1.0) to (0.4, 1.0), the left side at X 0.4
                    // down to the bottom row, and the bottom out to X 1.0. The "G", "E", "5" and
                    // "$" glyphs start with the same top stroke, 25 to 10.
                    case "C":
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A closed outline, 1, 5, 15, 24, 22, 16, 1. It goes up the left edge, along
                    // the top to X 0.6, diagonally to (1.0, 0.8), down the right edge to Y 0.4,
                    // and diagonally back to the bottom row at X 0.8.
                    case "D":
                        LStart = 1; LRnd = 5;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 5; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 24;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 24; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 1;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 25, 10, 8 and 8, 6, 21 draw the top, the left side in two halves meeting at
                    // box 8, and the bottom. 8 to 18 is the middle bar, which stops at X 0.8 while
                    // the top and bottom reach X 1.0.
                    case "E":
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The upright runs from box 6 upward and the glyph has no bottom stroke. Its
                    // middle bar, 8 to 18, is the same as the one in "E".
                    case "F":
                        LStart = 6; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Begins with the three strokes of "C". Then 21 to 23 rises on the right to Y
                    // 0.6, and 23 to 18 turns inward to X 0.8.
                    case "G":
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 21; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 6 to 10 is the left upright at X 0.4, 21 to 25 is the right upright at X
                    // 1.0, and 8 to 23 is the crossbar at Y 0.6, the same segment as "-".
                    case "H":
                        LStart = 6; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 21; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A full-height stem at X 0.6 with two bars, 10 to 20 on the top row and 6 to
                    // 16 on the bottom row, each spanning X 0.4 to 0.8.
                    case "I":
                        LStart = 11; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 16 to 20 is the upright at X 0.8 and 25 to 10 is the top bar. 16, 6, 7 draws
                    // the bottom running left to X 0.4, with a short hook up to Y 0.4.
                    case "J":
                        LStart = 16; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 7;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The upright 6 to 10 is at X 0.4. Both arms start at box 8, which is (0.4,
                    // 0.6) on that upright; one goes to the top right corner, box 25, and the
                    // other to the bottom right corner, box 21.
                    case "K":
                        LStart = 6; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 5 to 1 runs down the full left edge, 1 to 21 covers the whole bottom row,
                    // and 21 to 22 is a short upturn of 0.2·CS at the right end.
                    case "L":
                        LStart = 5; LRnd = 1;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 1; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 21; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 1, 5, 13, 25, 21 goes up the left edge, diagonally down to the centre box 13
                    // at (0.6, 0.6), up to the top right corner, and down the right edge.
                    case "M":
                        LStart = 1; LRnd = 5;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 5; LRnd = 13;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 6, 10, 21, 25 draws the left upright at X 0.4, a diagonal from its top to
                    // the bottom right corner, and the right edge back up.
                    case "N":
                        LStart = 6; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 21; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A closed outline of eight strokes, 6, 2, 4, 10, 20, 24, 22, 16, 6, with its
                    // corners cut off. "8" uses the same ring but pinches it in at boxes 8 and 18.
                    case "O":
                        LStart = 6; LRnd = 2;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 2; LRnd = 4;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 4; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 24;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 24; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 6, 10, 25, 23, 8 draws the upright at X 0.4, the top out to the right
                    // corner, down the right edge to Y 0.6, and back to the upright. "R" repeats
                    // these four strokes.
                    case "P":
                        LStart = 6; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 1, 5, 20, 17, 11, 1 is a closed loop that runs up the left edge, over to X
                    // 0.8 and back down. 8 to 21 is a separate tail from (0.4, 0.6) to the bottom
                    // right corner.
                    case "Q":
                        LStart = 1; LRnd = 5;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 5; LRnd = 20;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 17;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 17; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 11; LRnd = 1;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The four strokes of "P", plus the leg 13 to 21 from the centre (0.6, 0.6) to
                    // the bottom right corner.
                    case "R":
                        LStart = 6; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 6, 21, 22, 9, 10, 25 draws the bottom, a short rise to Y 0.4 on the right, a
                    // diagonal back to (0.4, 0.8), a step up to the top row, and the top out to
                    // the right corner.
                    case "S":
                        LStart = 6; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 21; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 9;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 9; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 11 to 15 is the stem at X 0.6. The top bar, 10 to 25, runs along the top row
                    // from X 0.4 to 1.0.
                    case "T":
                        LStart = 11; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 5, 2, 6, 16, 22, 25 goes down the left edge to Y 0.4, bevels into the bottom
                    // row, runs along it to X 0.8, bevels up to (1.0, 0.4), and climbs the right
                    // edge.
                    case "U":
                        LStart = 5; LRnd = 2;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 2; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Two strokes meet at the bottom middle, box 11 at (0.6, 0.2), coming from the
                    // top left corner, box 5, and the top right corner, box 25.
                    case "V":
                        LStart = 5; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 11; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 10, 6, 13, 18, 21, 25 goes down at X 0.4, up to the centre, across to (0.8,
                    // 0.6), down to the bottom right corner, and up the right edge.
                    case "W":
                        LStart = 10; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 13;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 21; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The two corner-to-corner diagonals, top left to bottom right and bottom left
                    // to top right, crossing at (0.6, 0.6).
                    case "X":
                        LStart = 5; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 1; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Two arms run from the top left and top right corners to the centre box 13,
                    // and 13 to 11 is the stem down to the bottom row.
                    case "Y":
                        LStart = 5; LRnd = 13;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The top row from left to right, the diagonal back to the bottom left corner,
                    // and the bottom row.
                    case "Z":
                        LStart = 5; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 1;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 1; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A single stroke along the bottom row from X 0.4 to 1.0. The space case draws
                    // a longer stroke on the same row.
                    case "_":
                        LStart = 6; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // One stroke at Y 0.6 from X 0.4 to 1.0, the same segment used as the crossbar
                    // of "H" and the last stroke of "9".
                    case "-":
                        LStart = 8; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 8 to 18 is the horizontal at Y 0.6 and 12 to 14 is the vertical at X 0.6.
                    // Both are 0.4·CS long and cross at the centre box 13, and the user point
                    // glyph reuses both strokes.
                    case "+":
                        LStart = 8; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 12; LRnd = 14;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A single diagonal from (0.6, 0.2) to (0.8, 0.4), which is also the first
                    // stroke of ".".
                    case ",":
                        LStart = 11; LRnd = 17;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 11 to 17 and 12 to 16 cross between X 0.6 and 0.8 near the bottom of the
                    // cell, which gives a small cross rather than a dot.
                    case ".":
                        LStart = 11; LRnd = 17;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 12; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 25, 10, 8, 23, 22, 7 runs from the top right corner to X 0.4, down to Y 0.6,
                    // across to X 1.0, down to Y 0.4, and back to (0.4, 0.4). 15 to 16 is a
                    // separate diagonal from the top middle (0.6, 1.0) to (0.8, 0.2).
                    case "$":
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 7;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 20 to 12 is a slanted stroke from (0.8, 1.0) down to (0.6, 0.4). 11 to 16 is
                    // a separate short bar on the bottom row.
                    case "!":
                        LStart = 20; LRnd = 12;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 11; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Two closed loops, each 0.2·CS wide: 10, 15, 14, 9, 10 at the top left and
                    // 17, 22, 21, 16, 17 at the bottom right. 15 to 25 continues the top row out
                    // to the right corner, and 6 to 25 is the diagonal from (0.4, 0.2) up to that
                    // corner.
                    case "%":
                        LStart = 10; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 14;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 14; LRnd = 9;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 9; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 17; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 21; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 17;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 9 to 24 and 7 to 22 are horizontals at Y 0.8 and 0.4 spanning X 0.4 to 1.0.
                    // 15 to 11 and 20 to 16 are full-height verticals at X 0.6 and 0.8.
                    case "#":
                        LStart = 9; LRnd = 24;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 7; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 20; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // One polyline of eight strokes, 17, 18, 13, 12, 22, 25, 10, 6, 16. It draws a
                    // small square between X 0.6 and 0.8, whose fourth side is part of the stroke
                    // 12 to 22. It then continues up the right edge, across the top, down the left
                    // at X 0.4, and along the bottom to X 0.8.
                    case "@":
                        LStart = 17; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 13;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 12;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 12; LRnd = 22;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 22; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 8, 15, 18 draws a peak from (0.4, 0.6) up to the top middle and back down to
                    // (0.8, 0.6).
                    case "^":
                        LStart = 8; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 25, 10, 21 runs from the top right corner across the top to X 0.4, then
                    // diagonally to the bottom right corner. 13, 7, 6, 11, 18 is a separate path
                    // from the centre down the left side to the bottom, then up to (0.8, 0.6).
                    case "&":
                        LStart = 25; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 7;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 7; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 11; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The opening brackets "(", "[", "{" and "<" share these two strokes, an angle
                    // from (0.8, 1.0) in to (0.4, 0.6) and back out to (0.8, 0.2), so all four are
                    // drawn the same way.
                    case "(":
                        LStart = 20; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    case "[":
                        LStart = 20; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    case "{":
                        LStart = 20; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    case "<":
                        LStart = 20; LRnd = 8;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // The closing brackets ")", "]", "}" and ">" share these two strokes, an angle
                    // pointing the other way, from (0.6, 1.0) out to (1.0, 0.6) and back to (0.6,
                    // 0.2).
                    case ")":
                        LStart = 15; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    case "]":
                        LStart = 15; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    case "}":
                        LStart = 15; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    case ">":
                        LStart = 15; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A full-height stroke at X 0.8, from the top row to the bottom row.
                    case "|":
                        LStart = 20; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // One long diagonal across the cell, from (0.4, 1.0) to the bottom right
                    // corner at (1.0, 0.2).
                    case "'":
                        LStart = 10; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A single stroke from the top right corner (1.0, 1.0) down to (0.4, 0.2).
                    case "/":
                        LStart = 25; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 9, 10, 25, 23, 13, 11 makes a short rise to the top row, runs along it to
                    // the right corner, goes down to Y 0.6, back to the centre, and straight down
                    // to (0.6, 0.2).
                    case "?":
                        LStart = 9; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 25;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 23; LRnd = 13;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 8, 14, 17, 23 zigzags from (0.4, 0.6) up to (0.6, 0.8), down to (0.8, 0.4),
                    // and up to (1.0, 0.6).
                    case "~":
                        LStart = 8; LRnd = 14;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 14; LRnd = 17;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 17; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // A space is not blank here: it draws the stroke 1 to 21 along the whole
                    // bottom row, from X 0.2 to 1.0.
                    case " ":
                        LStart = 1; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Reached only through the substitution before the switch. 15, 10, 4, 2, 6, 11
                    // is an open curve around the left half, from (0.6, 1.0) out to X 0.2 and back
                    // to (0.6, 0.2). 12 to 14 and 8 to 18 then add the same cross as "+" at the
                    // centre.
                    case "2A2D":
                        LStart = 15; LRnd = 10;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 10; LRnd = 4;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 4; LRnd = 2;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 2; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 12; LRnd = 14;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 8; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // 5 to 21 and 25 to 1 are the two corner diagonals, 3 to 23 runs across at Y
                    // 0.6, and 15 to 11 runs down at X 0.6. All four lines pass through (0.6,
                    // 0.6).
                    case "*":
                        LStart = 5; LRnd = 21;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 25; LRnd = 1;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 3; LRnd = 23;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 15; LRnd = 11;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                    // Any character without its own case, such as "=", ":", a double quote, or
                    // either half of a surrogate pair, gets this fallback path: 7, 6, 16, 18, 13,
                    // 15. It goes down the left side to the bottom row, across to X 0.8, up to Y
                    // 0.6, back to the centre, and up to the top row.
                    default:
                        LStart = 7; LRnd = 6;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 6; LRnd = 16;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 16; LRnd = 18;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 18; LRnd = 13;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        LStart = 13; LRnd = 15;
                        DrawTextLine(ref LStart, ref LRnd, ref BaseCoord, ref CS, ref OrigBaseCoord, ref Rx, ref Ry, ref Rz);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits one stroke as two GL.Vertex3 calls, start then end, without opening a primitive
        /// itself. Inside a lines primitive opened by the caller, each call is one separate
        /// segment, so an endpoint shared by consecutive strokes is sent twice. The grid lookup
        /// must come before the remapping, because CalcCoordAtTextPlane reads the point's X and Y
        /// offsets from OrigBaseCoord and rebuilds Z from them.
        /// </summary>
        void DrawTextLine(ref int LStart, ref int Lend, ref Vector3d BaseCoord, ref double CS, ref Vector3d OrigBaseCoord, ref double Rx, ref double Ry, ref double Rz)
        {
            // aLinePoint is reused for both ends of the stroke. BoxCoord replaces it completely,
            // so nothing from the start point carries into the end point.
            Vector3d aLinePoint;
            aLinePoint = new Vector3d();
            // Begin Point
            BoxCoord(ref LStart, ref BaseCoord, ref CS, ref aLinePoint);
            // Example with OrigBaseCoord (100, 50, 0), CS = 10, Rx below the lower threshold and
            // neither Ry nor Rz triggering a branch: box 1 of the second character sits at (112,
            // 52, 0) and is moved to (100, 52, 12), so the string runs along +Z instead of +X.
            CalcCoordAtTextPlane(ref OrigBaseCoord, ref Rx, ref Ry, ref Rz, ref aLinePoint);
            // This overload takes a Vector3d and sends a double-precision vertex; how consecutive
            // vertices are joined depends on the primitive the caller opened.
            GL.Vertex3(aLinePoint);
            // End Point
            BoxCoord(ref Lend, ref BaseCoord, ref CS, ref aLinePoint);
            CalcCoordAtTextPlane(ref OrigBaseCoord, ref Rx, ref Ry, ref Rz, ref aLinePoint);
            GL.Vertex3(aLinePoint);
        }

        /// <summary>
        /// Lays a point from the base plane, which is parallel to XY at the string's Z, onto
        /// another plane through OrigBaseCoord, choosing the plane from the three screen angles.
        /// The tests are independent ifs rather than an else chain, and every branch rebuilds
        /// aLinePoint from the unchanged copy OriginalLinePoint. When several tests pass, the last
        /// one decides: Rz overrides Ry, which overrides Rx. If no test passes, the point is
        /// returned as it came in.
        /// </summary>
        public void CalcCoordAtTextPlane(ref Vector3d OrigBaseCoord, ref double Rx, ref double Ry, ref double Rz, ref Vector3d aLinePoint)
        {
            Vector3d OriginalLinePoint;
            OriginalLinePoint = new Vector3d();
            // Vector3d is a struct, so this is a value copy. Later writes to aLinePoint do not
            // change OriginalLinePoint, which is why each branch can still read the point exactly
            // as BoxCoord placed it.
            OriginalLinePoint = aLinePoint;
            // Rx below the lower threshold: the point's X offset from OrigBaseCoord becomes a +Z
            // offset and X is pinned to OrigBaseCoord.X, which turns the text plane from XY to YZ
            // while Y is kept. Example: (106, 56, 0) around (100, 50, 0) becomes (100, 56, 6).
            if (Rx < 1.0471204188481675) // X*cos60degree
            {
                aLinePoint.X = OrigBaseCoord.X;
                aLinePoint.Y = OriginalLinePoint.Y;
                aLinePoint.Z = OrigBaseCoord.Z + (OriginalLinePoint.X - OrigBaseCoord.X);
            }
            // Rx above the upper threshold: the same fold, but the X offset goes to −Z, so (106,
            // 56, 0) around (100, 50, 0) becomes (100, 56, −6) and the string runs the other way
            // along Z. Between the two thresholds, neither Rx branch applies.
            if (Rx > 2.094240837696335) // -X*cos60degree
            {
                aLinePoint.X = OrigBaseCoord.X;
                aLinePoint.Y = OriginalLinePoint.Y;
                aLinePoint.Z = OrigBaseCoord.Z - (OriginalLinePoint.X - OrigBaseCoord.X);
            }
            // Ry below the lower threshold: Y is pinned to OrigBaseCoord.Y and the Y offset
            // becomes +Z, giving an XZ plane with X kept. (106, 56, 0) around (100, 50, 0) becomes
            // (106, 50, 6). Because this branch rebuilds all three coordinates from
            // OriginalLinePoint, it discards any Rx result.
            if (Ry < 1.0471204188481675) // Y*cos60degree
            {
                aLinePoint.X = OriginalLinePoint.X;
                aLinePoint.Y = OrigBaseCoord.Y;
                aLinePoint.Z = OrigBaseCoord.Z + (OriginalLinePoint.Y - OrigBaseCoord.Y);
            }
            // Ry above the upper threshold sends the Y offset to −Z, so (106, 56, 0) becomes (106,
            // 50, −6) around the same origin.
            if (Ry > 2.094240837696335) // -Y*cos60degree
            {
                aLinePoint.X = OriginalLinePoint.X;
                aLinePoint.Y = OrigBaseCoord.Y;
                aLinePoint.Z = OrigBaseCoord.Z - (OriginalLinePoint.Y - OrigBaseCoord.Y);
            }
            // Rz below the lower threshold replaces every earlier result with a half turn of the
            // original point about an axis parallel to X through OrigBaseCoord.
            if (Rz < 1.0471204188481675) // Z*cos60degree
            {
                // π is passed as aRotX with the other two angles zero, so RotateLinePoint keeps
                // the X offset and negates the Y and Z offsets. (106, 56, 0) around (100, 50, 0)
                // becomes (106, 44, 0), flipped in Y about the line Y = 50.
                double Rx1 = Math.PI;
                double Ry1 = 0;
                double Rz1 = 0;
                RotateLinePoint(ref OrigBaseCoord, ref OriginalLinePoint, ref Rx1, ref Ry1, ref Rz1, ref aLinePoint);
            }
        }

        /// <summary>
        /// Rotates OriginalLinePoint about OrigBaseCoord and writes the result into aLinePoint. It
        /// subtracts the origin, multiplies by a 3×3 matrix built from the three angles, and adds
        /// the origin back. OriginalLinePoint and OrigBaseCoord are only read, and Math.Sin and
        /// Math.Cos treat the angles as radians.
        /// </summary>
        public void RotateLinePoint(ref Vector3d OrigBaseCoord, ref Vector3d OriginalLinePoint, ref double aRotX, ref double aRotY, ref double aRotZ, ref Vector3d aLinePoint)
        {
            Vector3d cL;
            cL = new Vector3d();
            // Find Relative point on Orig line
            cL.X = OriginalLinePoint.X - OrigBaseCoord.X;
            cL.Y = OriginalLinePoint.Y - OrigBaseCoord.Y;
            cL.Z = OriginalLinePoint.Z - OrigBaseCoord.Z;

            #region
            // aRotX is read into dz and aRotZ into dx. The matrix below uses only dz, dy and dx,
            // so a caller's aRotX acts through every dz term.
            double dz = aRotX;
            double dy = aRotY;
            double dx = aRotZ;
            // Row one of the matrix is (A, B, C). With dz = π and dy = dx = 0, as
            // CalcCoordAtTextPlane passes them, A = 1 and B and C are 0 up to the tiny value of
            // Math.Sin(Math.PI), so the X offset passes through unchanged.
            double A = Math.Cos(dy) * Math.Cos(dx);
            double B = Math.Cos(dz) * Math.Sin(dx) + Math.Sin(dz) * Math.Sin(dy) * Math.Cos(dx);
            double C = Math.Sin(dz) * Math.Sin(dx) - Math.Cos(dz) * Math.Sin(dy) * Math.Cos(dx);

            // Row two is (D, E, F). For dz = π and dy = dx = 0, D = 0, E = cos π = −1 and F = sin
            // π ≈ 0, so the Y offset is negated.
            double D = -Math.Cos(dy) * Math.Sin(dx);
            double E = Math.Cos(dz) * Math.Cos(dx) - Math.Sin(dz) * Math.Sin(dy) * Math.Sin(dx);
            double F = Math.Sin(dz) * Math.Cos(dx) + Math.Cos(dz) * Math.Sin(dy) * Math.Sin(dx);

            // Row three is (G, H, I). For dz = π and dy = dx = 0, G = 0, H = −sin π ≈ 0 and I =
            // cos π = −1, so the Z offset is negated too; together with row two, this is a 180°
            // turn about X.
            double G = Math.Sin(dy);
            double H = -Math.Sin(dz) * Math.Cos(dy);
            double I = Math.Cos(dz) * Math.Cos(dy);

            // Each output is the dot product of the offset with one row, which applies the matrix
            // to a column vector. Each component is cast to float before the origin is added back,
            // so it is held at single precision.
            aLinePoint.X = (float)(cL.X * A + cL.Y * B + cL.Z * C);
            aLinePoint.Y = (float)(cL.X * D + cL.Y * E + cL.Z * F);
            aLinePoint.Z = (float)(cL.X * G + cL.Y * H + cL.Z * I);

            #endregion

            // Adding OrigBaseCoord back returns the rotated offset to world space; for example,
            // offset (6, −6, 0) plus (100, 50, 0) gives (106, 44, 0).
            aLinePoint.X = aLinePoint.X + OrigBaseCoord.X;
            aLinePoint.Y = aLinePoint.Y + OrigBaseCoord.Y;
            aLinePoint.Z = aLinePoint.Z + OrigBaseCoord.Z;

        }

        /// <summary>
        /// Maps a box number from 1 to 25 to a point in the current cell. Column (BoxNo−1)/5 and
        /// row (BoxNo−1)%5 give X and Y offsets of 0.2·(column+1)·CS and 0.2·(row+1)·CS from
        /// BaseCoord, and Z is BaseCoord.Z. Example with BaseCoord (100, 50, 0) and CS = 10: box 13
        /// is column 2, row 2, which gives (106, 56, 0). Offsets are never below 0.2·CS, which
        /// leaves the margin between glyphs.
        /// </summary>
        public void BoxCoord(ref int BoxNo, ref Vector3d BaseCoord, ref double CS, ref Vector3d aLinePoint)
        {
            // A number outside 1 to 25 matches no case and leaves this value, the world origin (0,
            // 0, 0), rather than a point relative to BaseCoord. Every glyph in DrawText uses only
            // numbers in that range.
            aLinePoint = new Vector3d(0.0,0.0,0.0);
            switch (BoxNo)
            {
                case 1:
                    // 0.2f is a float constant, but multiplying it by the double CS happens in
                    // double. The final (float) cast rounds X and Y to single precision, while Z
                    // is copied from BaseCoord without a cast.
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.2f * CS), (float)(BaseCoord.Y + 0.2f * CS), BaseCoord.Z);
                    break;
                case 2:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.2f * CS), (float)(BaseCoord.Y + 0.4f * CS), BaseCoord.Z);
                    break;
                case 3:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.2f * CS), (float)(BaseCoord.Y + 0.6f * CS), BaseCoord.Z);
                    break;
                case 4:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.2f * CS), (float)(BaseCoord.Y + 0.8f * CS), BaseCoord.Z);
                    break;
                case 5:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.2f * CS), (float)(BaseCoord.Y + 1.0f * CS), BaseCoord.Z);
                    break;
                // Boxes 6 to 10 form the second column, at X + 0.4·CS. Each later block of five
                // moves one column right by 0.2·CS while repeating the Y steps from 0.2 to 1.0.
                case 6:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.4f * CS), (float)(BaseCoord.Y + 0.2f * CS), BaseCoord.Z);
                    break;
                case 7:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.4f * CS), (float)(BaseCoord.Y + 0.4f * CS), BaseCoord.Z);
                    break;
                case 8:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.4f * CS), (float)(BaseCoord.Y + 0.6f * CS), BaseCoord.Z);
                    break;
                case 9:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.4f * CS), (float)(BaseCoord.Y + 0.8f * CS), BaseCoord.Z);
                    break;
                case 10:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.4f * CS), (float)(BaseCoord.Y + 1.0f * CS), BaseCoord.Z);
                    break;
                case 11:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.6f * CS), (float)(BaseCoord.Y + 0.2f * CS), BaseCoord.Z);
                    break;
                case 12:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.6f * CS), (float)(BaseCoord.Y + 0.4f * CS), BaseCoord.Z);
                    break;
                case 13:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.6f * CS), (float)(BaseCoord.Y + 0.6f * CS), BaseCoord.Z);
                    break;
                case 14:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.6f * CS), (float)(BaseCoord.Y + 0.8f * CS), BaseCoord.Z);
                    break;
                case 15:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.6f * CS), (float)(BaseCoord.Y + 1.0f * CS), BaseCoord.Z);
                    break;
                case 16:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.8f * CS), (float)(BaseCoord.Y + 0.2f * CS), BaseCoord.Z);
                    break;
                case 17:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.8f * CS), (float)(BaseCoord.Y + 0.4f * CS), BaseCoord.Z);
                    break;
                case 18:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.8f * CS), (float)(BaseCoord.Y + 0.6f * CS), BaseCoord.Z);
                    break;
                case 19:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.8f * CS), (float)(BaseCoord.Y + 0.8f * CS), BaseCoord.Z);
                    break;
                case 20:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 0.8f * CS), (float)(BaseCoord.Y + 1.0f * CS), BaseCoord.Z);
                    break;
                case 21:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 1.0f * CS), (float)(BaseCoord.Y + 0.2f * CS), BaseCoord.Z);
                    break;
                case 22:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 1.0f * CS), (float)(BaseCoord.Y + 0.4f * CS), BaseCoord.Z);
                    break;
                case 23:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 1.0f * CS), (float)(BaseCoord.Y + 0.6f * CS), BaseCoord.Z);
                    break;
                case 24:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 1.0f * CS), (float)(BaseCoord.Y + 0.8f * CS), BaseCoord.Z);
                    break;
                // Box 25 is the top-right limit of the cell, at (1.0, 1.0)·CS. With CS = 10 and
                // BaseCoord (100, 50, 0) it is (110, 60, 0), which is exactly where the next cell
                // starts in X.
                case 25:
                    aLinePoint = new Vector3d((float)(BaseCoord.X + 1.0f * CS), (float)(BaseCoord.Y + 1.0f * CS), BaseCoord.Z);
                    break;
            }
        }
    }
}
