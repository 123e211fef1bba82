namespace lib.seabedStability
{
    using System;
    using System.Runtime.CompilerServices;
    using lib.enums;

    public static class ShieldParameter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateShieldParameter(
            double densityWater,
            double relativeGrainDensity,
            double waterParticleVelocity,
            double medianSoilGrain,
            MetOceanCondition metOceanCondition,
            double significantKCnumber,
            double diameter)
        {
            // θ = τ / ((s - 1) ρw g d50)
            return ShearStress(densityWater, waterParticleVelocity, metOceanCondition, medianSoilGrain,
                       significantKCnumber, diameter) /
                   ((relativeGrainDensity - 1) * densityWater * 9.81 * medianSoilGrain);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ShearStress(
            double densityWater,
            double waterParticleVelocity,
            MetOceanCondition metOceanCondition,
            double medianSoilGrain,
            double significantKCnumber,
            double diameter)
        {
            // τ = ½ ρw f U²
            return 0.5 * densityWater *
                   FrictionFactor(metOceanCondition, medianSoilGrain, significantKCnumber, diameter) *
                   waterParticleVelocity * waterParticleVelocity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double FrictionFactor(
            MetOceanCondition metOceanCondition,
            double medianSoilGrain,
            double significantKCnumber,
            double diameter)
        {
            // Grain roughness z0 = d50/12. Waves: fw = 1.39 (A/z0)^-0.52 with the orbital amplitude
            // A = KC D / 2π; current: f = 2 (0.4 / ln(D/z0))² at the height of the line (Soulsby,
            // Dynamics of marine sands, 1997). Waves with current take the larger.
            var z0 = medianSoilGrain / 12;
            var waves = 1.39 * Math.Pow(significantKCnumber * diameter / (2 * Math.PI) / z0, -0.52);
            var current = 2 * Math.Pow(0.4 / Math.Log(diameter / z0), 2);
            return metOceanCondition switch
            {
                MetOceanCondition.WavesOnly => waves,
                MetOceanCondition.CurrentOnly => current,
                _ => Math.Max(waves, current)
            };
        }
    }
}
