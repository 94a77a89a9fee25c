/*
 * Tests CurrentRx: how its script code moves into the veterans set and back, how the expiry date
 * follows from the duration and the script dates, what the HTML (Sumary) and RTF (RtfSumary)
 * summaries contain, and how the drug follows DrugNo and Drug. The script and drug data are built
 * in the tests, except one lookup by DrugNo.
 */
using System;
using ClinNet.Content.DAL;
using ClinNet.DAL;
using PCEHR.Adaptor.Tests.Support;
using Xunit;

namespace PCEHR.Adaptor.Tests
{
    public class CurrentRxTests
    {
        /// <summary>
        /// One script with a first date of 1 March 2024 and a drug with a fixed PBS code. Only the
        /// PBS type and the RPBS flag vary, so each case can check how the script code is derived
        /// from them.
        /// </summary>
        private static CurrentRx Amoxil(string pbsType = "PBS", string rpbs = null)
        {
            var rx = new CurrentRx(new Rx { FIRST_DATE = new DateTime(2024, 3, 1), DOSE = "1 cap", FREQUENCY = "t.i.d." });
            rx.Drug = new DrugInfo { DRUG_NO = 1001, TRADE_NAME = "Amoxil", STRENGTH = "500 mg", FORM = "capsule", PACK_SIZE = "20", PBS = "1889N", PBS_TYPE = pbsType, RPBS = rpbs };
            return rx;
        }

        /// <summary>
        /// Columns: PBS type, RPBS flag, a code set by hand (or null), the code derived at first,
        /// the code after SetScriptCode(true) and the code after SetScriptCode(false). "RPBS AUTH"
        /// starts as "$" and ends as "A", so the round trip does not always give back the first
        /// code.
        /// </summary>
        [Theory]
        [InlineData("PBS", null, null, "P", "V", "P")]
        [InlineData("RB", null, null, "R", "D", "R")]
        [InlineData("PBS", null, "A", "P", "X", "A")]
        [InlineData("$", "Y", null, "$", "V", "$")]
        [InlineData("RPBS", null, null, "$", "D", "$")]
        [InlineData("RPBS AUTH", null, null, "$", "X", "A")]
        public void ScriptCodeGoesToTheVeteransSetAndBack(string pbsType, string rpbs, string code, string first, string veterans, string back)
        {
            var rx = Amoxil(pbsType, rpbs);
            Assert.Equal(first, rx.ScriptCode);
            if (code != null)
            {
                rx.ScriptCode = code;
            }
            CurrentRx.SetScriptCode(true, rx);
            Assert.Equal(veterans, rx.ScriptCode);
            CurrentRx.SetScriptCode(false, rx);
            Assert.Equal(back, rx.ScriptCode);
        }

        [Fact]
        public void ExpiryCountsDurationFromTheLastScriptElseTheFirst()
        {
            var rx = Amoxil();
            rx.Duration = 30;
            // With no last script the expiry counts from the first date: 1 March + 30 days = 31
            // March.
            Assert.Equal(new DateTime(2024, 3, 31), rx.Elapse);
            rx.LastScript = new DateTime(2024, 4, 10);
            // A last script date takes over: 10 April + 30 days = 10 May.
            Assert.Equal(new DateTime(2024, 5, 10), rx.Elapse);
            rx.Duration = 0;
            // A duration of zero gives no expiry.
            Assert.Null(rx.Elapse);
        }

        [Fact]
        public void SummariesListTheScriptInHtmlAndRtf()
        {
            var rx = Amoxil();
            // The angle brackets must come back HTML-encoded in Sumary, as the next assertions
            // check.
            rx.Instruction = "with <food>";
            Assert.Equal("Amoxil capsule", rx.DrugName);
            Assert.Equal("20", rx.Quantity);
            Assert.Contains("<span style=\"color:#3366ff;\">Drug: </span>Amoxil capsule ", rx.Sumary);
            Assert.Contains("<span style=\"color:#3366ff;\">Instruction: </span>with &lt;food&gt; ", rx.Sumary);
            Assert.Contains(new DateTime(2024, 3, 1).ToShortDateString(), rx.Sumary);
            Assert.StartsWith(@"{\rtf1", rx.RtfSumary);
            Assert.Contains(@"\b\f0Dose: \b0  1 cap\par", rx.RtfSumary);
            Assert.Contains(@"\b\f0Reg24: \b0  No\par", rx.RtfSumary);
            // A change the editor marks as changed is shown on the next read.
            rx.Dose = "2 caps";
            rx.SaveChangedState = true;
            Assert.Contains("<span style=\"color:#3366ff;\">Dose: </span>2 caps ", rx.Sumary);
            // A script without a first-script date has the date empty.
            rx.FirstScript = null;
            Assert.Contains(@"\b\f0First script: \b0  \par", rx.RtfSumary);
            Assert.Contains("<span style=\"color:#3366ff;\">First Script: </span> ", new CurrentRx(new Rx { DOSE = "1 cap" }).Sumary);
        }

        [Fact]
        public void DrugFollowsWhatIsAssignedLast()
        {
            // DrugNo 1002 has no DrugInfo built in this test but must resolve to Ventolin inhaler,
            // so the test depends on the data TestEnvironment.Setup provides.
            TestEnvironment.Setup();
            var rx = new CurrentRx(new Rx());
            Assert.Equal("", rx.DrugName);
            rx.Drug = new DrugInfo { DRUG_NO = 1001, TRADE_NAME = "Amoxil", FORM = "capsule", PACK_SIZE = "20", PBS_TYPE = "PBS" };
            Assert.Equal("P", rx.ScriptCode);
            rx.DrugNo = 1002;
            Assert.Equal("Ventolin", rx.DrugName);
            Assert.Equal("inhaler", rx.Drug.FORM);
            // Clearing the drug empties the name and sets DrugNo back to 0.
            rx.Drug = null;
            Assert.Equal("", rx.DrugName);
            Assert.Equal(0, rx.DrugNo);
        }
    }
}
