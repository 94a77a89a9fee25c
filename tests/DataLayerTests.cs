/*
 * Checks that the file-backed ClinicalModel evaluates SqlFunctions.DateDiff("Day", ...) by
 * counting midnight crossings, as SQL Server does, rather than elapsed time. It also checks that
 * every History row read from the XML gets its own HISTORYGUID.
 */
using System;
using System.Data.Objects.SqlClient;
using System.IO;
using System.Linq;
using ClinNet.DAL;
using Talmevik.Core.Dal;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void DateDiffCountsDayBoundariesLikeSql()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, @"<ClinicData>
  <History CONDITION=""late"" CreatedDate=""2024-01-01T23:59"" />
  <History CONDITION=""early"" CreatedDate=""2024-01-02T00:00:30"" />
  <History CONDITION=""undated"" />
</ClinicData>");
            // Points the data store at the temporary XML, so this query reads the three rows
            // above.
            ClinicDataStore.FilePath = file;
            // Now is 00:01 on 2 January. "late" (23:59 on 1 January) is only two minutes earlier
            // but crosses one midnight, so its difference is 1. "early" (00:00:30) gives 0. The
            // undated row matches neither.
            var now = new DateTime(2024, 1, 2, 0, 1, 0);
            using (var db = new ClinicalModel())
            {
                var today = db.HistorySet.Where(h => SqlFunctions.DateDiff("Day", h.CreatedDate, now) == 0).Select(h => h.CONDITION).ToList();
                var yesterday = db.HistorySet.Where(h => SqlFunctions.DateDiff("Day", h.CreatedDate, now) == 1).Select(h => h.CONDITION).ToList();
                Assert.Equal(new[] { "early" }, today);
                Assert.Equal(new[] { "late" }, yesterday);
                // The XML gives no HISTORYGUID, yet all three rows, the undated one included, must
                // have distinct values.
                Assert.Equal(3, db.HistorySet.Select(h => h.HISTORYGUID).Distinct().Count());
            }
            File.Delete(file);
        }
    }
}
