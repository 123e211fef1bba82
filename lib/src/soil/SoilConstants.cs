using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace lib.soil
{
    /// <summary>
    /// The constants of one soil: undrained shear strength Su in Pa (zero for a cohesionless soil)
    /// and dry unit weight in N/m³.
    /// </summary>
    public class SoilConstants
    {
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double Su { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double DryUnitWeight { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SoilConstants(string name, double su, double dryUnitWeight)
        {
            Name = name;
            Su = su;
            DryUnitWeight = dryUnitWeight;
        }
    }

    /// <summary>
    /// Catalogue of named soils with textbook values (soft clay: Su 12.5 to 25 kPa; loose sand:
    /// dry unit weight 14 to 16 kN/m³).
    /// </summary>
    public static class Soils
    {
        public static readonly List<SoilConstants> SatClayItemsA = new()
        {
            new SoilConstants(name: "Soft", su: 18750, dryUnitWeight: 14000)
        };

        public static readonly List<SoilConstants> SandItems = new()
        {
            new SoilConstants(name: "loose sand", su: 0, dryUnitWeight: 15000)
        };
    }
}
