using System;
using Infragistics.Win.UltraWinGrid;

namespace PCEHR.Adaptor
{
    /// <summary>
    /// A filter condition on a date column that matches by calendar day, so a day picked in the
    /// filter drop-down finds every row of that day whatever its time.
    /// </summary>
    public class DateFilterCondition : FilterCondition
    {
        public DateFilterCondition(FilterCondition condition)
            : base(condition.Column, condition.ComparisonOperator, condition.CompareValue)
        {
        }

        public override bool MeetsCriteria(UltraGridRow row)
        {
            if (ComparisonOperator != FilterComparisonOperator.Equals || !(CompareValue is DateTime))
            {
                return base.MeetsCriteria(row);
            }
            object value = row.Cells[Column.Key].Value;
            return value is DateTime && ((DateTime)value).Date == ((DateTime)CompareValue).Date;
        }
    }
}
