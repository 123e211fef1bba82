using System;
using System.Runtime.CompilerServices;

namespace lib.metOcean.wave
{
    public partial class WaveDataSingleDir
    {
        /// <summary>
        /// Group velocity of the peak-period wave at the water depth, by linear wave theory:
        /// Cg = ω/k · (1 + 2kh / sinh 2kh) / 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Cg()
        {
            var omega = 2 * Math.PI / _tp;
            var k = new WaveTransferFunction(_waterDepth).WaveNumber(omega);
            var kh2 = 2 * k * _waterDepth;
            return omega / k * (1 + kh2 / Math.Sinh(kh2)) / 2;
        }

        /// <summary>
        /// The reduction of the wave loads for the spreading of the waves about their direction,
        /// relative to the line.
        /// </summary>
        public double DirectionalSpreadingFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => MetOceanLib.Rd(RelativeAngle * Math.PI / 180, _spreadingParameter);
        }
    }
}
