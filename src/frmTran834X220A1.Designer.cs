using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using Edidev.FrameworkEDIx64;

namespace cSharp_Tran834
{
    public partial class frmTran834X220A1 : Form
    {
        private void btnEdifile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();

            fd.Filter = "EDI Files|*.X12;*.edi;*.txt;*.dat";
            fd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            fd.FileName = txtEdiFile.Text;
            fd.ShowDialog();
            txtEdiFile.Text = fd.FileName;

            if (txtEdiFile.Text.Trim().Length > 0)
            {
                btnTranslate.Enabled = true;
                btnTranFolder.Enabled = false;
            }
        }

        private void btnViewTables_Click(object sender, EventArgs e)
        {
            frmViewTables f = new frmViewTables();
            f.Show();
        }

        private void btnDelRec_Click(object sender, EventArgs e)
        {
            SqlDataAdapter oAdapter = new SqlDataAdapter();

            oConnection = new SqlConnection(sConnection);
            oConnection.Open();

            String sSQL = "delete [834X220_MemberReportingCategories]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_COB_RelatedEntity]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_CoordinationBenefits]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_ProviderInfo]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_IdCard]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_HealthCoverage]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_DisabilityInfo]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_MemberCustodialResponsiblePerson]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_MemberEmployerSchool]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_MemberLevelDates]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_MemberSupplementId]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_MemberDetail]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_FileEffectiveDates]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [834X220_Header]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();


            sSQL = "delete [FuncGroup]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();

            sSQL = "delete [Interchange]";
            oAdapter.DeleteCommand = new SqlCommand(sSQL, oConnection);
            oAdapter.DeleteCommand.ExecuteNonQuery();


            oAdapter.Dispose();
            oConnection.Close();

            MessageBox.Show("Done");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTranslate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEdifile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEdiFile = new System.Windows.Forms.TextBox();
            this.btnDelRec = new System.Windows.Forms.Button();
            this.btnViewTables = new System.Windows.Forms.Button();
            this.btnTranFolder = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnTranslate
            // 
            this.btnTranslate.Location = new System.Drawing.Point(111, 150);
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.Size = new System.Drawing.Size(143, 47);
            this.btnTranslate.TabIndex = 0;
            this.btnTranslate.Text = "Translate";
            this.btnTranslate.UseVisualStyleBackColor = true;
            this.btnTranslate.Click += new System.EventHandler(this.btnTranslate_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(75, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 10;
            // 
            // btnEdifile
            // 
            this.btnEdifile.Location = new System.Drawing.Point(716, 72);
            this.btnEdifile.Name = "btnEdifile";
            this.btnEdifile.Size = new System.Drawing.Size(58, 23);
            this.btnEdifile.TabIndex = 9;
            this.btnEdifile.Text = "...";
            this.btnEdifile.UseVisualStyleBackColor = true;
            this.btnEdifile.Click += new System.EventHandler(this.btnEdifile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 8;
            // 
            // txtEdiFile
            // 
            this.txtEdiFile.Location = new System.Drawing.Point(78, 75);
            this.txtEdiFile.Name = "txtEdiFile";
            this.txtEdiFile.Size = new System.Drawing.Size(632, 20);
            this.txtEdiFile.TabIndex = 7;
            // 
            // btnDelRec
            // 
            this.btnDelRec.Location = new System.Drawing.Point(577, 150);
            this.btnDelRec.Name = "btnDelRec";
            this.btnDelRec.Size = new System.Drawing.Size(121, 47);
            this.btnDelRec.TabIndex = 12;
            this.btnDelRec.Text = "Delete Records";
            this.btnDelRec.UseVisualStyleBackColor = true;
            this.btnDelRec.Click += new System.EventHandler(this.btnDelRec_Click);
            // 
            // btnViewTables
            // 
            this.btnViewTables.Location = new System.Drawing.Point(436, 150);
            this.btnViewTables.Name = "btnViewTables";
            this.btnViewTables.Size = new System.Drawing.Size(121, 47);
            this.btnViewTables.TabIndex = 11;
            this.btnViewTables.Text = "View Tables";
            this.btnViewTables.UseVisualStyleBackColor = true;
            this.btnViewTables.Click += new System.EventHandler(this.btnViewTables_Click);
            // 
            // btnTranFolder
            // 
            this.btnTranFolder.Location = new System.Drawing.Point(273, 150);
            this.btnTranFolder.Name = "btnTranFolder";
            this.btnTranFolder.Size = new System.Drawing.Size(143, 47);
            this.btnTranFolder.TabIndex = 16;
            this.btnTranFolder.Text = "Translate from folder";
            this.btnTranFolder.UseVisualStyleBackColor = true;
            this.btnTranFolder.Click += new System.EventHandler(this.btnTranFolder_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(75, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "834 5010X220A1  EDI file:";
            // 
            // frmTran834X220A1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 254);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnTranFolder);
            this.Controls.Add(this.btnDelRec);
            this.Controls.Add(this.btnViewTables);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnEdifile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEdiFile);
            this.Controls.Add(this.btnTranslate);
            this.Name = "frmTran834X220A1";
            this.Text = "Translate an X12 834 5010X220A1 EDI file a SQL Database";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
