using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.CompilerServices;

namespace PiXl.ControlIO
{

    /// <summary>
    /// Helpers for finding drop-down controls and reading or choosing their entries.
    /// </summary>
    public static class ComboBox
    {

        /// <summary>
        /// Sheets are searched in workbook order and the first match wins, so a name repeated on
        /// two sheets gives the earlier sheet's control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Excel.DropDown FindDropDown(Excel.Workbook wb, string ddName)
        {


            // Check each sheet in the workbook for a drop down control with the given name
            foreach (Excel.Worksheet sht in wb.Worksheets)
            {

                Excel.DropDown dd = FindDropDown(sht, ddName);

                if (!object.Equals(dd, null))
                    // Return the dropdown as soon as one is found
                    return dd;

            }

            // If we didn't find anything
            return null;

        }

        /// <summary>
        /// Names are compared with ordinal, case-sensitive equality; a null ddName matches no named
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Excel.DropDown FindDropDown(Excel.Worksheet sht, string ddName)
        {

            // Get all the dropdowns on this sheet
            foreach (Excel.DropDown dd in sht.DropDowns())
            {

                // If the dropdown exists and it has the correct name, return it as soon as one is found
                if (!object.Equals(dd, null) && string.Equals(dd.Name, ddName))
                    return dd;

            }

            // If we didn't find anything
            return null;

        }

        /// <summary>
        /// Returns the shown text trimmed, or null when it is null, blank or unreadable, so callers
        /// never see an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadDropDown(Excel.DropDown dropDown)
        {

            try
            {

                string retval = dropDown.Text;              

                if (object.Equals(retval, null))
                    return null;

                retval = retval.Trim();

                return string.Equals(retval, string.Empty) ? null : retval;

            }
            catch (Exception)
            {

                // Return null if it can't be read (shouldn't ever happen)
                return null;

            }

        }

        /// <summary>
        /// Entries are compared after trimming while value is not, so "  A " is found by "A" but
        /// not by " A"; the untrimmed entry is what gets set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetDropDown(Excel.DropDown dropDown, string value)
        {

            // Any failure, including a null dropDown, is reported as false rather than thrown.
            try
            {

                // Find equal selections taking into account whether value is null
                foreach (string output in dropDown.List())
                    if (!object.Equals(output, null) && string.Equals(output.Trim(), value))
                    {
                        dropDown.Text = output;
                        return true;
                    }

                // Return false if the desired value can't be selected
                return false;

            }
            catch (Exception)
            {

                // Return false if something goes wrong (shouldn't ever happen)
                return false;

            }

        }


    }


}
