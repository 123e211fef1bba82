using System;
using System.Linq;
using System.Runtime.CompilerServices;
using lib.Numerics.Integrators;

namespace lib.metOcean.wave
{
    public static class WaveReduction
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Rd(double spreadingParam, double relAngle)
        {
            /* The method of this equation is a symmetric function wiht integral between -pi/2 and pi/2 = 1
             * These equations are core in validating design environmental envelopes.
             * 
             * RELATIVE wave direction is direction with respect to the other direction, i.e.
             * 0 degrees is opposite waves.
             *
             * -90 degrees is beam waves
             * 
             * */

            /* Validity

            At Beta = 0, Rd = 1.
            The integral area of this distribution that lies between Beta = -Pi/2 and Beta = Pi/2 should equal 1.
            All other quantities are validated against Tables 3-1 and 3-2 of DNVGLRP-C205.
            */

            double integrationResolution = 0.001;

            // Generate range - anonymous function - could have been delegate
            double betaStart;
            // Outside ±90° with spreading above 0.4, integration runs over the full 0 to 90.
            // Otherwise the upper limit is 90 + relAngle; when relAngle is -90 or below there are no
            // steps and the integral is 0.
            if ((relAngle is < -90 or > 90) && spreadingParam > 0.4)  // Spreading should be ZERO
                betaStart = 90;
            else
                betaStart = 90 + relAngle;

            // With a 0.001 step and betaStart of 90 this is 90000 steps, or 90001 integrand
            // evaluations.
            var steps = Math.Max((int)(betaStart / integrationResolution), 0);
            if (steps % 2 != 0) steps++; // Simpson's rule needs an even number of steps

            // Grid points are in degrees. They are converted to radians inside the integrand and for
            // the integration limits.
            var range = Enumerable.Range(0, steps + 1)
                .Select(i => i * integrationResolution)
                .ToArray();

            // ----------------------------------------------------
            // GAMMA 2D - integrand included in both beam and end-on Rd - corresponds to a symmetric function f(x) = f(-x)
            // ----------------------------------------------------
            static double gamma2D(double beta, double relAngle, int spreadingParam, double scaleFunction)
            {
                return Math.Abs(
                    MathNet.Numerics.SpecialFunctions.Gamma(spreadingParam / 2.0 + 1.0)
                    / MathNet.Numerics.SpecialFunctions.Gamma(2 * spreadingParam + 1.0)
                    * Math.Pow(2.0, 2.0 * spreadingParam)
                    * Math.Pow(Math.Cos(beta - relAngle / 2), spreadingParam)
                    / scaleFunction
                );
            }

            // ----------------------------------------------------
            // Calculations
            // -----------------------------------------------------

            var FqBeta = gamma2D(90.0 * Math.PI / 180.0, relAngle * Math.PI / 180.0, (int)spreadingParam, 1);

            double firstTerm = MathNet.Numerics.SpecialFunctions.Gamma(spreadingParam / 2.0 + 1.0) /
                               MathNet.Numerics.SpecialFunctions.Gamma(spreadingParam + 1.0) *
                               Math.Pow(2.0, spreadingParam) *
                               Math.Pow(Math.Cos(relAngle * Math.PI / 360.0), spreadingParam) *
                               Math.Pow(Math.Cos(relAngle * Math.PI / 360.0), (2.0 * spreadingParam));

            // FqBeta, the value at 90°, is the divisor as it is.
            double secondTerm = Integrate.SimpsonWithList(
               range.Select(beta => gamma2D(beta * Math.PI / 180.0, relAngle * Math.PI / 180.0, (int)spreadingParam, FqBeta)).ToList(),
               0,
               range.Max() * Math.PI / 180.0);

            return firstTerm + secondTerm;

        }
    }
}
