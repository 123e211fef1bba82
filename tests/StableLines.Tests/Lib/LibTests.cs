using System;
using System.Collections.Generic;
using System.Linq;
using lib;
using lib.database.minimumWeight;
using lib.enums;
using lib.exceptions;
using lib.generalizedStability.basic;
using lib.generalizedStability.basic.WsLib;
using lib.interpolators;
using lib.metOcean;
using lib.metOcean.wave;
using lib.Numerics.Solvers;
using lib.pipe;
using Xunit;
using static StableLines.Tests.Lib.LibFixtures;

namespace StableLines.Tests.Lib
{
    public class LibTests
    {
        [Fact]
        public void CrossSections_DiametersWeightsAndCopies()
        {
            var pipe = Pipe();
            // Steel outer 0.54, custom layer and concrete on both sides.
            Assert.Equal(0.54 + 2 * 0.005 + 2 * 0.05, pipe.OuterDiameter, 12);
            var thicker = pipe.DeepCopyWithNewSteelWt(7850 * Math.PI / 4 * (0.58 * 0.58 - 0.25));
            Assert.Equal(0.04, thicker.SteelWallThickness, 9);
            Assert.Equal(pipe.OuterDiameter + 0.04, thicker.OuterDiameter, 9);

            // Steel 157.83 + concrete 186.23 - displaced sea water 155.85 kg/m, the empty bore adding nothing.
            var empty = new PipeData(0.3, 0.02, 7850, 1100, 0, 0, new List<double>(), new List<double>(), 0.05, 3040,
                0.02, 1300, 0, 1025, InitialCondition.Waterfilled);
            Assert.Equal(188.213, empty.SubmergedWeightClean, 3);
            // 20 mm of marine growth adds (1300 - 1025)·π/4·(0.48² - 0.44²).
            Assert.Equal(188.213 + 275 * Math.PI / 4 * 0.0368, empty.SubmergedWeight, 3);
            // Over 0.7 m of every 12.2 m joint the coating (1100) takes the concrete's (3040) place.
            var jointed = new PipeData(0.3, 0.02, 7850, 1100, 0.7, 12.2, new List<double>(), new List<double>(), 0.05, 3040,
                0, 0, 0, 1025, InitialCondition.Waterfilled);
            Assert.Equal(188.213 - 0.7 / 12.2 * 1940 * Math.PI / 4 * 0.078, jointed.SubmergedWeight, 3);

            var umbilical = new UmbilicalData(0.15, 2000, 0.01, 1400, 1025);
            Assert.Equal(0.17, umbilical.OuterDiameter, 12);
            // The added ring of umbilical material carries the requested weight.
            var heavier = umbilical.DeepCopyWithNewSubmergedWeight(10);
            Assert.Equal(umbilical.SubmergedWeightClean + 10, heavier.SubmergedWeightClean, 9);
            // The specific weight is the weight over the displaced volume, marine growth at its own density.
            Assert.Equal((0.01 * 2000 + 0.0044 * 1300) / 0.0144, new UmbilicalData(0.1, 2000, 0.01, 1300, 1025).SpecificWeight, 9);
            Assert.Equal(empty.SubmergedWeight / (Math.PI / 4 * 0.48 * 0.48) + 1025, empty.SpecificWeight, 9);
        }

        [Fact]
        public void MetOcean_SingleDirectionKinematics()
        {
            var wave = Wave(4);
            Assert.Equal(Constants.Rho / (Constants.Rho - 1) * Math.Sqrt(9.81) * 16 / (10 * Math.Sqrt(50)), wave.Uw(), 12);
            Assert.Equal(2 * Math.PI * wave.Tu(), wave.Tau(), 12);
            Assert.True(double.IsFinite(wave.Tmax()) && wave.Tmax() > wave.Tau());
            Assert.True(wave.UwMax() < wave.Uw());
            // Deep water: tanh(kh) tends to 1; shallow water: to 0.
            Assert.Equal(1, new WaveTransferFunction(500).Gomega(2 * Math.PI / 5), 4);
            Assert.True(new WaveTransferFunction(1).Gomega(2 * Math.PI / 20) < 0.2);
            var zerothMoment = new WaveSpectralMoments(3.3, 50).Moment(0, 4, 10);
            Assert.True(double.IsFinite(zerothMoment) && zerothMoment > 0);
            // Gamma enhances the spectrum at the peak; far from it only the Phillips constant's 1 - 0.287 ln γ remains.
            double Enhancement(double omega) => new Jonswap(3.3).Density(4, 10, omega) / new Jonswap(1).Density(4, 10, omega);
            Assert.Equal(3.3 * (1 - 0.287 * Math.Log(3.3)), Enhancement(2 * Math.PI / 10), 9);
            Assert.Equal(1 - 0.287 * Math.Log(3.3), Enhancement(3 * 2 * Math.PI / 10), 9);

            // Relative angles lie in 0 to 180, and the spreading factor is continuous at head-on waves.
            Assert.Equal(20, MetOceanLib.FirstQuadrantRelativeAngle(10, 30));
            Assert.Equal(20, MetOceanLib.FirstQuadrantRelativeAngle(30, 10));
            Assert.Equal(MetOceanLib.Rd(1e-9, 2), MetOceanLib.Rd(0, 2), 9);
            // Without spreading the integrand is 1, integrated over 90° in radians; below -90° there is nothing to integrate.
            Assert.Equal(1 + Math.PI / 2, WaveReduction.Rd(0, 0), 6);
            Assert.Equal(1, WaveReduction.Rd(0, -95), 12);
            Assert.True(double.IsFinite(WaveReduction.Rd(2, 30)));

            var current = Current(1);
            Assert.Equal(1, current.VelocityAtPipe(0.5, false));
            Assert.InRange(current.VelocityAtPipe(0.5, true), 0.5, 1);
        }

        [Theory]
        [InlineData(SoilType.Clay)]
        [InlineData(SoilType.Sand)]
        public void RequiredWeight_IsPositiveAndGrowsWithWaveHeight(SoilType soilType)
        {
            var pipe = Pipe();
            double Required(double hs) => MaxWsMultiDirGenStab.ComplementaryDesignConditions(
                    Dc(hs), Dc(0.8 * hs), pipe, Soil(soilType), soilType, 0.5, true)
                .CriticalCombination.CriticalDirection.WsRequiredCrit.SubmergedWeightRequired;

            var low = Required(2);
            var high = Required(4);
            Assert.True(double.IsFinite(low) && low > 0);
            Assert.True(high > low);
        }

        [Fact]
        public void MultiDirection_CriticalIsTheHeaviestDirection()
        {
            var pipe = Pipe();
            var single = new MaxWsSingleDirGenStab(
                lib.generalizedStability.basic.SubmergedWeightCalculators.WsRequiredBuilderGenStab.Build(
                    pipe.OuterDiameter, 1025, Soil(SoilType.Sand), SoilType.Sand, 0.5), pipe.OuterDiameter, true);
            // Direction 1 carries the higher waves.
            var dc = new DesignConditionSet(
                new lib.metOcean.current.CurrentData(new List<lib.metOcean.current.CurrentDataSingleDir> { Current(), Current(0.5, 90) }),
                new WaveData(new List<WaveDataSingleDir> { Wave(2), Wave(4, 90) }), Rpv.Rpv10, Rpv.Rpv100);
            var results = MaxWsMultiDirGenStab.SingleDesignCondition(dc, single);
            Assert.Equal(1, results.CriticalDirectionIndex);
            Assert.Equal(JobCases.Single, results.JobCase);
        }

        [Fact]
        public void Exceptions_CarryTheirValidationResult()
        {
            var ex = new StableLinesArgumentOutOfRangeException("Hs", -1.0, "MSG_01");
            Assert.Equal(ValidationSeverity.Error, ex.ValidationResult.Severity);
            Assert.Equal("Hs", ex.ParamName);
            Assert.Contains("MSG_01", ex.Message);
            Assert.IsAssignableFrom<IStableLinesException>(new ModelInputOutsideValidRangeException("x"));
            var metOcean = Assert.Throws<MetOceanException>(() => new DesignConditionSet(null, null, Rpv.Rpv1, Rpv.Rpv1));
            Assert.Contains("Must provide current data", metOcean.Message);
        }

        [Fact]
        public void TableInterpolation_InsideOnEdgeAndOutside()
        {
            var table = new TableInterpolatorFast(new[] { 1.0, 2.0, 3.0 }, new List<double> { 10, 20, 30 },
                new double[,] { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 9 } }, serializable: true);
            // Rows follow x: z = 3(x - 1) + (y - 10)/10 + 1 is linear, which the Hermite splines keep.
            Assert.Equal(5, table.GetValue(coordinate1: 2, coordinate2: 20), 12);
            Assert.Equal(4, table.GetValue(coordinate1: 1.5, coordinate2: 25), 9);
            Assert.Equal(9, table.GetValue(coordinate1: 3, coordinate2: 30), 12);
            // Outside, the edge value holds.
            Assert.Equal(9, table.GetValue(coordinate1: 5, coordinate2: 99), 12);
            Assert.Equal(1, table.GetValue(coordinate1: -1, coordinate2: 0), 12);
            // An unsorted axis is sorted with its values.
            var unsorted = new TableInterpolatorFast(new[] { 3.0, 1.0, 2.0 }, new[] { 10.0, 20.0, 30.0 },
                new double[,] { { 7, 8, 9 }, { 1, 2, 3 }, { 4, 5, 6 } }, serializable: true);
            Assert.Equal(2, unsorted.GetValue(coordinate1: 1, coordinate2: 20), 12);
            // A table with one row per y line reads its first x.Count columns.
            Assert.Equal(SandDatabase.SandL10.ZValues[1, 2], SandDatabase.SandL10.GetC(2.15, 0.10), 12);
            Assert.Equal(3.611, SandDatabase.SandL10.GetC(1.0, 0.05), 12);
            Assert.Equal(11.820, SandDatabase.SandL10.GetC(9.38, 0.5), 12);
            // The clay tables' second coordinate is 1.5, between 1 and 2.3.
            Assert.Equal(1.0952, ClayDatabase.Gc00556.GetKb(1.5, 1), 12);
            // A sign change in the last subinterval is found, however the steps add up.
            Assert.Equal(0.3, ZeroCrossingBracketing.FindIntervalsWithin(x => x - 0.29, 0, 0.3, 10).Single().xHigher);
            Assert.Throws<ArgumentException>(() => new TableInterpolatorFast(new[] { 1.0, 2.0 }, new[] { 1.0, 2.0, 3.0 },
                new double[4, 4], serializable: true));
        }

        [Fact]
        public void SignificantWeight_ClayAndSandBranchesAndBands()
        {
            // Clay: gc must lie in 0.0556 to 2.78.
            Assert.Throws<ModelInputOutsideValidRangeException>(() =>
                new lib.generalizedStability.basic.SubmergedWeightCalculators.WsRequiredClayGenStab(10, 1000, 20000, 1025, 0.5)
                    .SubmergedWeightRequired(0.5, 0.5, 1, 5));
            // Sand: small k switches to the low-k table, read at (m, n).
            Assert.Equal(2.9608 * SandDatabase.SandStableLowK.GetC(1.2, 0.3) + 3.441,
                WsLibGenStab.SignificantWeightParameter_05D_Sand(1.2, 0.02, 0.3), 9);
            Assert.Equal(2.9608 * SandDatabase.SandStable.GetC(1.2, 0.05) + 3.441,
                WsLibGenStab.SignificantWeightParameter_05D_Sand(1.2, 0.05, 0.3), 9);
            // The intermediate band joins the stable value at tau = 1 and l10 at tau = 10.
            Assert.Equal(4.0 / 0.5, WsLibGenStab.SignificantWeightParameter_GenStabIntermediate(4, 3, 1, 1, 0.5), 12);
            Assert.Equal(3, WsLibGenStab.SignificantWeightParameter_GenStabIntermediate(4, 3, 10, 1, 0.5), 12);
            Assert.Equal(5.5, WsLibGenStab.SignificantWeightParameter_GenStabIntermediate(4, 3, 5.5, 1, 0.5), 12);
        }
    }
}
