using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using LT778;

namespace EvneRia
{
    /// <summary>
    /// The main window: the serial port and language settings, Read and Write, and a grid of the
    /// VFO/MEM, M10, HF and EU channel frequencies held in the one DataLt778 that the comm dialog
    /// reads into and writes from.
    /// </summary>
    public class MainForm : Form
    {
        public static int SpFormTop, LanguageNum;
        public static string sp1PortName, Programmingpassword;

        // Serial port, baud rate and language, each ended by "\r" (see SubFunc).
        public static readonly string IniFileName = Path.Combine(Application.StartupPath, "LT778Set.ini");

        internal DataLt778 dataLt778 = new DataLt778();
        private bool gridLoading;

        private Label lblPort;
        private Label lblLanguage;
        public ComboBox cmbPort;
        public ComboBox cmbLanguage;
        public Button btnRead;
        public Button btnWrite;
        public DataGridView dgvChannels;

        public MainForm()
        {
            SubFunc.CheckIniSetExistOrAdd(IniFileName);
            string[] settings = SubFunc.ReadFileDataOut(IniFileName).Split('\r');
            sp1PortName = settings[0];
            LanguageNum = settings[2] == "English" ? 1 : 0;

            InitializeComponent();
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            cmbPort.Text = sp1PortName;
            cmbLanguage.SelectedIndex = LanguageNum;
            // Each row keeps the table it shows; its number is the entry index + 1.
            AddChannelRows("VFO/MEM", dataLt778.VFOMEMFrequencytable);
            AddChannelRows("M10", dataLt778.M10Frequencytable);
            AddChannelRows("HF", dataLt778.HFFrequencytable);
            AddChannelRows("EU", dataLt778.EUFrequencytable);
            SetText();

            cmbPort.TextChanged += CmbPort_TextChanged;
            cmbLanguage.SelectedIndexChanged += CmbLanguage_SelectedIndexChanged;
            dgvChannels.CellValueChanged += DgvChannels_CellValueChanged;
        }

        private void AddChannelRows(string tableName, string[] table)
        {
            for (int i = 0; i < table.Length; i++)
            {
                int row = dgvChannels.Rows.Add(tableName, i + 1, table[i]);
                dgvChannels.Rows[row].Tag = table;
            }
        }

        /// <summary>
        /// Shows the DataLt778's frequencies again, after the comm dialog has read the radio.
        /// </summary>
        public void CkRefreshData()
        {
            gridLoading = true;
            foreach (DataGridViewRow row in dgvChannels.Rows)
            {
                row.Cells[2].Value = ((string[])row.Tag)[(int)row.Cells[1].Value - 1];
            }
            gridLoading = false;
        }

        private void DgvChannels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (gridLoading || e.RowIndex < 0)
            {
                return;
            }
            // An empty cell is an unused channel, which the write side sends as an empty block.
            DataGridViewRow row = dgvChannels.Rows[e.RowIndex];
            ((string[])row.Tag)[(int)row.Cells[1].Value - 1] = Convert.ToString(row.Cells[2].Value);
        }

        private void CmbPort_TextChanged(object sender, EventArgs e)
        {
            sp1PortName = cmbPort.Text;
            SaveSettings();
        }

        private void CmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            LanguageNum = cmbLanguage.SelectedIndex;
            SaveSettings();
            SetText();
        }

        private void SaveSettings()
        {
            SubFunc.WriteFileDataIn(IniFileName, new string[] { sp1PortName, "9600", LanguageNum == 0 ? "Chinese" : "English" });
        }

        private void SetText()
        {
            lblPort.Text = LanguageNum == 0 ? "串口:" : "Port:";
            lblLanguage.Text = LanguageNum == 0 ? "语言:" : "Language:";
            btnRead.Text = spComForm.CpsReadText_ChEn[LanguageNum, 0];
            btnWrite.Text = spComForm.CpsWrite_ChEn[LanguageNum, 0];
            dgvChannels.Columns[0].HeaderText = LanguageNum == 0 ? "区" : "Table";
            dgvChannels.Columns[1].HeaderText = LanguageNum == 0 ? "信道" : "Channel";
            dgvChannels.Columns[2].HeaderText = LanguageNum == 0 ? "频率 (MHz)" : "Frequency (MHz)";
        }

        private void BtnRead_Click(object sender, EventArgs e)
        {
            OpenComForm(1);
        }

        private void BtnWrite_Click(object sender, EventArgs e)
        {
            OpenComForm(0);
        }

        private void OpenComForm(int cpsRead)
        {
            spComForm.CpsRead = cpsRead;
            // One comm dialog at a time; it sets SpFormTop back to 0 when it closes.
            if (SpFormTop == 0)
            {
                SpFormTop = 1;
                new spComForm(dataLt778, this).Show(this);
            }
        }

        private void InitializeComponent()
        {
            lblPort = new Label();
            lblPort.AutoSize = true;
            lblPort.Location = new Point(12, 16);

            cmbPort = new ComboBox();
            cmbPort.DropDownStyle = ComboBoxStyle.DropDown;
            cmbPort.Location = new Point(80, 12);
            cmbPort.Size = new Size(160, 21);

            lblLanguage = new Label();
            lblLanguage.AutoSize = true;
            lblLanguage.Location = new Point(256, 16);

            cmbLanguage = new ComboBox();
            cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLanguage.Items.AddRange(new object[] { "中文", "English" });
            cmbLanguage.Location = new Point(330, 12);
            cmbLanguage.Size = new Size(100, 21);

            btnRead = new Button();
            btnRead.Location = new Point(12, 44);
            btnRead.Size = new Size(80, 24);
            btnRead.Click += BtnRead_Click;

            btnWrite = new Button();
            btnWrite.Location = new Point(100, 44);
            btnWrite.Size = new Size(80, 24);
            btnWrite.Click += BtnWrite_Click;

            dgvChannels = new DataGridView();
            dgvChannels.Location = new Point(12, 78);
            dgvChannels.Size = new Size(456, 470);
            dgvChannels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvChannels.AllowUserToAddRows = false;
            dgvChannels.AllowUserToDeleteRows = false;
            dgvChannels.RowHeadersVisible = false;
            dgvChannels.ColumnCount = 3;
            dgvChannels.Columns[0].ReadOnly = true;
            dgvChannels.Columns[1].ReadOnly = true;
            dgvChannels.Columns[2].Width = 200;

            ClientSize = new Size(480, 560);
            Text = "LT778";
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(lblPort);
            Controls.Add(cmbPort);
            Controls.Add(lblLanguage);
            Controls.Add(cmbLanguage);
            Controls.Add(btnRead);
            Controls.Add(btnWrite);
            Controls.Add(dgvChannels);
        }
    }
}
