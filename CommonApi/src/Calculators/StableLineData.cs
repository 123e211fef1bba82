// Stand-in for the stable-line engine's data, which exists nowhere in this code: the result plot,
// its lines, profiles, soil and environment data, and the pipe and umbilical contexts, as plain
// data holding only the members the calculators and context updaters call.
using System.Collections.Generic;
using System.Linq;
using CommonApi.interfaces;
using lib.pipe;

namespace CommonApi
{
    /// <summary>
    /// The state of a stable-line run: its lines with their result elevations, the iteration
    /// settings of the main line and the control point, the slopes, key elevations and profiles.
    /// </summary>
    public class ResultPlot
    {
        public List<(HsLine Line, double Elevation)> HsLines { get; set; } = new();
        public ResultState State { get; set; } = new();
        public List<double> LineSlopes { get; set; }
        public List<double> KeyElevs { get; set; }
        public List<Profile> Profiles { get; set; } = new();

        public Profile ProfileData(int index)
        {
            return Profiles[index];
        }
    }

    public class ResultState
    {
        public LineIterationSettings MainLineIterationSettings { get; set; }
        public LineIterationSettings ControlPointIterationSettings { get; set; }
    }

    public class LineIterationSettings
    {
        public IterationVariable IterationVariable { get; set; }
        public IterationState IterationState { get; set; }
    }

    /// <summary>
    /// A seabed profile and its reference elevation.
    /// </summary>
    public class Profile
    {
        public double Ref { get; set; }
    }

    /// <summary>
    /// A stable line: the iteration parameters it was made from, the pipe length, and its key
    /// elevations by position.
    /// </summary>
    public class HsLine
    {
        public int Start { get; private set; }
        public int End { get; private set; }
        public int PipeLength { get; private set; }
        public List<double> LineSlopes { get; private set; }
        public SortedList<double, double> Dic { get; } = new();

        public SortedList<double, double> _elevations()
        {
            return new SortedList<double, double>(Dic);
        }

        /// <summary>
        /// Makes the line again from its iteration parameters; its result elevation is the
        /// position of its last key elevation.
        /// </summary>
        public static (HsLine Line, double Elevation) Restore(int start, int end, int pipeLength,
            List<double> lineSlopes = null, List<double> lineKeyElevs = null)
        {
            var line = new HsLine { Start = start, End = end, PipeLength = pipeLength, LineSlopes = lineSlopes };
            for (var i = 0; i < (lineKeyElevs?.Count ?? 0); i++) line.Dic.Add(i, lineKeyElevs[i]);
            return (line, line.Dic.Keys.LastOrDefault());
        }
    }

    /// <summary>
    /// Soil values of a lay calculation.
    /// </summary>
    public class SoilData
    {
        public double? PipeLength { get; set; }
        public double? RelativeInitialPenetration { get; set; }
        public double? RelativeCompaction { get; set; }
        public double? Cr { get; set; }
        public double? ReductionFactorBurial { get; set; }
        public double? ReductionFactorDisplacement { get; set; }
        public double? Z0 { get; set; }
        public double? Zr { get; set; }
        public double? N { get; set; }
    }

    /// <summary>
    /// Soil values of a generalized-stability calculation.
    /// </summary>
    public class GenSoilData
    {
        public double? PipeLength { get; set; }
        public double? SpecificGravity { get; set; }
    }

    /// <summary>
    /// The environmental parameters a calculation requires, by name.
    /// </summary>
    public class EnvironmentalData
    {
        public Dictionary<string, double?> RequiredParams { get; set; } = new();

        public List<string> NulledRequiredParams()
        {
            return RequiredParams.Where(p => p.Value == null).Select(p => p.Key).ToList();
        }
    }

    /// <summary>
    /// A context that lays a pipe.
    /// </summary>
    public class ContextPipe : ContextBase
    {
        public ContextPipe(IStableLinesInput input) : base(input)
        {
        }

        public PipeData PipeData { get; set; }
    }

    /// <summary>
    /// A context that lays an umbilical.
    /// </summary>
    public class ContextUmbilical : ContextBase
    {
        public ContextUmbilical(IStableLinesInput input) : base(input)
        {
        }
    }
}
