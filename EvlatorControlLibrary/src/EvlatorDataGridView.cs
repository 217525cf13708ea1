using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlatorControlLibrary
{
    /// <summary>
    /// Grid with explorer-style type-ahead: letters and digits jump to the first matching row of
    /// the sorted column.
    /// </summary>
    public class EvlatorDataGridView : DataGridView
    {
        // Fields
        protected string fSearchString;
        /// <summary>
        /// Starts as DateTime.MinValue, so the first key typed always starts a fresh search.
        /// </summary>
        protected DateTime fLastCharacterTime;

        // This method scrolls the data grid to the first column or measurement that starts with
        // the numeric or alphabetic character typed.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // a key with Ctrl or Alt is a shortcut, not a search
            Keys keyCode = (keyData & (Keys.Control | Keys.Alt)) == 0 ? keyData & Keys.KeyCode : Keys.None;

            // Keys.None, used for Ctrl or Alt combinations, falls through to the base handling.
            switch (keyCode)
            {
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:

                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:

                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:

                    // Returning true marks the key as handled, so the grid does not process it
                    // further.
                    return ScrollToRow(keyCode);
            }

            return base.ProcessDialogKey(keyData);
        }

        // Performs the same behavior ProcessDialogKey but this function works correctly when the 
        // data grid is being edited.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Ctrl and Alt combinations map to Keys.None and stay with the base handler.
            switch (e.Control || e.Alt ? Keys.None : e.KeyCode)
            {
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:

                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.I:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.M:
                case Keys.N:
                case Keys.O:
                case Keys.P:
                case Keys.Q:
                case Keys.R:
                case Keys.S:
                case Keys.T:
                case Keys.U:
                case Keys.V:
                case Keys.W:
                case Keys.X:
                case Keys.Y:
                case Keys.Z:

                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:

                    return ScrollToRow(e.KeyCode);
            }

            return base.ProcessDataGridViewKey(e);
        }

        // This method determines the first row that begins with the letter or number given.  This function works
        // much like the keyboard searching capabilities within windows explorer. 
        private bool ScrollToRow(Keys keyCode)
        {
            bool validKey = true;
            string searchString = "";

            // The digit row and the numeric keypad map to the same characters. Letters are always
            // uppercase.
            switch (keyCode)
            {
                case Keys.A:
                    searchString = "A";
                    break;

                case Keys.B:
                    searchString = "B";
                    break;

                case Keys.C:
                    searchString = "C";
                    break;

                case Keys.D:
                    searchString = "D";
                    break;

                case Keys.E:
                    searchString = "E";
                    break;

                case Keys.F:
                    searchString = "F";
                    break;

                case Keys.G:
                    searchString = "G";
                    break;

                case Keys.H:
                    searchString = "H";
                    break;

                case Keys.I:
                    searchString = "I";
                    break;

                case Keys.J:
                    searchString = "J";
                    break;

                case Keys.K:
                    searchString = "K";
                    break;

                case Keys.L:
                    searchString = "L";
                    break;

                case Keys.M:
                    searchString = "M";
                    break;

                case Keys.N:
                    searchString = "N";
                    break;

                case Keys.O:
                    searchString = "O";
                    break;

                case Keys.P:
                    searchString = "P";
                    break;

                case Keys.Q:
                    searchString = "Q";
                    break;

                case Keys.R:
                    searchString = "R";
                    break;

                case Keys.S:
                    searchString = "S";
                    break;

                case Keys.T:
                    searchString = "T";
                    break;

                case Keys.U:
                    searchString = "U";
                    break;

                case Keys.V:
                    searchString = "V";
                    break;

                case Keys.W:
                    searchString = "W";
                    break;

                case Keys.X:
                    searchString = "X";
                    break;

                case Keys.Y:
                    searchString = "Y";
                    break;

                case Keys.Z:
                    searchString = "Z";
                    break;

                case Keys.D0:
                    searchString = "0";
                    break;

                case Keys.D1:
                    searchString = "1";
                    break;

                case Keys.D2:
                    searchString = "2";
                    break;

                case Keys.D3:
                    searchString = "3";
                    break;

                case Keys.D4:
                    searchString = "4";
                    break;

                case Keys.D5:
                    searchString = "5";
                    break;

                case Keys.D6:
                    searchString = "6";
                    break;

                case Keys.D7:
                    searchString = "7";
                    break;

                case Keys.D8:
                    searchString = "8";
                    break;

                case Keys.D9:
                    searchString = "9";
                    break;

                case Keys.NumPad0:
                    searchString = "0";
                    break;

                case Keys.NumPad1:
                    searchString = "1";
                    break;

                case Keys.NumPad2:
                    searchString = "2";
                    break;

                case Keys.NumPad3:
                    searchString = "3";
                    break;

                case Keys.NumPad4:
                    searchString = "4";
                    break;

                case Keys.NumPad5:
                    searchString = "5";
                    break;

                case Keys.NumPad6:
                    searchString = "6";
                    break;

                case Keys.NumPad7:
                    searchString = "7";
                    break;

                case Keys.NumPad8:
                    searchString = "8";
                    break;

                case Keys.NumPad9:
                    searchString = "9";
                    break;

                // Unreachable from the two callers, which pass only listed keys. It returns false
                // so the key is not consumed.
                default:
                    validKey = false;
                    break;

            }

            if (validKey)
            {
                // Get the difference between the last time a character was typed and the time the current character was typed
                TimeSpan timeInterval = DateTime.Now - fLastCharacterTime;

                // If the time since the last character was typed has elapsed 2 seconds or greater, 
                // reinitialize the search string to be ignorant of previously typed characters
                if (timeInterval.TotalSeconds > 2)
                {
                    // A pause of more than 2 seconds starts a new search. "A" then "O" within 2 s
                    // searches "AO"; after 3 s it searches "O".
                    fSearchString = "";
                }

                // Append the last character typed to the search string
                searchString = fSearchString + searchString;
                // The accumulated string is kept even when no row matches, so later keys extend
                // it.
                fSearchString = searchString;

                fLastCharacterTime = DateTime.Now;

                int searchLength = searchString.Length;

                // Without a sorted column nothing scrolls, but the key is still reported as
                // handled.
                if (SortedColumn != null)
                {
                    int searchColumnIndex = SortedColumn.Index;

                    // This for loop determines the the first row whose value at the index column index
                    // begins with the search string.  This function will work for both ascending and 
                    // descending ordering of data
                    bool match = false;
                    // This is a linear scan from the top row, so each key costs one pass over the
                    // rows.
                    for (int k = 0; k < this.RowCount; k++)
                    {
                        // Rows whose cell is null are skipped entirely.
                        if (Rows[k].Cells[searchColumnIndex].Value != null)
                        {
                            // Convert the current cell value to a string value. 
                            string targetValue = Rows[k].Cells[searchColumnIndex].Value.ToString();

                            // We only need to search the values that are the same length or longer than the searchString
                            // We don't need to search values that are shorter as no value will match the characters
                            // in the search string
                            if (targetValue.Length >= searchLength)
                            {
                                // The cell prefix is uppercased to match the uppercase search
                                // string, so letter case in cells is ignored. With search "AO",
                                // the cell "Aortic Root" gives "AO" and compares equal.
                                string actualValue = targetValue.ToUpper();

                                // Remove the target value to be the same length as the search string
                                if (targetValue.Length > searchLength)
                                    actualValue = targetValue.Remove(searchLength).ToUpper();

                                // Perform string compare of the search string to the ordered row values
                                int compareResult = String.Compare(actualValue, searchString);

                                // Ascending order stops at the first prefix at or after the search
                                // string; otherwise it stops at the first prefix at or before it.
                                if (SortOrder == SortOrder.Ascending)
                                {
                                    // This code is used to scroll to the first value whose value is greater 
                                    // than or equalt to the search string in ascending order
                                    if (compareResult >= 0)
                                        match = true;

                                } else {

                                    // This code is used to scroll to the first value whose value is greater 
                                    // than or equalt to the search string in descending order
                                    if (compareResult <= 0)
                                        match = true;

                                }

                                // With no earlier match, the last row is selected, but only if its
                                // cell is non-null and at least as long as the search string.
                                // Otherwise nothing is selected.
                                if (match || k == this.RowCount - 1)
                                {
                                    // Clear the selection of rows
                                    ClearSelection();

                                    // Select the desired row
                                    Rows[k].Selected = true;

                                    // Set the displayed index to the current result
                                    FirstDisplayedScrollingRowIndex = k;

                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // True consumes the key even when no row was selected.
            return validKey;
        }

    }
}
