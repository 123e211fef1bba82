/*
 * Holds editable input for one direction: a direction value and Hs and Tp values under the letters
 * A, B and C. The empty constructor sets nothing, so every value is 0 until assigned, and no
 * setter checks what it stores.
 */
using System.Runtime.CompilerServices;

namespace lib.metOcean.wave
{
    public class WaveInputSingleDir
    {
        /// <summary>
        /// Stored as given, with no wrap to 0–360 and no unit check.
        /// </summary>
        private double _direction;
        /// <summary>
        /// Slots pair by letter, HsRpA with TpRpA and so on. Nothing ties a pair together, so each
        /// value must be set on its own.
        /// </summary>
        private double _hsRpA;
        private double _hsRpB;
        private double _hsRpC;
        private double _tpRpA;
        private double _tpRpB;
        private double _tpRpC;

        public double Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _direction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _direction = value;
        }

        public double HsRpA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _hsRpA;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _hsRpA = value;
        }

        public double HsRpB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _hsRpB;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _hsRpB = value;
        }

        public double HsRpC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _hsRpC;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _hsRpC = value;
        }

        public double TpRpA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _tpRpA;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _tpRpA = value;
        }

        public double TpRpB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _tpRpB;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _tpRpB = value;
        }

        public double TpRpC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _tpRpC;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _tpRpC = value;
        }
 
        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveInputSingleDir()
        {
        }
    }
}
