/*
 * Drives frmSearchDocument as a modal window against a file record store built for each test in a
 * new folder. The store holds one individual granting access to an HPI-O, and seven documents with
 * type code, type name, status and creation time. PCEHRURI points at that folder until Dispose.
 * Search opens the form and lets Dialogs tick filters and click search after the first search
 * ends. It runs the check once the next search ends, judged by the search button being enabled
 * again. Listed reads the grid's filtered-in rows as sorted document IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using PCEHR.Adaptor.Tests.Support;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    /// <summary>
    /// The document list of frmSearchDocument over a record store of its own: the search filters the
    /// user ticks, and the day filter of the list's date column.
    /// </summary>
    public class SearchDocumentTests : IDisposable
    {
        /// <summary>
        /// Returned by TestEnvironment.Setting for PCEHRURI; Dispose disposes it at the end of each
        /// test.
        /// </summary>
        private readonly IDisposable _store;

        public SearchDocumentTests()
        {
            TestEnvironment.Setup();
            var folder = TestEnvironment.NewFolder();
            var ihi = TestEnvironment.Patient.HI.IHINumber;
            Directory.CreateDirectory(Path.Combine(folder, "individuals"));
            new XElement("individual", new XAttribute("ihi", ihi), new XAttribute("accessCode", ""),
                new XElement("access", new XAttribute("hpio", "8003621234567892"), new XAttribute("type", "General")))
                .Save(Path.Combine(folder, "individuals", ihi + ".xml"));
            Directory.CreateDirectory(Path.Combine(folder, "documents"));
            // Ten days before now, as yyyyMMdd plus 100000 for the time. Every other creation time
            // is fixed in May 2024, and the three-month row expects only this document.
            var recent = DateTime.UtcNow.AddDays(-10).ToString("yyyyMMdd") + "100000";
            // Columns are id, type code, type name, status and creation time. The three documents
            // with no type code are non-clinical, and es-removed is the only one not Approved.
            foreach (var d in new[]
            {
                new[] { "es", "34133-9", "Event Summary", "Approved", "20240501100000" },
                new[] { "es-removed", "34133-9", "Event Summary", "Withdrawn", "20240501120000" },
                new[] { "shs", "60591-5", "Shared Health Summary", "Approved", "20240501140000" },
                new[] { "mbs", "", "Medicare DVA Benefits Report", "Approved", "20240503100000" },
                new[] { "rx", "", "PCEHR Prescription Record", "Approved", "20240504100000" },
                new[] { "notes", "", "Consumer Entered Notes", "Approved", "20240505100000" },
                new[] { "letter", "51852-2", "Specialist Letter", "Approved", recent }
            })
            {
                new XElement("document", new XAttribute("id", d[0]), new XAttribute("ihi", ihi), new XAttribute("typeCode", d[1]), new XAttribute("typeName", d[2]),
                    new XAttribute("status", d[3]), new XAttribute("creationTime", d[4]), new XAttribute("organisation", "Harbourside Medical Centre"))
                    .Save(Path.Combine(folder, "documents", d[0] + ".xml"));
            }
            // The trailing slash makes the folder a URI base that service names can be appended
            // to.
            _store = TestEnvironment.Setting("PCEHRURI", new Uri(folder + "/").AbsoluteUri);
        }

        public void Dispose()
        {
            _store.Dispose();
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name is missing or repeated.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the form as the program does; once its first search is done, filters (when given) are
        /// set and the user searches again; when that is done too, check runs on the form and it closes.
        /// </summary>
        private static void Search(Action<frmSearchDocument> filters, Action<frmSearchDocument> check)
        {
            // Without filters, step starts at 1, so the first finished search goes straight to
            // check. Otherwise that search applies the filters and searches again.
            var step = filters == null ? 1 : 0;
            using (var form = new frmSearchDocument { Patient = TestEnvironment.Patient, Staff = TestEnvironment.Staff })
            using (var d = Dialogs.Answer(DialogResult.OK, f =>
            {
                // A disabled button means a search is still running. Returning false leaves the
                // form open, and the next 100 ms tick tries again.
                if (!Find<Button>(f, "btnSerach").Enabled)
                {
                    return false;
                }
                if (step++ == 0)
                {
                    filters(form);
                    Find<Button>(f, "btnSerach").PerformClick();
                    return false;
                }
                check(form);
                // Cancel closes the modal form, and true tells Dialogs it is answered.
                f.DialogResult = DialogResult.Cancel;
                return true;
            }))
            {
                form.ShowDialog();
                // No message box may appear while searching.
                Assert.Empty(d.Messages);
            }
        }

        private static IEnumerable<string> Listed(frmSearchDocument form)
        {
            // GetFilteredInNonGroupByRows leaves out the rows hidden by the grid's column filters.
            return Find<UltraGrid>(form, "grdDocumentlist").Rows.GetFilteredInNonGroupByRows().Select(r => ((DocumentInfo)r.ListObject).DocumentID).OrderBy(id => id);
        }

        /// <summary>
        /// Unticked, all seven appear. Approved only drops es-removed, and clinical only drops mbs
        /// and notes but keeps rx. The two exclusions drop rx and mbs, three months keeps only
        /// letter, and the Event Summary type narrows to es.
        /// </summary>
        [Theory]
        [InlineData("chkExcludeDeprecatedStatus chkOnlyClinicalDocuments chkExcludePrescriptionAndDespense chkExcludeMedicareDocuments", null, "es letter shs")]
        [InlineData("", null, "es es-removed letter mbs notes rx shs")]
        [InlineData("chkOnlyApprovedStatus", null, "es letter mbs notes rx shs")]
        [InlineData("chkOnlyClinicalDocuments", null, "es es-removed letter rx shs")]
        [InlineData("chkExcludePrescriptionAndDespense chkExcludeMedicareDocuments", null, "es es-removed letter notes shs")]
        [InlineData("chkInclude3MonthsDocuments", null, "letter")]
        [InlineData("chkExcludeDeprecatedStatus chkOnlyClinicalDocuments", "Event Summary", "es")]
        public void SearchListsTheDocumentsTheFiltersLetThrough(string ticked, string documentType, string expected)
        {
            IEnumerable<string> listed = null;
            Search(form =>
            {
                // All six boxes are set on every run, so the form's defaults never affect the
                // result.
                foreach (var name in new[] { "chkOnlyApprovedStatus", "chkExcludeDeprecatedStatus", "chkOnlyClinicalDocuments", "chkExcludePrescriptionAndDespense", "chkExcludeMedicareDocuments", "chkInclude3MonthsDocuments" })
                {
                    Find<CheckBox>(form, name).Checked = ticked.Split(' ').Contains(name);
                }
                if (documentType != null)
                {
                    // The combo index is the position in DocumentTypes of the entry whose Value is
                    // the type name.
                    Find<UltraComboEditor>(form, "cmbDocumentTypes").SelectedIndex = frmSearchDocument.DocumentTypes.FindIndex(t => t.Value == documentType);
                }
            }, form => listed = Listed(form).ToList());
            Assert.Equal(expected.Split(' '), listed);
        }
    
        /// <summary>
        /// The CreateDate filter lists "(All)" then days as dd/MM/yyyy, three entries here. Picking
        /// 01/05/2024 leaves es and shs. es-removed, made that day, is absent, so the form's first
        /// search already leaves it out.
        /// </summary>
        [Fact]
        public void DateFilterOffersEachDayOnceAndKeepsTheRowsOfTheChosenDay()
        {
            string[] days = null;
            IEnumerable<string> listed = null;
            Search(null, form =>
            {
                // The grid's filter boxes are ComboBoxes inside its child panels, each tagged with
                // its UltraGridColumn; this picks the CreateDate one.
                var box = Find<UltraGrid>(form, "grdDocumentlist").Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<ComboBox>())
                    .Single(b => ((UltraGridColumn)b.Tag).Key == "CreateDate");
                // The user opens the filter drop-down and picks a day.
                Raise(box, "OnDropDown");
                days = box.Items.Cast<ValueListItem>().Select(i => i.DisplayText).ToArray();
                box.SelectedIndex = 1;
                Raise(box, "OnSelectionChangeCommitted");
                listed = Listed(form).ToList();
            });
            Assert.Equal(3, days.Length);
            Assert.Equal(new[] { "(All)", "01/05/2024" }, days.Take(2));
            Assert.Equal(new[] { "es", "shs" }, listed);
        }

        /// <summary>
        /// Calls a protected On method of ComboBox through reflection with EventArgs.Empty, raising
        /// the event and its handlers.
        /// </summary>
        private static void Raise(ComboBox box, string method)
        {
            typeof(ComboBox).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }
    }
}
