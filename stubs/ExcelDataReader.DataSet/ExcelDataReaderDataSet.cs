// Stand-in for the ExcelDataReader.DataSet package, which is not served here: the AsDataSet
// extension and its two configuration classes, as far as the MigrationTool calls them, built on
// ExcelDataReader's own reader.
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        /// <summary>
        /// When set, a sheet's first row names the table's columns instead of being a data row.
        /// </summary>
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        /// <summary>
        /// Accepted for the caller's sake; columns always hold the cell values as read (object).
        /// </summary>
        public bool UseColumnDataType { get; set; }

        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// One table per sheet, named after the sheet; sheet row i is table row i and a blank cell
        /// is DBNull.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            var dataSet = new DataSet();
            do
            {
                var useHeaderRow = configuration?.ConfigureDataTable?.Invoke(reader)?.UseHeaderRow ?? false;
                var table = new DataTable(reader.Name);
                var first = true;
                while (reader.Read())
                {
                    while (table.Columns.Count < reader.FieldCount)
                        table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                    var values = new object[reader.FieldCount];
                    for (var i = 0; i < values.Length; i++)
                        values[i] = reader.GetValue(i) ?? DBNull.Value;
                    if (first && useHeaderRow)
                    {
                        for (var i = 0; i < values.Length; i++)
                            if (values[i] is not DBNull)
                                table.Columns[i].ColumnName = values[i].ToString();
                    }
                    else
                    {
                        table.Rows.Add(values);
                    }
                    first = false;
                }
                dataSet.Tables.Add(table);
            } while (reader.NextResult());

            return dataSet;
        }
    }
}
