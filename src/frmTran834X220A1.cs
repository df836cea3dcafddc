/*
 * Validates X12 834 enrollment files against a SEF schema with the Edidev framework and writes
 * their segments into SQL Server tables. The Translate button handles the single file named in the
 * text box. The folder button handles every file in the inbound folder, copying each to a rejected
 * or done folder and then deleting it from the inbound folder. Both paths load a document, walk
 * all its segments once so warnings are collected, and then pass the same document to
 * Proc_Translate_834X220_To_SqlDb. That method walks the segments again and creates rows through
 * Proc_Insert and fills them through Proc_Update, using the connection and key fields this form
 * shares across calls.
 */
using Edidev.FrameworkEDIx64;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace cSharp_Tran834
{
    public partial class frmTran834X220A1 : System.Windows.Forms.Form
    {
        //16 SQL Data adapters for database updating
        SqlDataAdapter oDaInterchange = new SqlDataAdapter();
        /// <summary>
        /// No Fill or Update call uses these adapters: they only hold the InsertCommand or
        /// UpdateCommand that Proc_Insert and Proc_Update build for each segment and run directly.
        /// </summary>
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
        /// <summary>
        /// Read when the form is constructed, so a missing "EdiDb" connection string makes the
        /// indexer return null and construction fail with a NullReferenceException.
        /// </summary>
        string sConnection = System.Configuration.ConfigurationManager
            .ConnectionStrings["EdiDb"].ConnectionString;
        /// <summary>
        /// Replaced and opened at the start of each translation, and closed after its last segment;
        /// Proc_Insert and Proc_Update expect it to be open.
        /// </summary>
        SqlConnection oConnection;

        //Table keys
        int nInterkey;
        /// <summary>
        /// Each key holds the identity of the row most recently inserted into its table and is used
        /// as the parent or row key by later segments. None of them is reset between files, so a
        /// key keeps the previous file's value until its own segment appears again.
        /// </summary>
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
            // A blank or whitespace-only path does nothing: no prompt, no cursor change.
            if(txtEdiFile.Text.Trim().Length > 0)
            {
                ediDocument oDocument = null;
                ediSchemas oSchemas = null;
                ediSchema oSchema = null;
                ediWarnings oWarnings = null;
                // The folder and file settings are joined without a separator, so the folder
                // setting must end with one.
                var sSeffolder = System.Configuration.ConfigurationManager.AppSettings["Seffolder"];
                var sSeffile   = System.Configuration.ConfigurationManager.AppSettings["SefFile"];
                Cursor = Cursors.WaitCursor;
                try
                {
                    label2.Text = "Please wait.  Validating EDI file...";
                    label2.Refresh();
                    oDocument = new ediDocument();
                    oSchemas = oDocument.GetSchemas();
                    oSchemas.EnableStandardReference = false;
                    oDocument.CursorType = DocumentCursorTypeConstants.Cursor_ForwardOnly;
                    oSchema = oDocument.ImportSchema(sSeffolder + sSeffile, SchemaTypeIDConstants.Schema_Standard_Exchange_Format);
                    var sIpFile = txtEdiFile.Text;
                    oDocument.LoadEdi(sIpFile);
                    // The loop body is empty; it exists only to step through every segment so the
                    // whole file is read before the warnings are collected.
                    for (ediDataSegment oSegment = oDocument.FirstDataSegment; oSegment != null; ediDataSegment.Set(ref oSegment, oSegment.Next())) { }
                    oWarnings = oDocument.GetWarnings();
                    // When there are warnings the user chooses: Yes translates anyway, and No
                    // writes nothing to the database.
                    if (oWarnings.Count > 0)
                    {
                        if (MessageBox.Show("Errors were found in the EDI file, which may cause the program to break or not translate properly.  Do you wish to continue? ", "Attention",
                            System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            label2.Text = "Translating EDI file to Database...";
                            label2.Refresh();
                            // The same document object is handed over, and translation walks it
                            // again from FirstDataSegment.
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
                }
                finally
                {
                    // Exceptions are not caught here, so they leave the handler after this block
                    // has cleared the status, restored the cursor and disposed the objects. The
                    // null checks cover objects that were never assigned because an earlier step
                    // threw.
                    label2.Text = "";
                    label2.Refresh();
                    Cursor = Cursors.Default;

                    oWarnings?.Dispose();
                    oSchema?.Dispose();
                    oSchemas?.Dispose();
                    oDocument?.Dispose();
                }

            }
        }

        private void btnTranFolder_Click(object sender, System.EventArgs e)
        {
            // These directories are joined directly with file names, so each setting must end with
            // a path separator.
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
            // The schema is imported once and reused for every file in the folder.
            oDocument.ImportSchema(sSEFFolder + sSEFFile, SchemaTypeIDConstants.Schema_Standard_Exchange_Format);

            // GetFiles returns full paths. The full path is loaded and stored as the interchange
            // FileName, while copies and deletes rebuild paths from sEdiDir plus the bare name.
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
                    // Any warning rejects the whole file without asking; nothing from it reaches
                    // the database.
                    if (oDocument.GetWarnings().Count > 0)
                    {
                        label1.Text = "Rejected " + sFilename;
                        label1.Refresh();
                        // Overwrite is true, so a file with the same name already in the target
                        // folder is replaced.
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
                    // Deletion lags one file behind. With files A and B, nothing is deleted after
                    // A, A is deleted after B is handled, and B is deleted after the loop. If a
                    // later file throws, the earlier file is still in the inbound folder as well
                    // as in its target folder.
                    if (sPrevFile != "") File.Delete(sEdiDir + sPrevFile);
                    sPrevFile = sFilename;
                }
                if (sPrevFile != "") File.Delete(sEdiDir + sPrevFile);
            }
            oSchemas.Dispose();
            oDocument.Dispose();

            label1.Text = " ";
            label1.Refresh();
            Cursor = Cursors.Default;
            System.Windows.Forms.MessageBox.Show("Done.");
        }

        //Walks the segments once, keeping track of the loop that the last loop-opening segment
        //started, and writes each loop into its table with the key of its parent row
        private void Proc_Translate_834X220_To_SqlDb(ref ediDocument oDocument, string sEdiFile)
        {
            // Holds the label of the loop opened by the latest loop-starting segment. It is ""
            // before ST and after LE, and segments routed to a label with no table are dropped.
            string sLoop = "";
            oConnection = new SqlConnection(sConnection);
            oConnection.Open();
            for (ediDataSegment oSegment = oDocument.FirstDataSegment; oSegment != null; ediDataSegment.Set(ref oSegment, oSegment.Next()))
            {
                // Element 1 is read for every segment because it selects the table for N1, REF,
                // DTP and NM1.
                string sQualifier = oSegment.DataElementValue(1);
                switch (oSegment.ID)
                {
                    // The interchange has no parent row, so the file path is stored in place of a
                    // parent key. The numbers are element positions within the ISA segment.
                    case "ISA":
                        nInterkey = Proc_Insert(oDaInterchange, "Interchange", "FileName", sEdiFile, oSegment,
                            "SenderQualifier=5,SenderId=6,ReceiverQualifier=7,ReceiverId=8,InterchangeDate=9,InterchangeTime=10,ControlNumber=13,UsageIndicator=15");
                        break;
                    case "GS":
                        nGroupkey = Proc_Insert(oDaFuncGroup, "FuncGroup", "InterKey", nInterkey, oSegment,
                            "FunctionalIdCode=1,SenderCode=2,ReceiverCode=3,GroupDate=4,GroupTime=5,ControlNumber=6,Version=8");
                        break;
                    // Setting the label to "Header" sends the REF and DTP segments that follow ST
                    // to the header tables.
                    case "ST":
                        nHeaderkey = Proc_Insert(oDaHeader, "834X220_Header", "GroupKey", nGroupkey, oSegment, "ControlNumber=2,ImplementationConvention=3");
                        sLoop = "Header";
                        break;
                    case "BGN":
                        Proc_Update(oDaHeader, "834X220_Header", "HeaderKey", nHeaderkey, oSegment, "PurposeCode=1,ReferenceId=2,FileDate=3,FileTime=4,ActionCode=8");
                        break;
                    case "QTY":
                        // Each QTY overwrites the same two header columns, so the header row keeps
                        // only the last QTY.
                        Proc_Update(oDaHeader, "834X220_Header", "HeaderKey", nHeaderkey, oSegment, "QuantityQualifier=1,Quantity=2");
                        break;
                    case "N1":
                        // Qualifier 75 adds a reporting-category row under the current member and
                        // opens 2750, so the REF that follows goes to that row.
                        if (sQualifier == "75")
                        {
                            nMemberReportingCategoriesKey = Proc_Insert(oDaMemberReportingCategories, "834X220_MemberReportingCategories", "DetailKey", nDetailkey, oSegment, "EntityIdCode=1,CategoryName=2");
                            sLoop = "2750";
                        }
                        else
                        {
                            //1000A sponsor, 1000B payer, 1000C TPA or broker
                            string sParty = sQualifier == "P5" ? "Sponsor" : sQualifier == "IN" ? "Payer" : "Broker";
                            Proc_Update(oDaHeader, "834X220_Header", "HeaderKey", nHeaderkey, oSegment, sParty + "Name=2," + sParty + "Id=4");
                            sLoop = "1000";
                        }
                        break;
                    case "INS":
                        // Each INS starts a new member row, and the key set here becomes the
                        // parent for all member-level rows until the next INS.
                        nDetailkey = Proc_Insert(oDaMemberDetail, "834X220_MemberDetail", "HeaderKey", nHeaderkey, oSegment,
                            "SubscriberIndicator=1,RelationshipCode=2,MaintenanceTypeCode=3,MaintenanceReasonCode=4,BenefitStatusCode=5,EmploymentStatusCode=8,StudentStatusCode=9,HandicapIndicator=10,DeathDate=12");
                        sLoop = "2000";
                        break;
                    case "REF":
                        // Header REFs overwrite one column, so only the last is kept. In loop
                        // 2000, 0F and 1L fill member columns, other qualifiers add one supplement
                        // row each, and REFs in any other loop go to that loop's current row.
                        if (sLoop == "Header")
                            Proc_Update(oDaHeader, "834X220_Header", "HeaderKey", nHeaderkey, oSegment, "MasterPolicyNumber=2");
                        else if (sLoop == "2000" && (sQualifier == "0F" || sQualifier == "1L"))
                            Proc_Update(oDaMemberDetail, "834X220_MemberDetail", "DetailKey", nDetailkey, oSegment, (sQualifier == "0F" ? "SubscriberId" : "GroupPolicyNumber") + "=2");
                        else if (sLoop == "2000")
                            nMemberSupplementKey = Proc_Insert(oDaMemberSupplementId, "834X220_MemberSupplementId", "DetailKey", nDetailkey, oSegment, "RefQualifier=1,RefId=2");
                        else
                            Proc_UpdateLoop(sLoop, oSegment, "RefQualifier=1,RefId=2");
                        break;
                    case "DTP":
                        // Maps qualifiers to a column for loops other than Header and 2000: 007
                        // gives EffectiveDate, 348, 360 or 344 give BeginDate, 349, 361 or 345
                        // give EndDate, and anything else gives null. A null column means the DTP
                        // is skipped. For example, a DTP with qualifier 348 after an HD writes
                        // element 3 into that coverage row's BeginDate.
                        string sDateColumn = sQualifier == "007" ? "EffectiveDate" : "348 360 344".Split(' ').Contains(sQualifier) ? "BeginDate"
                            : "349 361 345".Split(' ').Contains(sQualifier) ? "EndDate" : null;
                        if (sLoop == "Header")
                            nFileEffectiveDatesKey = Proc_Insert(oDaFileEffectiveDates, "834X220_FileEffectiveDates", "HeaderKey", nHeaderkey, oSegment, "DateQualifier=1,DateFormat=2,EffectiveDate=3");
                        else if (sLoop == "2000")
                            nMemberLevelDatesKey = Proc_Insert(oDaMemberLevelDates, "834X220_MemberLevelDates", "DetailKey", nDetailkey, oSegment, "DateQualifier=1,DateFormat=2,MemberDate=3");
                        else if (sDateColumn != null)
                            Proc_UpdateLoop(sLoop, oSegment, sDateColumn + "=3");
                        break;
                    case "NM1":
                        // The order of tests matters. In 2310 every NM1 updates the provider row
                        // whatever its qualifier. In 2320 or 2330, qualifier 36 becomes a related
                        // entity, and only outside those loops does 36 reach the employer/school
                        // branch.
                        if (sLoop == "2310")
                            Proc_UpdateLoop(sLoop, oSegment, "EntityIdCode=1,Name=3,FirstName=4,IdQualifier=8,Id=9,RelationshipCode=10");
                        else if ((sLoop == "2320" || sLoop == "2330") && "IN 36 GW".Split(' ').Contains(sQualifier))
                        {
                            nCOB_RelatedEntityKey = Proc_Insert(oDaCOB_RelatedEntity, "834X220_COB_RelatedEntity", "CoordinationBenefitsKey", nCoordinationBenefitsKey, oSegment, "EntityIdCode=1,Name=3,IdQualifier=8,Id=9");
                            sLoop = "2330";
                        }
                        else if (sQualifier == "IL" || sQualifier == "74")
                        {
                            // IL and 74 write the same member columns, so a 74 after an IL
                            // overwrites the IL name and ID.
                            Proc_Update(oDaMemberDetail, "834X220_MemberDetail", "DetailKey", nDetailkey, oSegment, "EntityIdCode=1,LastName=3,FirstName=4,MiddleName=5,IdQualifier=8,MemberId=9");
                            sLoop = "2100A";
                        }
                        else if (sQualifier == "36" || sQualifier == "M8")
                        {
                            nMemberEmployerSchoolKey = Proc_Insert(oDaMemberEmployerSchool, "834X220_MemberEmployerSchool", "DetailKey", nDetailkey, oSegment, "EntityIdCode=1,Name=3,IdQualifier=8,Id=9");
                            sLoop = "2100D";
                        }
                        else if ("S3 6Y 9K E1 EI EXS GB GD J6 LR QD S1 TZ X4".Split(' ').Contains(sQualifier))
                        {
                            nMemberCustodialResponsibleKey = Proc_Insert(oDaMemberCustodialResponsiblePerson, "834X220_MemberCustodialResponsiblePerson", "DetailKey", nDetailkey, oSegment, "EntityIdCode=1,Name=3,FirstName=4,IdQualifier=8,Id=9");
                            sLoop = "2100F";
                        }
                        else
                            sLoop = "2100"; //2100B, 2100C and 2100H have no table
                        break;
                    case "PER":
                        // PER, N3, N4 and PLA go to whatever row the current loop opened. Every
                        // table they can reach must have the named columns; for example, N3 after
                        // NM1*IL writes Address1 and Address2 of the member row.
                        Proc_UpdateLoop(sLoop, oSegment, "CommunicationQualifier=3,CommunicationNumber=4");
                        break;
                    case "N3":
                        Proc_UpdateLoop(sLoop, oSegment, "Address1=1,Address2=2");
                        break;
                    case "N4":
                        Proc_UpdateLoop(sLoop, oSegment, "City=1,State=2,Zip=3");
                        break;
                    case "DMG":
                        // Only the member loop stores demographics; DMG anywhere else is ignored.
                        if (sLoop == "2100A") Proc_UpdateLoop(sLoop, oSegment, "BirthDate=2,Gender=3,MaritalStatus=4");
                        break;
                    case "DSB":
                        nDisabilityInfoKey = Proc_Insert(oDaDisabilityInfo, "834X220_DisabilityInfo", "DetailKey", nDetailkey, oSegment, "DisabilityTypeCode=1,DiagnosisCodeQualifier=7,DiagnosisCode=8");
                        // Opening 2200 routes the following DTP segments, through sDateColumn, to
                        // the disability row's dates.
                        sLoop = "2200";
                        break;
                    case "HD":
                        nHealthCoverageKey = Proc_Insert(oDaHealthCoverage, "834X220_HealthCoverage", "DetailKey", nDetailkey, oSegment, "MaintenanceTypeCode=1,InsuranceLineCode=3,PlanCoverageDescription=4,CoverageLevelCode=5");
                        // Opening 2300 makes later DTP, AMT and other routed segments update this
                        // coverage row until another loop starts.
                        sLoop = "2300";
                        break;
                    case "AMT":
                        if (sLoop == "2300") Proc_UpdateLoop(sLoop, oSegment, "AmountQualifier=1,Amount=2");
                        break;
                    case "IDC":
                        // IDC does not change the loop, so DTP segments after it still update the
                        // coverage row.
                        nIdCardKey = Proc_Insert(oDaIdCard, "834X220_IdCard", "HealthCoverageKey", nHealthCoverageKey, oSegment, "PlanCoverageDescription=1,CardType=2,Quantity=3,ActionCode=4");
                        break;
                    case "LX":
                        //an LX inside LS ... LE opens loop 2700, not a provider
                        if (sLoop == "2700" || sLoop == "2750") break;
                        // Any other LX opens a provider row under the current coverage and loop
                        // 2310.
                        nProviderInfoKey = Proc_Insert(oDaProviderInfo, "834X220_ProviderInfo", "HealthCoverageKey", nHealthCoverageKey, oSegment, "AssignedNumber=1");
                        sLoop = "2310";
                        break;
                    case "PLA":
                        Proc_UpdateLoop(sLoop, oSegment, "ChangeDate=3,ChangeReasonCode=5");
                        break;
                    case "COB":
                        nCoordinationBenefitsKey = Proc_Insert(oDaCoordinationBenefits, "834X220_CoordinationBenefits", "HealthCoverageKey", nHealthCoverageKey, oSegment,
                            "PayerResponsibilityCode=1,PolicyNumber=2,CoordinationBenefitsCode=3,ServiceTypeCode=4");
                        sLoop = "2320";
                        break;
                    case "LS":
                        sLoop = "2700";
                        break;
                    case "LE":
                        // After LE no loop is current, so routed segments do nothing until the
                        // next INS or another opening segment. SE, GE, IEA and other unlisted
                        // segments are never handled.
                        sLoop = "";
                        break;
                }
            }
            oConnection.Close();
        }

        //Writes the later segments of a loop into the row that the loop's first segment opened
        private void Proc_UpdateLoop(string sLoop, ediDataSegment oSegment, string sElements)
        {
            // Maps the current loop to its table, key column and key field. "", "Header", "1000",
            // "2000", "2100" and "2700" have no case, so segments routed to them are silently
            // ignored.
            switch (sLoop)
            {
                case "2100A":
                    Proc_Update(oDaMemberDetail, "834X220_MemberDetail", "DetailKey", nDetailkey, oSegment, sElements);
                    break;
                case "2100D":
                    Proc_Update(oDaMemberEmployerSchool, "834X220_MemberEmployerSchool", "MemberEmployerSchoolKey", nMemberEmployerSchoolKey, oSegment, sElements);
                    break;
                case "2100F":
                    // The key column here is MemberCustodialResponsibleKey, which is not named the
                    // same as the other tables' key columns.
                    Proc_Update(oDaMemberCustodialResponsiblePerson, "834X220_MemberCustodialResponsiblePerson", "MemberCustodialResponsibleKey", nMemberCustodialResponsibleKey, oSegment, sElements);
                    break;
                case "2200":
                    Proc_Update(oDaDisabilityInfo, "834X220_DisabilityInfo", "DisabilityInfoKey", nDisabilityInfoKey, oSegment, sElements);
                    break;
                case "2300":
                    Proc_Update(oDaHealthCoverage, "834X220_HealthCoverage", "HealthCoverageKey", nHealthCoverageKey, oSegment, sElements);
                    break;
                case "2310":
                    Proc_Update(oDaProviderInfo, "834X220_ProviderInfo", "ProviderInfoKey", nProviderInfoKey, oSegment, sElements);
                    break;
                case "2320":
                    Proc_Update(oDaCoordinationBenefits, "834X220_CoordinationBenefits", "CoordinationBenefitsKey", nCoordinationBenefitsKey, oSegment, sElements);
                    break;
                case "2330":
                    Proc_Update(oDaCOB_RelatedEntity, "834X220_COB_RelatedEntity", "COB_RelatedEntityKey", nCOB_RelatedEntityKey, oSegment, sElements);
                    break;
                case "2750":
                    Proc_Update(oDaMemberReportingCategories, "834X220_MemberReportingCategories", "MemberReportingCategoriesKey", nMemberReportingCategoriesKey, oSegment, sElements);
                    break;
            }
        }

        //Inserts a row holding its parent's key and the elements named as "Column=element number",
        //and returns the new row's key
        private int Proc_Insert(SqlDataAdapter oDa, string sTable, string sParentColumn, object oParentKey, ediDataSegment oSegment, string sElements)
        {
            // Only column names and the table name are concatenated into the SQL text. They come
            // from the literal strings passed by the caller, while every value goes in as a
            // parameter.
            oDa.InsertCommand = new SqlCommand("", oConnection);
            string[] sColumns = Proc_AddParameters(oDa.InsertCommand, oSegment, sElements);
            oDa.InsertCommand.Parameters.AddWithValue("@" + sParentColumn, oParentKey);
            // For GS this gives "insert into [FuncGroup] (InterKey, FunctionalIdCode, ...) values
            // (@InterKey, @FunctionalIdCode, ...); select SCOPE_IDENTITY()".
            oDa.InsertCommand.CommandText = "insert into [" + sTable + "] (" + sParentColumn + ", " + string.Join(", ", sColumns)
                + ") values (@" + sParentColumn + ", @" + string.Join(", @", sColumns) + "); select SCOPE_IDENTITY()";
            // SCOPE_IDENTITY returns the identity created by this insert, so each table needs an
            // identity column. Without one the scalar is DBNull, and Convert.ToInt32 then throws
            // InvalidCastException.
            return Convert.ToInt32(oDa.InsertCommand.ExecuteScalar());
        }

        /// <summary>
        /// Updates the single row whose key column equals nKey. A key that matches no row, such as
        /// a field still at 0, affects nothing and raises no error.
        /// </summary>
        private void Proc_Update(SqlDataAdapter oDa, string sTable, string sKeyColumn, int nKey, ediDataSegment oSegment, string sElements)
        {
            oDa.UpdateCommand = new SqlCommand("", oConnection);
            string[] sColumns = Proc_AddParameters(oDa.UpdateCommand, oSegment, sElements);
            oDa.UpdateCommand.Parameters.AddWithValue("@" + sKeyColumn, nKey);
            // For example, "PurposeCode=1,ReferenceId=2" gives "update [834X220_Header] set
            // PurposeCode = @PurposeCode, ReferenceId = @ReferenceId where HeaderKey =
            // @HeaderKey".
            oDa.UpdateCommand.CommandText = "update [" + sTable + "] set " + string.Join(", ", sColumns.Select(s => s + " = @" + s))
                + " where " + sKeyColumn + " = @" + sKeyColumn;
            oDa.UpdateCommand.ExecuteNonQuery();
        }

        //One parameter per "Column=element number" pair; an empty element is stored as NULL
        private static string[] Proc_AddParameters(SqlCommand oCommand, ediDataSegment oSegment, string sElements)
        {
            // Each entry must read "Column=number": a missing "=" throws IndexOutOfRangeException,
            // and a non-numeric position throws FormatException.
            string[] sColumns = sElements.Split(',');
            for (int i = 0; i < sColumns.Length; i++)
            {
                string[] sPair = sColumns[i].Split('=');
                // Trimming makes a blank element count as empty. Because empty is stored as NULL,
                // a later update with an empty element clears a value already written to that
                // column.
                string sValue = oSegment.DataElementValue(int.Parse(sPair[1])).Trim();
                // The array is reused to return only the column names, in input order; for
                // "City=1,State=2" it becomes City, State, with parameters @City and @State.
                sColumns[i] = sPair[0];
                oCommand.Parameters.AddWithValue("@" + sColumns[i], sValue.Length > 0 ? (object)sValue : DBNull.Value);
            }
            return sColumns;
        }
    }
}
