using System;
using System.Runtime.CompilerServices;
using lib.Interfaces;

namespace lib.crossSections
{
    /// <summary>
    /// A bare outline: its size and area. It carries no material, so asking it for a weight or a
    /// density throws NotSupportedException.
    /// </summary>
    public abstract class OutlineCrossSection : ICrossSection
    {
        public abstract double A { get; }
        public abstract double OuterDiameter { get; }
        public double OuterDiameterClean => OuterDiameter;
        public double SubmergedWeight => throw Bare();
        public double SpecificWeight => throw Bare();
        public double SubmergedWeightClean => throw Bare();
        public double FluidDensityExternal => throw Bare();
        public double MarineGrowthLayerThickness => 0;
        public double MarineGrowthDensity => throw Bare();
        public double SubmergedWeightMax() => throw Bare();
        public double Buoyancy() => throw Bare();

        private static NotSupportedException Bare() => new NotSupportedException("A bare outline has no weight.");
    }

    /// <summary>
    /// A circle of radius r.
    /// </summary>
    public class CircularCrossSection : OutlineCrossSection
    {
        private readonly double _r;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CircularCrossSection(double r)
        {
            _r = r;
        }

        public override double A => Math.PI * _r * _r;
        public override double OuterDiameter => 2 * _r;
    }

    /// <summary>
    /// An outline of half-width a and half-height b, turned by orientation.
    /// </summary>
    public abstract class SemiAxesCrossSection : OutlineCrossSection
    {
        protected readonly double SemiAxisA;
        protected readonly double SemiAxisB;

        public double Orientation { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SemiAxesCrossSection(double a, double b, double orientation)
        {
            SemiAxisA = a;
            SemiAxisB = b;
            Orientation = orientation;
        }

        public override double OuterDiameter => 2 * Math.Max(SemiAxisA, SemiAxisB);
    }

    /// <summary>
    /// An ellipse with semi-axes a and b.
    /// </summary>
    public class EllipticalCrossSection : SemiAxesCrossSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EllipticalCrossSection(double a, double b, double orientation) : base(a, b, orientation)
        {
        }

        public override double A => Math.PI * SemiAxisA * SemiAxisB;
    }

    /// <summary>
    /// A stadium with half-length a and half-width b: a rectangle capped by two half circles of
    /// radius b.
    /// </summary>
    public class StadiumCrossSection : SemiAxesCrossSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StadiumCrossSection(double a, double b, double orientation) : base(a, b, orientation)
        {
        }

        public override double A => Math.PI * SemiAxisB * SemiAxisB + 4 * SemiAxisB * (SemiAxisA - SemiAxisB);
    }
}
