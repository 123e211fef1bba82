using System.Collections.Generic;
using System.Data;
using CommonApi;

namespace MigrationTool.Model.VersionSpecific
{
    /// <summary>
    /// Encapsulates an Excel input file holding StableLines cases.
    /// </summary>
    public interface ICaseReader
    {
        /// <summary>
        /// Reads a row and builds a model from that row.
        /// </summary>
        /// <param name="sht">The source sheet.</param>
        /// <param name="row">The row to read.</param>
        /// <param name="fullPathToFile">The workbook the sheet belongs to.</param>
        /// <returns>A full adjusted.</returns>
        GdsCaseViewModel ReadCase(DataTable sht, int row, string fullPathToFile);

        /// <summary>
        /// Tells whether the sheet holds cases in the layout this reader reads.
        /// </summary>
        bool IsCasesPage(DataTable sht);

        /// <summary>
        /// Validates a case read by this reader.
        /// </summary>
        FluentValidation.Results.ValidationResult ValidateCase(GdsCaseViewModel c);

        /// <summary>
        /// Gets the sheets with parametric data.
        /// </summary>
        /// <param name="stableLinesFile">The file.</param>
        /// <returns>A set of parametric runs.</returns>
        List<DataTable> GetParametricRunsSheets(DataSet stableLinesFile);
    }
}
