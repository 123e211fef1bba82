using System;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.Results;
using lib.soil;

namespace lib.absoluteStability.IterationCrossSection
{
    public static class SolverMethods
    {
        public static IterationChain[] GenericCrossSection(CurrentData cd, WaveData wd, IIterationSettings iterationFunction,
            SoilConstants soilConstants, enums.SoilType soil, double gammaSc, bool blCorrection)
            => throw new NotImplementedException();
    }
}
