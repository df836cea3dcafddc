/*
 * Runs the translator's jobs by calling the form's private click handlers through reflection, then
 * checks the tables with SQL sent over the "EdiDb" connection string. xUnit builds a new instance
 * for each test, so the constructor empties every table before each test runs. Click answers each
 * message box from a timer and returns the boxes' texts in order. Translate puts a path in the
 * form's file box before clicking. aTables gives each table's parent and key, which lets the first
 * test check that no row points at a missing parent.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using cSharp_Tran834;
using Xunit;

namespace Tran834.Tests
{
    // The jobs, run through the program's own forms and click handlers against the SQL Server
    // stand-in; every message box is answered by the test, which keeps its text.
    public class JobTests
    {
        /// <summary>
        /// These flags reach the form's private handlers and its txtEdiFile field, and the message
        /// box's private text field.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A full path, because the first test compares it with the FileName stored in Interchange.
        /// </summary>
        static readonly string sSample = Path.GetFullPath("Sample834.edi");
        // child table, parent table, parent key
        static readonly string[][] aTables = new[] {
            "Interchange,,", "FuncGroup,Interchange,InterKey", "834X220_Header,FuncGroup,GroupKey",
            "834X220_FileEffectiveDates,834X220_Header,HeaderKey", "834X220_MemberDetail,834X220_Header,HeaderKey",
            "834X220_MemberSupplementId,834X220_MemberDetail,DetailKey", "834X220_MemberLevelDates,834X220_MemberDetail,DetailKey",
            "834X220_MemberEmployerSchool,834X220_MemberDetail,DetailKey", "834X220_MemberCustodialResponsiblePerson,834X220_MemberDetail,DetailKey",
            "834X220_DisabilityInfo,834X220_MemberDetail,DetailKey", "834X220_HealthCoverage,834X220_MemberDetail,DetailKey",
            "834X220_IdCard,834X220_HealthCoverage,HealthCoverageKey", "834X220_ProviderInfo,834X220_HealthCoverage,HealthCoverageKey",
            "834X220_CoordinationBenefits,834X220_HealthCoverage,HealthCoverageKey",
            "834X220_COB_RelatedEntity,834X220_CoordinationBenefits,CoordinationBenefitsKey",
            "834X220_MemberReportingCategories,834X220_MemberDetail,DetailKey" }.Select(s => s.Split(',')).ToArray();

        /// <summary>
        /// One form per test instance. It is never shown; its handlers are only invoked.
        /// </summary>
        frmTran834X220A1 oForm = new frmTran834X220A1();

        public JobTests()
        {
            // Reversing aTables deletes each child before its parent, because every table in the
            // list comes after its own parent. For example, 834X220_COB_RelatedEntity goes before
            // 834X220_CoordinationBenefits.
            foreach (string[] aTable in aTables.Reverse()) Value("delete from [" + aTable[0] + "]");
        }

        /// <summary>
        /// Opens a new connection for each query and returns the first column of the first row, or
        /// null when there are no rows.
        /// </summary>
        static object Value(string sSQL)
        {
            using (SqlConnection oConnection = new SqlConnection(ConfigurationManager.ConnectionStrings["EdiDb"].ConnectionString))
            {
                oConnection.Open();
                return new SqlCommand(sSQL, oConnection).ExecuteScalar();
            }
        }

        static int Count(string sTable) { return Convert.ToInt32(Value("select count(*) from [" + sTable + "]")); }

        // Runs a click handler of the form, answering each message box with nAnswer.
        static List<string> Click(Form oForm, string sHandler, DialogResult nAnswer = DialogResult.OK)
        {
            List<string> oMessages = new List<string>();
            // A Windows Forms timer ticks on the UI thread. MessageBox.Show runs a modal loop that
            // keeps pumping messages, so Tick still fires while the invoked handler waits on a
            // box.
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                // The list is copied first because answering a box closes it and so changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                    {
                        oMessages.Add((string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
                        // Setting DialogResult on a modal form closes it, and MessageBox.Show then
                        // returns nAnswer to the handler.
                        f.DialogResult = nAnswer;
                    }
            };
            oTimer.Start();
            // The handlers get a null sender. An exception a handler throws arrives wrapped in a
            // TargetInvocationException.
            oForm.GetType().GetMethod(sHandler, Private).Invoke(oForm, new object[] { null, EventArgs.Empty });
            oTimer.Stop();
            return oMessages;
        }

        /// <summary>
        /// Defaults to Yes, so a file that raises the errors question is still translated unless
        /// the test passes No.
        /// </summary>
        List<string> Translate(string sFile, DialogResult nAnswer = DialogResult.Yes)
        {
            ((TextBox)typeof(frmTran834X220A1).GetField("txtEdiFile", Private).GetValue(oForm)).Text = sFile;
            return Click(oForm, "btnTranslate_Click", nAnswer);
        }

        static string BadCopy(string sFile)
        {
            // Replaces the segment ID in "ACT*ACCT100" with XYZ, giving a segment that the schema
            // does not define.
            File.WriteAllText(sFile, File.ReadAllText(sSample).Replace("ACT*ACCT100", "XYZ*ACCT100"));
            return Path.GetFullPath(sFile);
        }

        [Fact]
        public void TranslateWritesCleanFileIntoEveryTableUnderItsParent()
        {
            // A clean file gives exactly one message box, "Done", and no errors question.
            Assert.Equal(new[] { "Done" }, Translate(sSample));
            foreach (string[] aTable in aTables)
            {
                Assert.True(Count(aTable[0]) > 0, aTable[0]);
                // Interchange's entry "Interchange,," splits into an empty parent and key, so it
                // skips the orphan check.
                if (aTable[1].Length > 0)
                    Assert.Equal(0, Convert.ToInt32(Value("select count(*) from [" + aTable[0] + "] where " + aTable[2]
                        + " not in (select " + aTable[2] + " from [" + aTable[1] + "])")));
            }
            Assert.Equal(sSample, Value("select FileName from Interchange"));
        }

        [Fact]
        public void TranslateAsksFirstWhenTheFileHasErrors()
        {
            string sBad = BadCopy("bad.edi");
            // A blank path shows no message box at all.
            Assert.Empty(Translate(" "));
            // Answering No to the errors question gives "Bye" and writes nothing. Answering Yes
            // then writes the file, so "Done" is the second message.
            List<string> oMessages = Translate(sBad, DialogResult.No);
            Assert.StartsWith("Errors were found", oMessages[0]);
            Assert.Equal("Bye", oMessages[1]);
            Assert.Equal(0, Count("Interchange"));
            Assert.Equal("Done", Translate(sBad, DialogResult.Yes)[1]);
            Assert.Equal(1, Count("834X220_MemberDetail"));
        }

        [Fact]
        public void TranslateFolderSortsFilesAndEmptiesInbound()
        {
            // File names are appended directly to these folder settings, so each one must end with
            // a path separator.
            string sInbound = ConfigurationManager.AppSettings["EDI_Inbound"];
            Assert.Equal("There are no files in the EDI_Inbound folder.", Click(oForm, "btnTranFolder_Click")[0]);
            File.Copy(sSample, sInbound + "good.edi", true);
            BadCopy(sInbound + "bad.edi");
            // The bad file raises no question in folder mode. The only box is "Done.", and the
            // file is sorted into EDI_Rejected.
            Assert.Equal(new[] { "Done." }, Click(oForm, "btnTranFolder_Click"));
            Assert.Empty(Directory.GetFiles(sInbound));
            Assert.True(File.Exists(ConfigurationManager.AppSettings["EDI_Done"] + "good.edi"));
            Assert.True(File.Exists(ConfigurationManager.AppSettings["EDI_Rejected"] + "bad.edi"));
            // Only the good file reaches the database.
            Assert.Equal(1, Count("Interchange"));
        }

        [Fact]
        public void ViewTablesShowsEveryTableInItsGrid()
        {
            Translate(sSample);
            using (frmViewTables oView = new frmViewTables())
            {
                oView.Show();
                List<DataGridView> oGrids = typeof(frmViewTables).GetFields(Private | BindingFlags.Public)
                    .Where(f => f.FieldType == typeof(DataGridView)).Select(f => (DataGridView)f.GetValue(oView)).ToList();
                // Sixteen grids, one for each table in aTables.
                Assert.Equal(16, oGrids.Count);
                // Each grid's DataSource must be a DataTable, or the cast throws.
                Assert.All(oGrids, g => Assert.NotEmpty(((DataTable)g.DataSource).Rows.Cast<DataRow>()));
            }
        }

        [Fact]
        public void DeleteRecordsEmptiesAllTables()
        {
            Translate(sSample);
            // The delete handler shows only "Done". Every table, including Interchange and
            // FuncGroup, must end up empty.
            Assert.Equal(new[] { "Done" }, Click(oForm, "btnDelRec_Click"));
            Assert.All(aTables, t => Assert.Equal(0, Count(t[0])));
        }

        [Fact]
        public void DatesGoToTheLoopTheyFollow()
        {
            Translate(sSample);
            Assert.Equal("20270101", Value("select EffectiveDate from [834X220_FileEffectiveDates] where DateQualifier = '007'"));
            Assert.Equal("356", Value("select DateQualifier from [834X220_MemberLevelDates]"));
            // Only one member-level date row, so a DTP that follows a later loop (disability,
            // coverage, coordination, reporting) must not land here.
            Assert.Equal(1, Count("834X220_MemberLevelDates"));
            // || is concatenation in SQLite, which runs these queries.
            Assert.Equal("20260101-20261231", Value("select BeginDate || '-' || EndDate from [834X220_DisabilityInfo]"));
            Assert.Equal("20270101-20271231", Value("select BeginDate || '-' || EndDate from [834X220_HealthCoverage]"));
            Assert.Equal("20260101", Value("select BeginDate from [834X220_CoordinationBenefits]"));
            Assert.Equal("20270101", Value("select EffectiveDate from [834X220_MemberReportingCategories]"));
        }

        [Fact]
        public void ReferencesGoToTheLoopTheyFollow()
        {
            Translate(sSample);
            Assert.Equal("GRP12345", Value("select MasterPolicyNumber from [834X220_Header]"));
            Assert.Equal("SUB001 GRP12345", Value("select SubscriberId || ' ' || GroupPolicyNumber from [834X220_MemberDetail]"));
            Assert.Equal("17 EMP7788", Value("select RefQualifier || ' ' || RefId from [834X220_MemberSupplementId]"));
            // Only one supplemental ID row, so REF segments in later loops go to their own tables.
            Assert.Equal(1, Count("834X220_MemberSupplementId"));
            Assert.Equal("1L", Value("select RefQualifier from [834X220_HealthCoverage]"));
            Assert.Equal("SY", Value("select RefQualifier from [834X220_CoordinationBenefits]"));
            Assert.Equal("ZZ", Value("select RefQualifier from [834X220_MemberReportingCategories]"));
        }

        [Fact]
        public void NamesGoToTheLoopTheirCodeOpens()
        {
            Translate(sSample);
            Assert.Equal("DOE JOHN 62701", Value("select LastName || ' ' || FirstName || ' ' || Zip from [834X220_MemberDetail]"));
            // ifnull turns a null address into an empty string, so the M8 entity gives "M8 " with
            // a trailing space. group_concat joins the rows with commas.
            Assert.Equal("36 9 FACTORY RD,M8 ", Value("select group_concat(EntityIdCode || ' ' || ifnull(Address1, '')) from [834X220_MemberEmployerSchool]"));
            Assert.Equal("S3,E1", Value("select group_concat(EntityIdCode) from [834X220_MemberCustodialResponsiblePerson]"));
            Assert.Equal("IN CHICAGO,36 ", Value("select group_concat(EntityIdCode || ' ' || ifnull(City, '')) from [834X220_COB_RelatedEntity]"));
            Assert.Equal("P3 JONES 62703", Value("select EntityIdCode || ' ' || Name || ' ' || Zip from [834X220_ProviderInfo]"));
            // Only one provider row, so names under other entity codes do not land in this table.
            Assert.Equal(1, Count("834X220_ProviderInfo"));
        }
    }
}
