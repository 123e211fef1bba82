using System;
using System.Runtime.CompilerServices;
using lib.absoluteStability.Results;
using lib.database.peakLoad;
using lib.Interfaces;
using lib.soil;
using lib.soil.clay;
using lib.soil.sand;

namespace lib.absoluteStability.basic
{
    /// <summary>
    /// Absolute stability of one cross-section on its soil (DNV-RP-F109, 3.6): the submerged weight
    /// that keeps it vertically stable, γSC FZ* ≤ Ws, and laterally stable, γSC (FY* + μ FZ*) ≤
    /// μ Ws + FR, under the peak loads F* = r ½ ρw D C* (U* + V*)². The penetration, the load
    /// reductions and the passive resistance FR follow from the section's own weight. Loads are in
    /// N/m; the required weight is reported in kg/m like the cross-section weights.
    /// </summary>
    public abstract class WsRequiredAbStab : IWsRequiredCalculatorAbStab
    {
        protected const double Gravity = 9.81;

        protected readonly double Diameter;
        protected readonly double SectionWeight;
        private readonly double _fluidDensity;
        private readonly double _gammaSc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WsRequiredAbStab(ICrossSection crossSection, double gammaSc)
        {
            Diameter = crossSection.OuterDiameter;
            SectionWeight = crossSection.SubmergedWeight * Gravity;
            _fluidDensity = crossSection.FluidDensityExternal;
            _gammaSc = gammaSc;
        }

        public abstract double DragReductionFactor { get; }
        public abstract double VerticalLoadReductionFactor { get; }
        public abstract double InitialPenetration { get; }

        /// <summary>
        /// The Coulomb friction coefficient μ.
        /// </summary>
        protected abstract double FrictionCoefficient { get; }

        /// <summary>
        /// The passive soil resistance FR under the lift force FZ.
        /// </summary>
        protected abstract double PassiveResistance(double liftForce);

        /// <summary>
        /// The design oscillation gives k = K* = U* T*/D and m = M* = V*/U* with T* the period
        /// given; the peak-load coefficients CY* and CZ* are read at (m, k).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsResultsAbStab SubmergedWeightRequired(double peakPeriod, double m, double k)
        {
            var u = k * Diameter / peakPeriod;
            var load = 0.5 * _fluidDensity * Diameter * Math.Pow(u + m * u, 2);
            var cy = PeakLoadDatabase.Cy.GetC(m, k);
            var cz = PeakLoadDatabase.Cz.GetC(m, k);
            var fy = DragReductionFactor * cy * load;
            var fz = VerticalLoadReductionFactor * cz * load;
            // Once the lift takes the whole weight the soil gives no passive resistance.
            var fr = SectionWeight - fz > 0 ? PassiveResistance(fz) : 0;

            var vertical = _gammaSc * fz;
            var lateral = (_gammaSc * (fy + FrictionCoefficient * fz) - fr) / FrictionCoefficient;
            return new WsResultsAbStab(k, m, Math.Max(vertical, lateral) / Gravity, cy, cz, fr, InitialPenetration, fz);
        }
    }

    /// <summary>
    /// Clay: μ = 0.2, an impermeable seabed.
    /// </summary>
    public class WsRequiredClayAbStab : WsRequiredAbStab
    {
        private readonly double _su;
        private readonly double _unitWeight;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsRequiredClayAbStab(ICrossSection crossSection, SoilConstants soilConstants, double gammaSc)
            : base(crossSection, gammaSc)
        {
            _su = soilConstants.Su;
            _unitWeight = soilConstants.DryUnitWeight;
        }

        public override double DragReductionFactor =>
            ClayLib.TotalLateralLoadReduction(_su, Diameter, _unitWeight, SectionWeight, 0, 0, 0, 0);

        public override double VerticalLoadReductionFactor =>
            ClayLib.TotalVerticalLoadReduction(1, _su, Diameter, _unitWeight, SectionWeight, 0, 0, 0, 0);

        public override double InitialPenetration =>
            ClayLib.InitialPenetrationRatioClay(_su, Diameter, _unitWeight, SectionWeight, 0) * Diameter;

        protected override double FrictionCoefficient => 0.2;

        protected override double PassiveResistance(double liftForce) =>
            ClayLib.BreakoutResistance(_su, Diameter, _unitWeight, SectionWeight, 0, SectionWeight, liftForce);
    }

    /// <summary>
    /// Sand: μ = 0.6, a permeable seabed that takes 30 % off the lift (r_perm,z = 0.7).
    /// </summary>
    public class WsRequiredSandAbStab : WsRequiredAbStab
    {
        private readonly double _unitWeight;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsRequiredSandAbStab(ICrossSection crossSection, SoilConstants soilConstants, double gammaSc)
            : base(crossSection, gammaSc)
        {
            _unitWeight = soilConstants.DryUnitWeight;
        }

        public override double DragReductionFactor =>
            SandLib.TotalLateralLoadReduction(Diameter, _unitWeight, SectionWeight, 0, 0, 0, 0);

        public override double VerticalLoadReductionFactor =>
            SandLib.TotalVerticalLoadReduction(0.7, Diameter, _unitWeight, SectionWeight, 0, 0, 0, 0);

        public override double InitialPenetration =>
            SandLib.InitialPenetrationRatioSand(Diameter, _unitWeight, SectionWeight, 0) * Diameter;

        protected override double FrictionCoefficient => 0.6;

        protected override double PassiveResistance(double liftForce) =>
            SandLib.BreakoutResistance(Diameter, _unitWeight, SectionWeight, SectionWeight, liftForce, 0);
    }

    /// <summary>
    /// Rock or a Coulomb soil: friction alone, μ = 0.6, with no penetration and so no load
    /// reduction or passive resistance.
    /// </summary>
    public class WsRequiredFrictionAbStab : WsRequiredAbStab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsRequiredFrictionAbStab(ICrossSection crossSection, double gammaSc) : base(crossSection, gammaSc)
        {
        }

        public override double DragReductionFactor => 1;
        public override double VerticalLoadReductionFactor => 1;
        public override double InitialPenetration => 0;
        protected override double FrictionCoefficient => 0.6;
        protected override double PassiveResistance(double liftForce) => 0;
    }
}
