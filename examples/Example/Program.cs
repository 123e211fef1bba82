using System;
using System.Collections.Generic;
using CommonApi;
using CommonApi.InputValidators;
using lib.enums;
using lib.generalizedStability.basic;
using lib.generalizedStability.IterationCrossSection;
using lib.metOcean;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.pipe;
using lib.Results;
using lib.soil;
using Microsoft.Office.Interop.Excel;
using PiXl.ControlIO;
using StableLinesLegacyIo.CaseFileReaders;

namespace Example
{
    /// <summary>One short call per library job.</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // PiXl on the stand-in workbook: find a drop-down, choose an entry, read it back.
            var workbook = new MemoryWorkbook();
            workbook.Sheets.Add(new MemoryWorksheet { Controls = { new MemoryDropDown("SoilType", " Clay ", " Sand ") } });
            DropDown soil = ComboBox.FindDropDown(workbook, "SoilType");
            ComboBox.SetDropDown(soil, "Sand");
            Console.WriteLine($"PiXl: drop-down {soil.Name} shows '{ComboBox.ReadDropDown(soil)}'");

            // lib: required submerged weight of a made-up pipe on sand for one design condition.
            var pipe = new PipeData(0.5, 0.02, 7850, 1100, 0.7, 12.2, new List<double> { 0.005 },
                new List<double> { 950 }, 0.05, 3040, 0, 0, 1025, 1025, InitialCondition.Waterfilled);
            var dc = new DesignConditionSet(
                new CurrentData(new List<CurrentDataSingleDir> { new CurrentDataSingleDir(0, 0.5, 3, 1e-5, 0) }),
                new WaveData(new List<WaveDataSingleDir> { new WaveDataSingleDir(3, 10, 0, 90, 50, 4, 3.3, 3) }),
                Rpv.Rpv10, Rpv.Rpv100);
            var required = MaxWsMultiDirGenStab.ComplementaryDesignConditions(dc, dc, pipe, Soils.SandItems[0],
                SoilType.Sand, 0.5, true).CriticalCombination.CriticalDirection.WsRequiredCrit.SubmergedWeightRequired;
            Console.WriteLine($"lib: required submerged weight {required:F2} kg/m");

            // lib: the concrete thickness at which a made-up empty pipe in sea water meets its required weight.
            var emptyPipe = new PipeData(0.6, 0.02, 7850, 1100, 0, 0, new List<double>(), new List<double>(),
                0.05, 3040, 0, 0, 0, 1025, InitialCondition.Waterfilled);
            var concrete = SolveCrossSectionGenStab.SingleDesignCondition(dc, Soils.SandItems[0], SoilType.Sand, 1025, 0.5,
                true, new IterationSettingsPipeConcreteWt(emptyPipe)).CriticalDirection;
            Console.WriteLine($"lib: concrete thickness {concrete.ConvergedStep?.Param:F3} m (converged: {concrete.Converged})");

            // lib: the steel wall thickness at which the same pipe is absolutely stable on sand.
            var steel = lib.absoluteStability.IterationCrossSection.SolveCrossSectionAbStab.SingleDesignCondition(dc,
                Soils.SandItems[0], SoilType.Sand, 1.1, true, new IterationSettingsPipeSteelWt(emptyPipe)).CriticalDirection;
            Console.WriteLine($"lib: absolutely stable steel wall {steel.ConvergedStep?.Param:F4} m (converged: {steel.Converged})");

            // lib: the first rows of an L vs Kc table (k, then L at 0.9 m, m and 1.1 m).
            var lvsKc = lib.plots.LvsKcGenStab.TableOfLvsKc(pipe, dc.Wd.GetSingleDirWd(0), Soils.SandItems[0], SoilType.Sand,
                0.5, 1, 1.2);
            for (var row = 0; row < 3; row++)
                Console.WriteLine($"lib: L vs Kc {lvsKc[row, 0]:F1} {lvsKc[row, 1]:F2} {lvsKc[row, 2]:F2} {lvsKc[row, 3]:F2}");

            // CommonApi: validate a made-up case whose reference height is below its diameter.
            var input = new InputData { Diameter = 0.5, ReferenceHeight = 0.3, HsReference = HsReference.Centerline, HsTrench = HsReference.Centerline, TrenchDepth = 0 };
            foreach (var error in new StableLinesValidator().Validate(input).Errors)
                Console.WriteLine($"CommonApi: {error.PropertyName}: {error.ErrorMessage}");

            // StableLinesLegacyIo: read the legacy case file given on the command line and print its fields.
            if (args.Length > 0)
            {
                var caseFile = new CaseFile(new ViewModelBase());
                new CaseFileReaderFactory(args[0]).Build().Read(caseFile);
                foreach (var property in typeof(CaseFile).GetProperties())
                    if (property.Name != nameof(CaseFile.Case))
                        Console.WriteLine($"LegacyIo: {property.Name} = {property.GetValue(caseFile)}");
            }
        }
    }
}
