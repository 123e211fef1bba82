// Stand-in for the case-line model, which exists nowhere in this code: the input sections, run
// parameters and line formatting that the case-file result writers read, as plain data holding
// only the members they call.
namespace CommonApi.ResultWriters
{
    using System.Collections.Generic;
    using System.Globalization;
    using interfaces;

    /// <summary>
    /// Keys of the case-line sections the result writers hand to their mappers.
    /// </summary>
    public enum ItemKeys
    {
        EmergencyElectric,
        ReliEvac,
        FieldLayout,
        Buoyancy,
        OperationalData,
        SoilParameters,
        Umbilical,
        TausAndOffsets
    }

    /// <summary>
    /// The case-line input the result writers read.
    /// </summary>
    public class Inp
    {
        public ContInput ContInput { get; set; } = new ContInput();
        public RunParams RunParams { get; set; } = new RunParams();
        public RoundStaticUmbilical RoundStaticUmbilical { get; set; } = new RoundStaticUmbilical();
        public object EmergencyElectric { get; set; }
        public object ReliEvac { get; set; }
        public object Buoyancy { get; set; }
        public GeoTechData GeoTechData { get; set; } = new GeoTechData();
    }

    /// <summary>
    /// The line and its contents.
    /// </summary>
    public class ContInput
    {
        public List<Content> Cont { get; set; } = new List<Content>();
        public double OuterDiameter { get; set; }
        public double WallThi { get; set; }
        public double CoatThi { get; set; }
    }

    public class RunParams
    {
        public double ForceUnitFactor { get; set; } = 1;
        public string MetOceanGoverning { get; set; }
    }

    public class RoundStaticUmbilical
    {
        public double DimIt { get; set; }
        public double DimX { get; set; }
        public double DimY { get; set; }
        public double OuterDiameter { get; set; }
        public double Ei { get; set; }
        public double Ea { get; set; }
        public double Ca { get; set; }
        public double Alpha0 { get; set; }
        public double MassDry { get; set; }
        public double MassWet { get; set; }
        public ContInput ContentsAsPipe { get; set; } = new ContInput();
    }

    public class GeoTechData
    {
        public double LinerDampingPerMetre { get; set; }
    }

    /// <summary>
    /// The two groups of lines of one case-line section.
    /// </summary>
    public class ArcusData
    {
        public string[] LinesInGroup1 { get; set; }
        public string[] LinesInGroup2 { get; set; }
    }

    /// <summary>
    /// The line lying on the seabed, with its steel drag coefficient.
    /// </summary>
    public class PipeOnSeabed
    {
        public PipeOnSeabed(Inp inp)
        {
            Inp = inp;
        }

        public Inp Inp { get; }
        public double CdSteel { get; set; }
    }

    /// <summary>
    /// The field layout section of an input.
    /// </summary>
    public class FieldLayout
    {
        public FieldLayout(Inp inp)
        {
            Inp = inp;
        }

        public Inp Inp { get; }
    }

    /// <summary>
    /// Picks the soil parameters of an input: its geotechnical data.
    /// </summary>
    public class SoilSelector
    {
        public SoilSelector(Inp inp)
        {
            SelectedSoilParameters = inp.GeoTechData;
        }

        public GeoTechData SelectedSoilParameters { get; }
    }

    /// <summary>
    /// Formats values for case lines: numbers in invariant culture, scaled by a unit factor.
    /// </summary>
    public static class CaseLineFormatting
    {
        public static string MapToCaseLines(this double value, double factor = 1)
        {
            return (value * factor).ToString(CultureInfo.InvariantCulture);
        }

        public static string MapToCaseLines(this string value)
        {
            return value;
        }

        /// <summary>
        /// A content's wall thickness line.
        /// </summary>
        public static string MapToCaseLines(this Content content, double factor)
        {
            return $"ContentWallThickness       {content.WallThi.MapToCaseLines(factor)}";
        }
    }
}
