namespace SwPlcVersion
{
    internal class VersionForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox descriptionTextBox;

        public VersionForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose. base.Dispose then
            // releases the form and its child controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.logoPictureBox.Location = new System.Drawing.Point(12, 12);
            this.logoPictureBox.Size = new System.Drawing.Size(96, 96);
            this.logoPictureBox.TabStop = false;
            this.titleLabel.Location = new System.Drawing.Point(120, 12);
            this.titleLabel.Size = new System.Drawing.Size(300, 20);
            this.titleLabel.Text = AppStrings.Title;
            this.versionLabel.Location = new System.Drawing.Point(120, 40);
            this.versionLabel.Size = new System.Drawing.Size(300, 20);
            this.versionLabel.Text = "Version " + AppStrings.Version;
            this.copyrightLabel.Location = new System.Drawing.Point(120, 68);
            this.copyrightLabel.Size = new System.Drawing.Size(300, 20);
            this.copyrightLabel.Text = AppStrings.Copyright;
            this.descriptionTextBox.Location = new System.Drawing.Point(12, 120);
            this.descriptionTextBox.Size = new System.Drawing.Size(408, 100);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descriptionTextBox.TabStop = false;
            this.descriptionTextBox.Text = AppStrings.Description;
            this.okButton.Location = new System.Drawing.Point(345, 232);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += this.OkButtonClick;
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(432, 267);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = AppStrings.Title;
        }

        private void OkButtonClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sequential unsafe struct with inline fixed buffers: two signature bytes, a block of four
        /// ushorts, a block of ten ushorts, and an int Offset at the end.
        /// </summary>
        private unsafe struct FileHeader
        {
            public fixed byte Signature[2];
            public ushort Major;
            public ushort Minor;
            public ushort Build;
            public ushort Revision;
            public ushort Year;
            public ushort Month;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Flags;
            public ushort Checksum;
            public ushort Reserved;
            public fixed ushort WordBlock[4];
            public ushort Count;
            public ushort Length;
            public fixed ushort ExtendedBlock[10];
            public int Offset;
        }
    }
}
