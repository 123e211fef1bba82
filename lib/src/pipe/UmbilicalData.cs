using System;
using System.Runtime.CompilerServices;
using lib.Interfaces;

// ReSharper disable IdentifierTypo

namespace lib.pipe
{
    /// <summary>
    /// An umbilical described by its clean diameter and density plus a marine growth layer. Its
    /// weights are derived on every access.
    /// </summary>
    public partial class UmbilicalData:ICrossSection
    {
        private readonly double _umbilicalDiameterClean;
        private readonly double _umbilicalDensity;
        private readonly double _marineGrowthWt;
        private readonly double _marineGrowthDensity;
        private readonly double _fluidDensityExternal;

        public double OuterDiameterClean
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _umbilicalDiameterClean;
        }

        public double UmbilicalDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _umbilicalDensity;
        }

        /// <summary>
        /// The clean diameter plus marine growth on both sides. For example, 0.1 + 2 × 0.01 = 0.12.
        /// </summary>
        public double OuterDiameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CalculateOuterDiameter();
        }

        public double SubmergedWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CalculateSubmergedWeight();
        }

        public double SubmergedWeightClean
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CalculateSubmergedWeightClean();
        }

        public double SpecificWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CalculateSpecificWeight();
        }

        public double FluidDensityExternal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _fluidDensityExternal;
        }


        public double MarineGrowthLayerThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _marineGrowthWt;
        }

        public double MarineGrowthDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _marineGrowthDensity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UmbilicalData(double umbilicalDiameterClean, double umbilicalDensity,
            double marineGrowthWt, double marineGrowthDensity,
            double fluidDensityExternal)
        {
            _umbilicalDiameterClean = umbilicalDiameterClean;
            _umbilicalDensity = umbilicalDensity;
            _marineGrowthWt = marineGrowthWt;
            _marineGrowthDensity = marineGrowthDensity;
            _fluidDensityExternal = fluidDensityExternal;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UmbilicalData DeepCopyWithNewUmbilicalDensity(double newUmbilicalDensity)
        {
            return new UmbilicalData(OuterDiameterClean, newUmbilicalDensity, MarineGrowthLayerThickness,
                MarineGrowthDensity, FluidDensityExternal);
        }

        /// <summary>
        /// Returns a copy with a larger clean diameter. The extra ring of umbilical material,
        /// weighted by (umbilical density − external density), adds the requested weight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UmbilicalData DeepCopyWithNewSubmergedWeight(double newSubmergedWeight)
        {
            // The clean diameter is D' = √(W / (π/4 · (ρumb − ρext)) + D²). When the term under
            // the root is negative, Math.Sqrt returns NaN.
            return new UmbilicalData(
                Math.Sqrt(newSubmergedWeight / (MathNet.Numerics.Constants.PiOver4 * (UmbilicalDensity - FluidDensityExternal)) 
                          + OuterDiameterClean * OuterDiameterClean), UmbilicalDensity, 
                MarineGrowthLayerThickness, MarineGrowthDensity, FluidDensityExternal);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateOuterDiameter()
        {
            return OuterDiameterClean + 2 * MarineGrowthLayerThickness;
        }

        /// <summary>
        /// Uses the clean diameter only, so marine growth is ignored. It gives the same value as
        /// Buoyancy().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double SubmergedWeightMax()
        {
            return (
                       1000 - FluidDensityExternal
                   ) *
                   MathNet.Numerics.Constants.PiOver4 * OuterDiameterClean * OuterDiameterClean;
        }

        /// <summary>
        /// The weight of the section over the volume it displaces, in kg/m³: the submerged weight
        /// per unit volume plus the external density. Recomputed each time it is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateSpecificWeight()
        {
            return SubmergedWeight / (MathNet.Numerics.Constants.PiOver4 * OuterDiameter * OuterDiameter) + FluidDensityExternal;
        }

        /// <summary>
        /// The marine growth ring uses (marine growth density − ρext) and the core uses (density −
        /// ρext). For example, D = 0.1, OD = 0.12, density 2000, marine growth 1300 and ρext 1025
        /// give (0.0044 × 275 + 0.01 × 975) × π/4 ≈ 8.61.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateSubmergedWeight()
        {
            return ((OuterDiameter * OuterDiameter - OuterDiameterClean * OuterDiameterClean)
                   * (MarineGrowthDensity - FluidDensityExternal)
                   + OuterDiameterClean * OuterDiameterClean * (UmbilicalDensity - FluidDensityExternal))
                   * MathNet.Numerics.Constants.PiOver4;
        }

        /// <summary>
        /// The core term only, with no marine growth ring.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateSubmergedWeightClean()
        {
            return OuterDiameterClean * OuterDiameterClean * (UmbilicalDensity - FluidDensityExternal) *
                   MathNet.Numerics.Constants.PiOver4;
        }

        /// <summary>
        /// Uses only the clean diameter and external density. The umbilical density does not enter
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Buoyancy()
        {
            return (
                       1000 - FluidDensityExternal
                   ) *
                   MathNet.Numerics.Constants.PiOver4 * OuterDiameterClean * OuterDiameterClean;
        }
    }
}
