using CommonApi.InputValidators;
using log4net;
using log4net.Core;
using MigrationTool.Model.VersionSpecific;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace MigrationTool.Model
{
    /// <summary>
    /// Exports the cases of one workbook and counts valid, invalid and skipped rows. The reader
    /// must be non-null, and its version decides how rows are read and validated.
    /// </summary>
    public class StableLinesCaseExporter
    {
        private ICaseReader _reader;
        private StableLinesValidator _validator;

        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public int ValidCases { get; private set; }
        public int InvalidCases { get; private set; }
        public int SkippedCases { get; private set; }

        /// <summary>
        /// Create a StableLinesCaseExporter. When ExportAllCasesInFile is called, it will read cases from
        /// an Excel file and export them all as JSON
        /// </summary>
        /// <param name="reader">An ICaseReader implementation that knows how to read cases from the Excel
        /// file and transform them into a version specific case EF or a strongly typed v1.8 case.
        /// </param>
        public StableLinesCaseExporter(ICaseReader reader)
        {
            this._reader = reader;
        }

        public void ExportAllCasesInFile(List<DataTable> casesSheets, string fullPathToFile)
        {
            // Saved so that the repository-wide threshold, which ExportAllCasesInSheet raises to
            // Warn, is restored even if reading a case throws.
            Level logLevelPriorToFileLogic = Logger.Logger.Repository.Threshold;
            try
            {
                foreach (DataTable sht in casesSheets)
                {
                    Logger.Info($"\tProcessing sheet: {sht.TableName}");

                    List<int> runRows = ExcelLib.FindAllPopulatedRows(sht);
                    ExportAllCasesInSheet(sht, runRows, fullPathToFile);
                }
            }
            finally
            {
                // We need to make sure that MUST happen because the entire file has been imported to check its version and now
                // that all the cases have been exported, we want to revert the logging level to what it was previously.
                Logger.Logger.Repository.Threshold = logLevelPriorToFileLogic;
            }
            // Logged after the threshold is restored, so it is shown at Info level.
            Logger.Info($"\tCompleted processing file: {Path.GetFileName(fullPathToFile)}");
        }

        private void ExportAllCasesInSheet(DataTable sht, List<int> runRows, string fullPathToFile)
        {
            if (!_reader.IsCasesPage(sht))
            {
                Logger.Warn($"Ignoring sheet {sht.TableName} because it is not a valid Stable Lines cases sheet.");
                // Every populated row of a rejected sheet counts as skipped, not as invalid.
                SkippedCases += runRows.Count;
                return;
            }

            // elsewhere we set the logging level to "Info" so that the events are logged.  However, here we want to
            // IGNORE any of the events logged by doing the import/validation checks. Therefore, set the logger level to Warn
            // so that we can still see any actual issues in reading the case or logging a case as invalid.
            Logger.Logger.Repository.Threshold = Level.Warn;

            // Rows are handled in the order FindAllPopulatedRows returned them, top to bottom.
            foreach (int run in runRows)
            {
                MigrationTool.Model.VersionSpecific.GdsCaseViewModel c = _reader.ReadCase(sht, run, fullPathToFile);

                // The JSON is written before validation, so invalid cases are exported as well.
                SupportFunctions.SerializeAndPrintCase(c, fullPathToFile);

                var validationResult = _reader.ValidateCase(c);
                if (validationResult.IsValid)
                {
                    ValidCases++;
                }
                else
                {
                    // Logged as Warn, which the threshold set above lets through, under the case's asset id.
                    LogListOfValidationErrorsAsWarn(c.AssetId, validationResult);
                    InvalidCases++;
                }

            }
        }

        private static void LogListOfValidationErrorsAsWarn(string assetId, FluentValidation.Results.ValidationResult infos)
        {
            Logger.Warn($"{SupportFunctions.CaseLogIndent}Case {assetId}: {infos.Errors.Count} validation error(s) were encountered:");
            infos.Errors.Select(x => $"{SupportFunctions.ValidationResultLogIndent}{x.PropertyName}: {x.ErrorMessage}").ToList().ForEach(Logger.Warn);
        }
    }
}
