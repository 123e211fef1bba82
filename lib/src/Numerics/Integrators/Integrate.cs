using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace lib.Numerics.Integrators
{
    public static class Integrate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double SimpsonWithDelegate(
            Func<double, double> f,
            double low,
            double high,
            int noeIn)
        {
            // Integrates number between low and high with Simpsons's rule given delegate f.

            var noe = noeIn % 2 == 0 ? noeIn : noeIn + 1; // noe must be pair.

            var h = (high - low) / noe;

            var sumOdd = 0.0;
            var sumEven = 0.0;

            for (var i = 1; i < noe; i++)
            {
                var x = low + h * i;
                if (i % 2 != 0)
                    sumOdd += f(x);
                else
                    sumEven += f(x);
            } // Simpson

            return h / 3.0 * (f(low) + f(high) + 4 * sumOdd + 2 * sumEven);
        }

        /// <summary>
        /// The values must be equally spaced across [low, high] and there must be an odd number of
        /// them, meaning an even number of panels. An even count throws an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double SimpsonWithList(List<double> values, double low, double high)
        {
            // Integrates number between low and high with Simpsons's rule given constant steps between values and uneven number of values
            if (values.Count % 2 == 0)
                throw new MetOceanException("Base Error",
                    "Simpsons rule requires uneven number of values. Current list contains " + values.Count);

            var noe = values.Count - 1;
            // A single value spans no panel, and its integral is 0.
            var h = noe == 0 ? 0.0 : (high - low) / noe;
            var sumOdd = 0.0;
            var sumEven = 0.0;
            for (var i = 1; i < noe; i++)
            {
                if (i % 2 != 0)
                    sumOdd += values[i];
                else
                    sumEven += values[i];
            } // Simpson

            return h / 3.0 * (values[0] + values.Last() + 4 * sumOdd + 2 * sumEven);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Trapezoidal(List<double> x, List<double> y)
        {
            // Integrates y over x given Trapezoidal sterps - x array is uneven.
            var i = 1;
            var sum = 0.0;
            var xLast = x[0];
            var yLast = y[0];

            while (i < y.Count)
            {
                var xNew = x[i];
                var yNew = y[i];
                sum += (yNew + yLast) / 2.0 * (xNew - xLast);
                i++; // increment
                xLast = xNew;
                yLast = yNew;
            }

            return sum;
        }
    }
}
