using Edidev.FrameworkEDIx64;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace cSharp_Tran834
{
    public partial class frmTran834X220A1 : System.Windows.Forms.Form
    {
        //16 SQL Data adapters for database updating
        SqlDataAdapter oDaInterchange = new SqlDataAdapter();
        SqlDataAdapter oDaFuncGroup = new SqlDataAdapter();
        SqlDataAdapter oDaHeader = new SqlDataAdapter();
        SqlDataAdapter oDaFileEffectiveDates = new SqlDataAdapter();
        SqlDataAdapter oDaMemberDetail = new SqlDataAdapter();
        SqlDataAdapter oDaMemberSupplementId = new SqlDataAdapter();
        SqlDataAdapter oDaMemberLevelDates = new SqlDataAdapter();
        SqlDataAdapter oDaMemberEmployerSchool = new SqlDataAdapter();
        SqlDataAdapter oDaMemberCustodialResponsiblePerson = new SqlDataAdapter();
        SqlDataAdapter oDaDisabilityInfo = new SqlDataAdapter();
        SqlDataAdapter oDaHealthCoverage = new SqlDataAdapter();
        SqlDataAdapter oDaIdCard = new SqlDataAdapter();
        SqlDataAdapter oDaProviderInfo = new SqlDataAdapter();
        SqlDataAdapter oDaCoordinationBenefits = new SqlDataAdapter();
        SqlDataAdapter oDaCOB_RelatedEntity = new SqlDataAdapter();
        SqlDataAdapter oDaMemberReportingCategories = new SqlDataAdapter();
        string sConnection = System.Configuration.ConfigurationManager
            .ConnectionStrings["EdiDb"].ConnectionString;
        SqlConnection oConnection;

        //Table keys
        int nInterkey;
        int nGroupkey;
        int nHeaderkey;
        int nFileEffectiveDatesKey;
        int nDetailkey;
        int nMemberSupplementKey;
        int nMemberLevelDatesKey;
        int nMemberEmployerSchoolKey;
        int nMemberCustodialResponsibleKey;
        int nDisabilityInfoKey;
        int nHealthCoverageKey;
        int nIdCardKey;
        int nProviderInfoKey;
        int nCoordinationBenefitsKey;
        int nCOB_RelatedEntityKey;
        int nMemberReportingCategoriesKey;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnTranslate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnEdifile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEdiFile;
        private System.Windows.Forms.Button btnDelRec;
        private System.Windows.Forms.Button btnViewTables;
        private System.Windows.Forms.Button btnTranFolder;
        private System.Windows.Forms.Label label3;

        public frmTran834X220A1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void btnTranslate_Click(object sender, System.EventArgs e)
        {
            if(txtEdiFile.Text.Trim().Length > 0)
            {
                ediDocument oDocument = null;
                var sSeffolder = System.Configuration.ConfigurationManager.AppSettings["Seffolder"];
                var sSeffile   = System.Configuration.ConfigurationManager.AppSettings["SefFile"];
                Cursor = Cursors.WaitCursor;
                label2.Text = "Please wait.  Validating EDI file...";
                label2.Refresh();
                oDocument = new ediDocument();
                ediSchemas oSchemas = oDocument.GetSchemas();
                oSchemas.EnableStandardReference = false;
                oDocument.CursorType = DocumentCursorTypeConstants.Cursor_ForwardOnly;
                ediSchema oSchema = oDocument.ImportSchema(sSeffolder + sSeffile, SchemaTypeIDConstants.Schema_Standard_Exchange_Format);
                var sIpFile = txtEdiFile.Text;
                oDocument.LoadEdi(sIpFile);
                for (ediDataSegment oSegment = oDocument.FirstDataSegment; oSegment != null; ediDataSegment.Set(ref oSegment, oSegment.Next())) { }
                ediWarnings oWarnings = oDocument.GetWarnings();
                if (oWarnings.Count > 0)
                {
                    if (MessageBox.Show("Errors were found in the EDI file, which may cause the program to break or not translate properly.  Do you wish to continue? ", "Attention",
                        System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        label2.Text = "Translating EDI file to Database...";
                        label2.Refresh();
                        Proc_Translate_834X220_To_SqlDb(ref oDocument, sIpFile);
                        MessageBox.Show("Done");
                    }
                    else
                        MessageBox.Show("Bye");
                }
                else
                {
                    label2.Text = "Translating EDI file to Database...";
                    label2.Refresh();
                    Proc_Translate_834X220_To_SqlDb(ref oDocument, sIpFile);
                    MessageBox.Show("Done");
                }
                label2.Text = "";
                label2.Refresh();
                Cursor = Cursors.Default;

                oWarnings.Dispose();
                oSchema.Dispose();
                oSchemas.Dispose();
                oDocument.Dispose();

            }
        }

        private void btnTranFolder_Click(object sender, System.EventArgs e)
        {
            string sEdiDir = System.Configuration.ConfigurationManager.AppSettings["EDI_Inbound"];
            string sRejectDir = System.Configuration.ConfigurationManager.AppSettings["EDI_Rejected"];
            string sDoneDir = System.Configuration.ConfigurationManager.AppSettings["EDI_Done"];
            string sSEFFolder = System.Configuration.ConfigurationManager.AppSettings["Seffolder"];
            string sSEFFile = System.Configuration.ConfigurationManager.AppSettings["SefFile"];
            int nRejectCount = 0;
            int nDoneCount = 0;

            ediDocument oDocument = null;
            Cursor = Cursors.WaitCursor;
            label1.Text = "Please wait.  Validating EDI file...";
            label1.Refresh();
            oDocument = new ediDocument();
            ediSchemas oSchemas = oDocument.GetSchemas();
            oSchemas.EnableStandardReference = false;
            oDocument.CursorType = DocumentCursorTypeConstants.Cursor_ForwardOnly;
            oDocument.ImportSchema(sSEFFolder + sSEFFile, SchemaTypeIDConstants.Schema_Standard_Exchange_Format);

            var sFiles = Directory.GetFiles(sEdiDir);
            if (sFiles.Length == 0)
            {
                MessageBox.Show("There are no files in the EDI_Inbound folder.");
            }
            else
            {
                string sPrevFile = "";
                foreach (var sEdiFile in sFiles)
                {
                    string sFilename = Path.GetFileName(sEdiFile);
                    oDocument.LoadEdi(sEdiFile);
                    for (ediDataSegment oSegment = oDocument.FirstDataSegment; oSegment != null; ediDataSegment.Set(ref oSegment, oSegment.Next())) { }
                    if (oDocument.GetWarnings().Count > 0)
                    {
                        label1.Text = "Rejected " + sFilename;
                        label1.Refresh();
                        File.Copy(sEdiDir + sFilename, sRejectDir + sFilename, true);
                        nRejectCount += 1;
                        label1.Text = " ";
                        label1.Refresh();
                    }
                    else
                    {
                        label1.Text = "Translating " + sFilename;
                        label1.Refresh();
                        Proc_Translate_834X220_To_SqlDb(ref oDocument, sEdiFile);
                        File.Copy(sEdiDir + sFilename, sDoneDir + sFilename, true);
                        nDoneCount += 1;
                        label1.Text = " ";
                        label1.Refresh();
                    }
                    if (sPrevFile != "") File.Delete(sEdiDir + sPrevFile);
                    sPrevFile = sFilename;
                }
                oSchemas.Dispose();
                oDocument.Dispose();
                if (sPrevFile != "") File.Delete(sEdiDir + sPrevFile);
            }

            label1.Text = " ";
            label1.Refresh();
            Cursor = Cursors.Default;
            System.Windows.Forms.MessageBox.Show("Done.");
        }
    }
}
