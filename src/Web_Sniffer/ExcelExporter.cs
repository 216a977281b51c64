/*
 * Lets a user save one chosen XPath under an object name as a row of an Excel workbook that serves
 * as a repository. Checking one of three radio buttons copies the matching constructor string into
 * the read-only txtXPath box. The repository path comes from picking a file or from creating a
 * workbook with an ObjectRepository sheet. That path is kept in both txtRepository and strRepo, so
 * callers can read it back through FileRepository. Export then inserts the object name and the
 * txtXPath text as one row through the ACE OLE DB provider.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Web_Sniffer
{
    public partial class ExcelExporter : Form
    {
        private string XPath;
        private string SystemXPath;
        private string CustomXPath;
        /// <summary>
        /// Null until a non-empty path reaches the constructor, a file is picked or a workbook is
        /// created; while it is unset txtRepository is empty too, and Export asks for a repository.
        /// </summary>
        private string strRepo;

        public ExcelExporter(string strXPath, string strSystemXPath, string strCustomXPath, string strFileRepository)
        {
            this.XPath = strXPath;
            this.SystemXPath = strSystemXPath;
            this.CustomXPath = strCustomXPath;
            InitializeComponent();
            if (strFileRepository != null && strFileRepository.Length > 0)
            {
                txtRepository.Text = strFileRepository;
                strRepo = strFileRepository;
            }
        }

        public string FileRepository
        {
            get
            {
                return strRepo;
            }
        }

        private void rdoXPath_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked, so only the newly checked button writes to txtXPath.
            if (rdoXPath.Checked)
            {
                this.txtXPath.Text = this.XPath;
            }
        }

        private void rdoSysXPath_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSysXPath.Checked)
            {
                this.txtXPath.Text = this.SystemXPath;
            }
        }

        private void rdoCusXPath_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCusXPath.Checked)
            {
                if (this.CustomXPath != null && this.CustomXPath.Length > 0)
                {
                    this.txtXPath.Text = this.CustomXPath;
                }
                else
                {
                    MessageBox.Show("Custom XPath not available. Please create custom xpaath to use.", "Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    // Unchecking here raises CheckedChanged again with Checked false, which this
                    // branch ignores; txtXPath keeps whatever the previous choice put in it.
                    rdoCusXPath.Checked = false;
                }
            }
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
           using OpenFileDialog  FileChooser =new OpenFileDialog();
            if (FileChooser.ShowDialog() == DialogResult.OK)
            {
                txtRepository.Text=FileChooser.FileName;
                strRepo = txtRepository.Text;
            }
        }

        private void btnCreateRepository_Click(object sender, EventArgs e)
        {
            using FolderBrowserDialog ffd = new FolderBrowserDialog();
            ffd.ShowDialog();
            // InputBox returns an empty string when cancelled, which the check below treats like a
            // missing name; the folder dialog's result is ignored and only SelectedPath is tested.
            string strFilename = Microsoft.VisualBasic.Interaction.InputBox("Enter file name to create repository", "Repository Name", "test", -1, -1);
            string strDirName = ffd.SelectedPath;
            if (strDirName != null && strDirName.Length > 0 && strFilename.Length > 0)
            {
                // For a folder C:\Repo and the default name test this opens C:\Repo\test.xls;
                // HDR=Yes makes the first sheet row hold column names, which CREATE TABLE writes
                // as PropertyName and PropertyValue.
                string strConnString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strDirName + "\\" + strFilename + ".xls;Extended Properties='Excel 12.0;HDR=Yes'";
                OleDbConnection Conn = new OleDbConnection(strConnString);
                try
                {
                    Conn.Open();
                    OleDbCommand createSchemaCmd = new OleDbCommand("CREATE TABLE [ObjectRepository] ([PropertyName] string, [PropertyValue] MEMO)", Conn);
                    createSchemaCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error occurred: " + ex.Message);
                    return;
                }
                finally
                {
                    if (Conn != null)
                    {
                        Conn.Dispose();
                    }
                }
                MessageBox.Show("Repository Created.");
                this.txtRepository.Text = strDirName + "\\" + strFilename + ".xls";
                strRepo = this.txtRepository.Text;
            }
            
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try {
                if (txtObjectName.Text.Length > 0)
                {
                    //Do export to repository.
                    if (txtRepository.Text.Length == 0)
                    {
                        MessageBox.Show("Select/Create a repository");
                        return;
                    }

                    using (OleDbConnection oledbConnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + this.txtRepository.Text +";Extended Properties='Excel 12.0;HDR=Yes'"))
                    {
                        oledbConnection.Open();
                        OleDbCommand command = oledbConnection.CreateCommand();
                        // [ObjectRepository$] addresses the sheet that the create step names
                        // ObjectRepository. OLE DB binds parameters by position, not by name, so
                        // the two values must be added in column order.
                        command.CommandText = "insert into [ObjectRepository$] values(@PropName, @PropVal)";
                        command.Parameters.AddWithValue("@PropName", txtObjectName.Text);
                        // txtXPath is empty unless a radio button has been checked; nothing looks
                        // for an existing row with the same name, so each click appends a new row.
                        command.Parameters.AddWithValue("@PropVal", txtXPath.Text);

                       command.ExecuteNonQuery();
                    }
                    MessageBox.Show("Property exported.");
                }
                else
                {
                    MessageBox.Show("Provide name for the object.");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error occurred: "+ex.Message);
            }
            
        }


    }
}
