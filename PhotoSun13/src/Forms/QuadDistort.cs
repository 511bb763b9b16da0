/*
 * Maps a rectangular texture onto a four-cornered region of a canvas by stepping one pixel at a
 * time. DrawBitmap samples the top edge (topLeft to topRight) against texture row 0 and the bottom
 * edge (bottomLeft to bottomRight) against the last texture row, storing each sample as a
 * PointMap. It then joins each point of the longer edge to a proportional point on the shorter
 * edge with a stepped line, copying texels along it and marking each pixel it hits in a grid over
 * the corners' bounding box. A last pass gives unmarked pixels the average colour of their marked
 * four-neighbours.
 */
using System;
using System.Linq;
using System.Drawing;

namespace PhotoSun_13.Forms
{
    public class QuadDistort
    {

        /// <summary>
        /// Float position used both for texture coordinates and for canvas coordinates, stepped by
        /// the drawing loops.
        /// </summary>
        private struct FastPointF
        {

            public Single X;

            public Single Y;

            public FastPointF(Single x, Single y)
            {
                X = x;
                Y = y;
            }

        }

        /// <summary>
        /// Pairs a texture sample position (From) with the canvas position it is drawn to (To).
        /// </summary>
        private struct PointMap
        {

            public FastPointF From;

            public FastPointF To;

            public PointMap(FastPointF oFrom, FastPointF oTo)
            {
                From = oFrom;
                To = oTo;
            }

        }

        /// <summary>
        /// Width and Height are max minus min, so they count spans, not pixels: x values 2 to 10
        /// give X 2 and Width 8 although nine columns are covered, which is why the caller adds 1
        /// when sizing its grid.
        /// </summary>
        private static Rectangle _ComputeBox(params Point[] oPoints)
        {
            int yMin = int.MaxValue;
            int xMin = int.MaxValue;
            int xMax = int.MinValue;
            int yMax = int.MinValue;
            foreach (Point oPoint in oPoints)
            {
                yMin = Math.Min(yMin, oPoint.Y);
                xMin = Math.Min(xMin, oPoint.X);
                xMax = Math.Max(xMax, oPoint.X);
                yMax = Math.Max(yMax, oPoint.Y);
            }
            return new Rectangle(xMin, yMin, xMax - xMin, yMax - yMin);
        }

        public static void DrawBitmap(FastBitmap oTexture, Point topLeft, Point topRight, Point bottomRight, Point bottomLeft, FastBitmap oCanvas)
        {

            Single sideBX = topRight.X - topLeft.X;
            Single sideBY = topRight.Y - topLeft.Y;

            // Stepping by the larger of |dx| and |dy| moves each step at most one pixel on either
            // axis, so the edge has no gaps: topLeft (0,0) to topRight (9,3) gives sideBMax 9,
            // steps of 1 and 1/3, and ten points.
            Single sideBMax = Math.Max(Math.Abs(sideBX), Math.Abs(sideBY));
            Single sideBStepX = sideBX / sideBMax;
            Single sideBStepY = sideBY / sideBMax;

            FastPointF currentB = new FastPointF(topLeft.X, topLeft.Y);
            // Spreads the texture width over the edge's points: a 100-pixel-wide texture on that
            // ten-point edge advances 10 texels per point, giving texture x 0, 10, ..., 90 in row
            // 0.
            Single sideBLeft = oTexture.Width / (sideBMax + 1.0f);
            Single bLeft = 0.0f;
            PointMap[] axBPointMaps = new PointMap[(int)(sideBMax + 1.0f)];
            for (int iPointIndexB = 0; iPointIndexB <= sideBMax; iPointIndexB++)
            {
                axBPointMaps[iPointIndexB] = new PointMap(new FastPointF(bLeft, 0.0f), currentB);
                bLeft += sideBLeft;
                currentB.X += sideBStepX;
                currentB.Y += sideBStepY;
            }

            Single sideCX = bottomRight.X - bottomLeft.X;
            Single sideCY = bottomRight.Y - bottomLeft.Y;

            Single sideCMax = Math.Max(Math.Abs(sideCX), Math.Abs(sideCY));
            Single sideCStepX = sideCX / sideCMax;
            Single sideCStepY = sideCY / sideCMax;

            FastPointF currentC = new FastPointF(bottomLeft.X, bottomLeft.Y);
            Single sideCLeft = oTexture.Width / (sideCMax + 1.0f);
            Single cLeft = 0.0f;
            PointMap[] axCPointMaps = new PointMap[(int)(sideCMax + 1.0f)];
            for (int iPointIndexC = 0; iPointIndexC <= sideCMax; iPointIndexC++)
            {
                // The bottom edge samples the texture's last row, so lines joining the two edges
                // run through the texture from top to bottom.
                axCPointMaps[iPointIndexC] = new PointMap(new FastPointF(cLeft, oTexture.Height - 1), currentC);
                currentC.X += sideCStepX;
                currentC.Y += sideCStepY;
                cLeft += sideCLeft;
            }

            // Iterating the longer edge gives each of its points its own line, while points of the
            // shorter edge get reused.
            PointMap[] axLongSide = (axBPointMaps.Length > axCPointMaps.Length ? axBPointMaps : axCPointMaps);
            PointMap[] axShortSide = (axBPointMaps.Length > axCPointMaps.Length ? axCPointMaps : axBPointMaps);

            // fRatio is at most 1, so floor(fRatio * i) for i below the long length stays inside
            // the short array: with lengths 10 and 5, i = 7 pairs with short point 3.
            Single fRatio = (Single)axShortSide.Length / (Single)axLongSide.Length;

            // Record which pixels of the draw rectangle we modify, while not being exactly perfect, 
            // it allows us to perform a quick analysis of each modified pixel and if the distort function has missed
            // any pixels, we can wrap around to fill in the holes.

            Rectangle oBox = _ComputeBox(topLeft, topRight, bottomLeft, bottomRight);
            // Indexed by canvas position minus the box origin; the +1 on each size lets the
            // maximum corner coordinates fit.
            bool[,] axModified = new bool[oBox.Width + 1, oBox.Height + 1];

            for (int i = 0; i < axLongSide.Length; i++)
            {

                FastPointF oTo = axLongSide[i].To;
                FastPointF oFrom = axLongSide[i].From;

                Single fNearestPoint = (Single)Math.Floor(fRatio * i);
                FastPointF oToNearest = axShortSide[(int)fNearestPoint].To;
                FastPointF oFromNearest = axShortSide[(int)fNearestPoint].From;

                Single sideDX = oToNearest.X - oTo.X;
                Single sideDY = oToNearest.Y - oTo.Y;

                // Stepping by the larger axis distance keeps consecutive canvas points at most one
                // pixel apart, as on the edges.
                Single sideDMax = Math.Max(Math.Abs(sideDX), Math.Abs(sideDY));
                Single sideDStepX = sideDX / sideDMax;
                Single sideDStepY = sideDY / sideDMax;

                Single sideNearX = oFromNearest.X - oFrom.X;
                Single sideNearY = oFromNearest.Y - oFrom.Y;

                // Divides the texture span over the same number of steps as the canvas line, so
                // both ends advance together and the last point takes the bottom edge's texel.
                Single sideDLeftX = sideNearX / sideDMax;
                Single sideDLeftY = sideNearY / sideDMax;

                FastPointF currentTo = oTo;
                FastPointF currentFrom = oFrom;

                for (int iPointIndex = 0; iPointIndex <= sideDMax; iPointIndex++)
                {

                    // Both positions are truncated to ints, so neighbouring steps can land on the
                    // same canvas pixel; the grid records which pixels were hit.
                    RGBColor oPixel = oTexture.GetPixel((int)currentFrom.X, (int)currentFrom.Y);
                    oCanvas.SetPixel((int)currentTo.X, (int)currentTo.Y, oPixel);

                    axModified[(int)(currentTo.X - oBox.X), (int)(currentTo.Y - oBox.Y)] = true;

                    currentTo.X += sideDStepX;
                    currentTo.Y += sideDStepY;

                    currentFrom.X += sideDLeftX;
                    currentFrom.Y += sideDLeftY;

                }

            }

            // The loops cover grid columns 0 to Width-1 and rows 0 to Height-1, and a pixel filled
            // here is not marked, so it never serves as a source for another hole in this single
            // pass.
            for (int y = 0; y < oBox.Height; y++)
            {
                for (int x = 0; x < oBox.Width; x++)
                {

                    if (axModified[x, y])
                    {
                    }
                    else
                    {
                        Int32 iNeighborCount = 0;
                        Int32 iR = 0;
                        Int32 iG = 0;
                        Int32 iB = 0;
                        if (x > 0 && axModified[x - 1, y])
                        {
                            RGBColor oPixel = oCanvas.GetPixel(x + oBox.X - 1, y + oBox.Y);
                            iR += oPixel.R;
                            iG += oPixel.G;
                            iB += oPixel.B;
                            iNeighborCount++;
                        }
                        if (y > 0 && axModified[x, y - 1])
                        {
                            RGBColor oPixel = oCanvas.GetPixel(x + oBox.X, y + oBox.Y - 1);
                            iR += oPixel.R;
                            iG += oPixel.G;
                            iB += oPixel.B;
                            iNeighborCount++;
                        }
                        if (x < oCanvas.Width - 1 && axModified[x + 1, y])
                        {
                            RGBColor oPixel = oCanvas.GetPixel(x + oBox.X + 1, y + oBox.Y);
                            iR += oPixel.R;
                            iG += oPixel.G;
                            iB += oPixel.B;
                            iNeighborCount++;
                        }
                        if (y < oCanvas.Height - 1 && axModified[x, y + 1])
                        {
                            RGBColor oPixel = oCanvas.GetPixel(x + oBox.X, y + oBox.Y + 1);
                            iR += oPixel.R;
                            iG += oPixel.G;
                            iB += oPixel.B;
                            iNeighborCount++;
                        }
                        // A pixel with no marked neighbour is left as it was.
                        if (iNeighborCount == 0) continue;
                        // Channel averages use integer division and truncate: red values 100 and
                        // 151 from two neighbours give 125.
                        oCanvas.SetPixel(x + oBox.X, y + oBox.Y, new RGBColor((Byte)(iR / iNeighborCount), (Byte)(iG / iNeighborCount), (Byte)(iB / iNeighborCount)));
                    }

                }
            }

        }

    }
}
