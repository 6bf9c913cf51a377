/*
 * Divides one integer by another and rounds any remainder up to the next whole number.
 */
using System;
using System.Windows;
using Bytescout.XLS.Constants;

namespace BiffWriting
{
    static class MathUtil
    {
        public static int CeilDivide(int x, int y)
        {
            // Dividing as doubles keeps the fraction for Math.Ceiling, so CeilDivide(7, 2) gives
            // 3.5, which rounds up to 4.
            return (int)Math.Ceiling((double)x / (double)y);
        }
    }
}
