/*
 * Shows a set of database tables side by side in one window of data grids. When the form loads,
 * one open connection fills sixteen grids, each from a plain select-all query on its own table.
 * Each grid gets its own DataSet, and all of them share that single connection. The designer
 * method builds the layout and wires up the Load handler, so the data only appears after
 * InitializeComponent has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace cSharp_Tran834
{
	/// <summary>
	/// Only the Interchange, Group, Header and File Effective Dates grids are read-only with add
	/// and delete turned off. Any edits in the other grids stay in their in-memory tables, because
	/// nothing here writes them back.
	/// </summary>
	public class frmViewTables : Form
	{
		private IContainer components;
		internal Label Label2;
		internal DataGridView dgvGroup;
		internal Label Label1;
		internal DataGridView dgvInterchange;
		internal Label Label3;
		internal DataGridView dgvHeader;
		private Label label8;
		private Label label6;
		private DataGridView dgvMemberCustodialResponsiblePerson;
		private DataGridView dgvMemberSupplementId;
		internal Label Label4;
		internal DataGridView dgvFileEffectiveDates;
		private Label label7;
		private Label label5;
		private DataGridView dgvMemberEmployerSchool;
		private DataGridView dgvMemberDetail;
		private DataGridView dgvMemberLevelDates;
		private Label label9;
		private DataGridView dgvDisabilityInfo;
		private Label label10;
		private DataGridView dgvHealthCoverage;
		private DataGridView dgvIdCard;
		private DataGridView dgvProviderInfo;
		private DataGridView dgvCoordinationBenefits;
		private DataGridView dgvMemberReportingCategories;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private DataGridView dgvCOB_RelatedEntity;
		private Label label16;

		/// <summary>
		/// InitializeComponent must run here, because it is the only place that attaches
		/// frmViewTables_Load to the Load event.
		/// </summary>
		public frmViewTables()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Field initializers run before the constructor body, so the "EdiDb" entry is read when
		/// the form is created. If that entry is missing, the indexer returns null and construction
		/// fails with a NullReferenceException.
		/// </summary>
		readonly string sConnection = System.Configuration.ConfigurationManager.ConnectionStrings["EdiDb"].ConnectionString;
		private void frmViewTables_Load(object sender, EventArgs e)
		{
			// Opening the connection first lets every Fill below reuse it. Fill leaves an
			// already-open connection open, so the Close in finally is required.
			SqlConnection cnn = new SqlConnection(sConnection);
			// Open sits outside the try, so if it throws there is no connection to close and the
			// exception leaves Load.
			cnn.Open();
			try
			{
				// Every block follows the same pattern: adapter, named DataSet, Fill into a table
				// name, then bind by that same name. If the names differ, Tables[...] returns null
				// and the grid stays empty.
				SqlDataAdapter oSQLInterchange = new SqlDataAdapter("select * from [Interchange]", cnn);
				DataSet dsInterchange = new DataSet("dsInterchange");
				oSQLInterchange.Fill(dsInterchange, "dsInterchange");
				dgvInterchange.DataSource = dsInterchange.Tables["dsInterchange"];
			
				// The Interchange and FuncGroup tables have no 834X220_ prefix, unlike all the
				// later tables.
				SqlDataAdapter oSQLGroup = new SqlDataAdapter("select * from [FuncGroup]", cnn);
				DataSet dsGroup = new DataSet("dsGroup");
				oSQLGroup.Fill(dsGroup, "dsGroup");
				dgvGroup.DataSource = dsGroup.Tables["dsGroup"];
			
				SqlDataAdapter oSQLHeader = new SqlDataAdapter("select * from [834X220_Header]", cnn);
				DataSet dsHeader = new DataSet("dsHeader");
				oSQLHeader.Fill(dsHeader, "dsHeader");
				dgvHeader.DataSource = dsHeader.Tables["dsHeader"];

				SqlDataAdapter oSQLMemberDetail = new SqlDataAdapter("select * from [834X220_MemberDetail]", cnn);
				DataSet dsMemberDetail = new DataSet("dsMemberDetail");
				oSQLMemberDetail.Fill(dsMemberDetail, "dsMemberDetail");
				dgvMemberDetail.DataSource = dsMemberDetail.Tables["dsMemberDetail"];
			
				SqlDataAdapter oSQLFileEffectiveDates = new SqlDataAdapter("select * from [834X220_FileEffectiveDates]", cnn);
				DataSet dsFileEffectiveDates = new DataSet("dsFileEffectiveDates");
				oSQLFileEffectiveDates.Fill(dsFileEffectiveDates, "dsFileEffectiveDates");
				dgvFileEffectiveDates.DataSource = dsFileEffectiveDates.Tables["dsFileEffectiveDates"];
			
				SqlDataAdapter oSQLMemberSupplementId = new SqlDataAdapter("select * from [834X220_MemberSupplementId]", cnn);
				DataSet dsMemberSupplementId = new DataSet("dsMemberSupplementId");
				oSQLMemberSupplementId.Fill(dsMemberSupplementId, "dsMemberSupplementId");
				dgvMemberSupplementId.DataSource = dsMemberSupplementId.Tables["dsMemberSupplementId"];
			
				SqlDataAdapter oSQLMemberLevelDates = new SqlDataAdapter("select * from [834X220_MemberLevelDates]", cnn);
				DataSet dsMemberLevelDates = new DataSet("dsMemberLevelDates");
				oSQLMemberLevelDates.Fill(dsMemberLevelDates, "dsMemberLevelDates");
				dgvMemberLevelDates.DataSource = dsMemberLevelDates.Tables["dsMemberLevelDates"];
			
				SqlDataAdapter oSQLMemberEmployerSchool = new SqlDataAdapter("select * from [834X220_MemberEmployerSchool]", cnn);
				DataSet dsMemberEmployerSchool = new DataSet("dsMemberEmployerSchool");
				oSQLMemberEmployerSchool.Fill(dsMemberEmployerSchool, "dsMemberEmployerSchool");
				dgvMemberEmployerSchool.DataSource = dsMemberEmployerSchool.Tables["dsMemberEmployerSchool"];

				SqlDataAdapter oSQLMemberCustodialResponsiblePerson = new SqlDataAdapter("select * from [834X220_MemberCustodialResponsiblePerson]", cnn);
				DataSet dsMemberCustodialResponsiblePerson = new DataSet("dsMemberCustodialResponsiblePerson");
				oSQLMemberCustodialResponsiblePerson.Fill(dsMemberCustodialResponsiblePerson, "dsMemberCustodialResponsiblePerson");
				dgvMemberCustodialResponsiblePerson.DataSource = dsMemberCustodialResponsiblePerson.Tables["dsMemberCustodialResponsiblePerson"];
			
				SqlDataAdapter oSQLDisabilityInfo = new SqlDataAdapter("select * from [834X220_DisabilityInfo]", cnn);
				DataSet dsDisabilityInfo = new DataSet("dsDisabilityInfo");
				oSQLDisabilityInfo.Fill(dsDisabilityInfo, "dsDisabilityInfo");
				dgvDisabilityInfo.DataSource = dsDisabilityInfo.Tables["dsDisabilityInfo"];
			
				SqlDataAdapter oSQLHealthCoverage = new SqlDataAdapter("select * from [834X220_HealthCoverage]", cnn);
				DataSet dsHealthCoverage = new DataSet("dsHealthCoverage");
				oSQLHealthCoverage.Fill(dsHealthCoverage, "dsHealthCoverage");
				dgvHealthCoverage.DataSource = dsHealthCoverage.Tables["dsHealthCoverage"];
			
			
				SqlDataAdapter oSQLIdCard = new SqlDataAdapter("select * from [834X220_IdCard]", cnn);
				DataSet dsIdCard = new DataSet("dsIdCard");
				oSQLIdCard.Fill(dsIdCard, "dsIdCard");
				dgvIdCard.DataSource = dsIdCard.Tables["dsIdCard"];
			
				SqlDataAdapter oSQLProviderInfo = new SqlDataAdapter("select * from [834X220_ProviderInfo]", cnn);
				DataSet dsProviderInfo = new DataSet("dsProviderInfo");
				oSQLProviderInfo.Fill(dsProviderInfo, "dsProviderInfo");
				dgvProviderInfo.DataSource = dsProviderInfo.Tables["dsProviderInfo"];
			
				SqlDataAdapter oSQLCoordinationBenefits = new SqlDataAdapter("select * from [834X220_CoordinationBenefits]", cnn);
				DataSet dsCoordinationBenefits = new DataSet("dsCoordinationBenefits");
				oSQLCoordinationBenefits.Fill(dsCoordinationBenefits, "dsCoordinationBenefits");
				dgvCoordinationBenefits.DataSource = dsCoordinationBenefits.Tables["dsCoordinationBenefits"];

				SqlDataAdapter oSQLCOB_RelatedEntity = new SqlDataAdapter("select * from [834X220_COB_RelatedEntity]", cnn);
				DataSet dsCOB_RelatedEntity = new DataSet("dsCOB_RelatedEntity");
				oSQLCOB_RelatedEntity.Fill(dsCOB_RelatedEntity, "dsCOB_RelatedEntity");
				dgvCOB_RelatedEntity.DataSource = dsCOB_RelatedEntity.Tables["dsCOB_RelatedEntity"];

				SqlDataAdapter oSQLMemberReportingCategories = new SqlDataAdapter("select * from [834X220_MemberReportingCategories]", cnn);
				DataSet dsMemberReportingCategories = new DataSet("dsMemberReportingCategories");
				oSQLMemberReportingCategories.Fill(dsMemberReportingCategories, "dsMemberReportingCategories");
				// If any Fill throws, the grids filled before it keep their data, every later grid
				// stays empty, and the exception escapes Load after finally runs.
				dgvMemberReportingCategories.DataSource = dsMemberReportingCategories.Tables["dsMemberReportingCategories"];
			}
			finally
			{
				// This runs whether every Fill succeeds or one throws partway through.
				cnn.Close();
			}
			
		}

		/// <summary>
		/// When disposing is true, the components container is released first, then the base Form
		/// disposes its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// BeginInit and EndInit wrap each grid so its properties are applied as a batch, and
		/// SuspendLayout and ResumeLayout wrap the whole setup. The grids form three rows of three
		/// at x = 12, 333 and 659, then a bottom row of four 228-wide grids at x = 12, 253, 494 and
		/// 734. For example, 12 + 228 = 240, which leaves a 13-pixel gap before 253.
		/// </summary>
		private void InitializeComponent()
		{
			this.Label2 = new Label();
			this.dgvGroup = new DataGridView();
			this.Label1 = new Label();
			this.dgvInterchange = new DataGridView();
			this.Label3 = new Label();
			this.dgvHeader = new DataGridView();
			this.label8 = new Label();
			this.label6 = new Label();
			this.dgvMemberCustodialResponsiblePerson = new DataGridView();
			this.dgvMemberSupplementId = new DataGridView();
			this.Label4 = new Label();
			this.dgvFileEffectiveDates = new DataGridView();
			this.label7 = new Label();
			this.label5 = new Label();
			this.dgvMemberEmployerSchool = new DataGridView();
			this.dgvMemberDetail = new DataGridView();
			this.dgvMemberLevelDates = new DataGridView();
			this.label9 = new Label();
			this.dgvDisabilityInfo = new DataGridView();
			this.label10 = new Label();
			this.dgvHealthCoverage = new DataGridView();
			this.dgvIdCard = new DataGridView();
			this.dgvProviderInfo = new DataGridView();
			this.dgvCoordinationBenefits = new DataGridView();
			this.dgvMemberReportingCategories = new DataGridView();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.dgvCOB_RelatedEntity = new DataGridView();
			this.label16 = new Label();
			((ISupportInitialize)(this.dgvGroup)).BeginInit();
			((ISupportInitialize)(this.dgvInterchange)).BeginInit();
			((ISupportInitialize)(this.dgvHeader)).BeginInit();
			((ISupportInitialize)(this.dgvMemberCustodialResponsiblePerson)).BeginInit();
			((ISupportInitialize)(this.dgvMemberSupplementId)).BeginInit();
			((ISupportInitialize)(this.dgvFileEffectiveDates)).BeginInit();
			((ISupportInitialize)(this.dgvMemberEmployerSchool)).BeginInit();
			((ISupportInitialize)(this.dgvMemberDetail)).BeginInit();
			((ISupportInitialize)(this.dgvMemberLevelDates)).BeginInit();
			((ISupportInitialize)(this.dgvDisabilityInfo)).BeginInit();
			((ISupportInitialize)(this.dgvHealthCoverage)).BeginInit();
			((ISupportInitialize)(this.dgvIdCard)).BeginInit();
			((ISupportInitialize)(this.dgvProviderInfo)).BeginInit();
			((ISupportInitialize)(this.dgvCoordinationBenefits)).BeginInit();
			((ISupportInitialize)(this.dgvMemberReportingCategories)).BeginInit();
			((ISupportInitialize)(this.dgvCOB_RelatedEntity)).BeginInit();
			this.SuspendLayout();
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new Point(339, 8);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(91, 13);
			this.Label2.TabIndex = 49;
			this.Label2.Text = "Functional Group:";
			// 
			// dgvGroup
			// 
			this.dgvGroup.AllowUserToAddRows = false;
			this.dgvGroup.AllowUserToDeleteRows = false;
			this.dgvGroup.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvGroup.Location = new Point(333, 24);
			this.dgvGroup.Name = "dgvGroup";
			this.dgvGroup.ReadOnly = true;
			this.dgvGroup.Size = new Size(311, 70);
			this.dgvGroup.TabIndex = 48;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new Point(12, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(67, 13);
			this.Label1.TabIndex = 47;
			this.Label1.Text = "Interchange:";
			// 
			// dgvInterchange
			// 
			this.dgvInterchange.AllowUserToAddRows = false;
			this.dgvInterchange.AllowUserToDeleteRows = false;
			this.dgvInterchange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvInterchange.Location = new Point(14, 24);
			this.dgvInterchange.Name = "dgvInterchange";
			this.dgvInterchange.ReadOnly = true;
			this.dgvInterchange.Size = new Size(307, 70);
			this.dgvInterchange.TabIndex = 46;
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new Point(665, 9);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(42, 13);
			this.Label3.TabIndex = 51;
			this.Label3.Text = "Header";
			// 
			// dgvHeader
			// 
			this.dgvHeader.AllowUserToAddRows = false;
			this.dgvHeader.AllowUserToDeleteRows = false;
			this.dgvHeader.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHeader.Location = new Point(658, 24);
			this.dgvHeader.Name = "dgvHeader";
			this.dgvHeader.ReadOnly = true;
			this.dgvHeader.Size = new Size(300, 70);
			this.dgvHeader.TabIndex = 50;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(665, 224);
			this.label8.Name = "label8";
			this.label8.Size = new Size(190, 13);
			this.label8.TabIndex = 63;
			this.label8.Text = "Member Custodial/Responsible Person";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(665, 106);
			this.label6.Name = "label6";
			this.label6.Size = new Size(118, 13);
			this.label6.TabIndex = 62;
			this.label6.Text = "Member Supplement ID";
			// 
			// dgvMemberCustodialResponsiblePerson
			// 
			this.dgvMemberCustodialResponsiblePerson.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberCustodialResponsiblePerson.Location = new Point(659, 240);
			this.dgvMemberCustodialResponsiblePerson.Name = "dgvMemberCustodialResponsiblePerson";
			this.dgvMemberCustodialResponsiblePerson.Size = new Size(303, 89);
			this.dgvMemberCustodialResponsiblePerson.TabIndex = 61;
			// 
			// dgvMemberSupplementId
			// 
			this.dgvMemberSupplementId.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberSupplementId.Location = new Point(659, 122);
			this.dgvMemberSupplementId.Name = "dgvMemberSupplementId";
			this.dgvMemberSupplementId.Size = new Size(303, 89);
			this.dgvMemberSupplementId.TabIndex = 60;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new Point(339, 106);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(99, 13);
			this.Label4.TabIndex = 59;
			this.Label4.Text = "File Effective Dates";
			// 
			// dgvFileEffectiveDates
			// 
			this.dgvFileEffectiveDates.AllowUserToAddRows = false;
			this.dgvFileEffectiveDates.AllowUserToDeleteRows = false;
			this.dgvFileEffectiveDates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFileEffectiveDates.Location = new Point(333, 122);
			this.dgvFileEffectiveDates.Name = "dgvFileEffectiveDates";
			this.dgvFileEffectiveDates.ReadOnly = true;
			this.dgvFileEffectiveDates.Size = new Size(311, 89);
			this.dgvFileEffectiveDates.TabIndex = 58;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(339, 224);
			this.label7.Name = "label7";
			this.label7.Size = new Size(129, 13);
			this.label7.TabIndex = 67;
			this.label7.Text = "Member Employer/School";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(14, 106);
			this.label5.Name = "label5";
			this.label5.Size = new Size(75, 13);
			this.label5.TabIndex = 66;
			this.label5.Text = "Member Detail";
			// 
			// dgvMemberEmployerSchool
			// 
			this.dgvMemberEmployerSchool.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberEmployerSchool.Location = new Point(333, 240);
			this.dgvMemberEmployerSchool.Name = "dgvMemberEmployerSchool";
			this.dgvMemberEmployerSchool.Size = new Size(309, 89);
			this.dgvMemberEmployerSchool.TabIndex = 65;
			// 
			// dgvMemberDetail
			// 
			this.dgvMemberDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberDetail.Location = new Point(12, 122);
			this.dgvMemberDetail.Name = "dgvMemberDetail";
			this.dgvMemberDetail.Size = new Size(309, 89);
			this.dgvMemberDetail.TabIndex = 64;
			// 
			// dgvMemberLevelDates
			// 
			this.dgvMemberLevelDates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberLevelDates.Location = new Point(12, 240);
			this.dgvMemberLevelDates.Name = "dgvMemberLevelDates";
			this.dgvMemberLevelDates.Size = new Size(309, 89);
			this.dgvMemberLevelDates.TabIndex = 68;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new Point(12, 224);
			this.label9.Name = "label9";
			this.label9.Size = new Size(105, 13);
			this.label9.TabIndex = 69;
			this.label9.Text = "Member Level Dates";
			// 
			// dgvDisabilityInfo
			// 
			this.dgvDisabilityInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDisabilityInfo.Location = new Point(12, 359);
			this.dgvDisabilityInfo.Name = "dgvDisabilityInfo";
			this.dgvDisabilityInfo.Size = new Size(309, 86);
			this.dgvDisabilityInfo.TabIndex = 70;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new Point(12, 343);
			this.label10.Name = "label10";
			this.label10.Size = new Size(69, 13);
			this.label10.TabIndex = 71;
			this.label10.Text = "Disability Info";
			// 
			// dgvHealthCoverage
			// 
			this.dgvHealthCoverage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHealthCoverage.Location = new Point(333, 359);
			this.dgvHealthCoverage.Name = "dgvHealthCoverage";
			this.dgvHealthCoverage.Size = new Size(309, 86);
			this.dgvHealthCoverage.TabIndex = 72;
			// 
			// dgvIdCard
			// 
			this.dgvIdCard.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvIdCard.Location = new Point(659, 359);
			this.dgvIdCard.Name = "dgvIdCard";
			this.dgvIdCard.Size = new Size(303, 86);
			this.dgvIdCard.TabIndex = 73;
			// 
			// dgvProviderInfo
			// 
			this.dgvProviderInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvProviderInfo.Location = new Point(12, 477);
			this.dgvProviderInfo.Name = "dgvProviderInfo";
			this.dgvProviderInfo.Size = new Size(228, 86);
			this.dgvProviderInfo.TabIndex = 74;
			// 
			// dgvCoordinationBenefits
			// 
			this.dgvCoordinationBenefits.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCoordinationBenefits.Location = new Point(253, 477);
			this.dgvCoordinationBenefits.Name = "dgvCoordinationBenefits";
			this.dgvCoordinationBenefits.Size = new Size(228, 86);
			this.dgvCoordinationBenefits.TabIndex = 75;
			// 
			// dgvMemberReportingCategories
			// 
			this.dgvMemberReportingCategories.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberReportingCategories.Location = new Point(734, 477);
			this.dgvMemberReportingCategories.Name = "dgvMemberReportingCategories";
			this.dgvMemberReportingCategories.Size = new Size(228, 86);
			this.dgvMemberReportingCategories.TabIndex = 76;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new Point(339, 343);
			this.label11.Name = "label11";
			this.label11.Size = new Size(87, 13);
			this.label11.TabIndex = 77;
			this.label11.Text = "Health Coverage";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new Point(665, 343);
			this.label12.Name = "label12";
			this.label12.Size = new Size(43, 13);
			this.label12.TabIndex = 78;
			this.label12.Text = "ID Card";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new Point(11, 461);
			this.label13.Name = "label13";
			this.label13.Size = new Size(67, 13);
			this.label13.TabIndex = 79;
			this.label13.Text = "Provider Info";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new Point(254, 461);
			this.label14.Name = "label14";
			this.label14.Size = new Size(104, 13);
			this.label14.TabIndex = 80;
			this.label14.Text = "Coordinates Benefits";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new Point(491, 461);
			this.label15.Name = "label15";
			this.label15.Size = new Size(98, 13);
			this.label15.TabIndex = 81;
			this.label15.Text = "COB Related Entity";
			// 
			// dgvCOB_RelatedEntity
			// 
			this.dgvCOB_RelatedEntity.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCOB_RelatedEntity.Location = new Point(494, 477);
			this.dgvCOB_RelatedEntity.Name = "dgvCOB_RelatedEntity";
			this.dgvCOB_RelatedEntity.Size = new Size(228, 86);
			this.dgvCOB_RelatedEntity.TabIndex = 82;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new Point(731, 461);
			this.label16.Name = "label16";
			this.label16.Size = new Size(147, 13);
			this.label16.TabIndex = 83;
			this.label16.Text = "Member Reporting Categories";
			// 
			// frmViewTables
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(974, 600);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.dgvCOB_RelatedEntity);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.dgvMemberReportingCategories);
			this.Controls.Add(this.dgvCoordinationBenefits);
			this.Controls.Add(this.dgvProviderInfo);
			this.Controls.Add(this.dgvIdCard);
			this.Controls.Add(this.dgvHealthCoverage);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.dgvDisabilityInfo);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.dgvMemberLevelDates);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.dgvMemberEmployerSchool);
			this.Controls.Add(this.dgvMemberDetail);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.dgvMemberCustodialResponsiblePerson);
			this.Controls.Add(this.dgvMemberSupplementId);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.dgvFileEffectiveDates);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.dgvHeader);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.dgvGroup);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.dgvInterchange);
			this.Name = "frmViewTables";
			this.Text = "frmViewTables";
			this.Load += new EventHandler(this.frmViewTables_Load);
			((ISupportInitialize)(this.dgvGroup)).EndInit();
			((ISupportInitialize)(this.dgvInterchange)).EndInit();
			((ISupportInitialize)(this.dgvHeader)).EndInit();
			((ISupportInitialize)(this.dgvMemberCustodialResponsiblePerson)).EndInit();
			((ISupportInitialize)(this.dgvMemberSupplementId)).EndInit();
			((ISupportInitialize)(this.dgvFileEffectiveDates)).EndInit();
			((ISupportInitialize)(this.dgvMemberEmployerSchool)).EndInit();
			((ISupportInitialize)(this.dgvMemberDetail)).EndInit();
			((ISupportInitialize)(this.dgvMemberLevelDates)).EndInit();
			((ISupportInitialize)(this.dgvDisabilityInfo)).EndInit();
			((ISupportInitialize)(this.dgvHealthCoverage)).EndInit();
			((ISupportInitialize)(this.dgvIdCard)).EndInit();
			((ISupportInitialize)(this.dgvProviderInfo)).EndInit();
			((ISupportInitialize)(this.dgvCoordinationBenefits)).EndInit();
			((ISupportInitialize)(this.dgvMemberReportingCategories)).EndInit();
			((ISupportInitialize)(this.dgvCOB_RelatedEntity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
