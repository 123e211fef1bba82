using System;
using Microsoft.Office.Interop.Excel;
using PiXl.ControlIO;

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
        }
    }
}
