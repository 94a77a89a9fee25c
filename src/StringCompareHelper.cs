/*
 * Orders grid cells by the ServiceDate values of their rows, ignoring the cells' own values.
 */
namespace PCEHR.Adaptor
{
    using System;

    internal class StringCompareHelper : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell cell = (Infragistics.Win.UltraWinGrid.UltraGridCell)x;
            Infragistics.Win.UltraWinGrid.UltraGridCell cell2 = (Infragistics.Win.UltraWinGrid.UltraGridCell)y;
            // Throws if either ServiceDate is null or not a DateTime; an earlier x date gives a
            // negative result.
            return DateTime.Compare((DateTime)cell.Row.Cells["ServiceDate"].Value, (DateTime)cell2.Row.Cells["ServiceDate"].Value);
        }
    }
}
