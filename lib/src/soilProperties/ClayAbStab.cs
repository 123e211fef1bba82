using System.Runtime.CompilerServices;
using lib.soil;

namespace lib.soilProperties
{
    /// <summary>
    /// Clay constants of the absolute-stability soil model: the friction factor and the resistance
    /// coefficients. Su and the dry unit weight are not given here and are NaN.
    /// </summary>
    public class ClayAbStab : SoilConstants
    {
        /// <summary>
        /// The friction factor the model uses now; a new instance starts with the one given.
        /// </summary>
        public double? FrictionFactorInUse { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? FrictionFactor { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? Rh { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? Cf { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? Csf { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? Nc0 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? Nc1 { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClayAbStab(double? frictionFactor, double rh, double cf, double csf, double nc0, double nc1)
            : base(nameof(ClayAbStab), double.NaN, double.NaN)
        {
            FrictionFactorInUse = frictionFactor;
            FrictionFactor = frictionFactor;
            Rh = rh;
            Cf = cf;
            Csf = csf;
            Nc0 = nc0;
            Nc1 = nc1;
        }
    }
}
