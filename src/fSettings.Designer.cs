namespace DaldeVia
{
    partial class fSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label lbCountry;
        private System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.MenuItem menuOk;
        private System.Windows.Forms.MenuItem menuCancel;
        private System.Windows.Forms.Label lbUsername;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbExportFolder;
        private System.Windows.Forms.Label lbExportFolder;
        private System.Windows.Forms.TextBox tbExtUrl;
        private System.Windows.Forms.Label lbExtUrl;
        private System.Windows.Forms.CheckBox cbSaveImages;
        private System.Windows.Forms.CheckBox cbExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuOk = new System.Windows.Forms.MenuItem();
            this.menuCancel = new System.Windows.Forms.MenuItem();
            this.lbCountry = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.lbUsername = new System.Windows.Forms.Label();
            this.lbPassword = new System.Windows.Forms.Label();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbExportFolder = new System.Windows.Forms.TextBox();
            this.lbExportFolder = new System.Windows.Forms.Label();
            this.tbExtUrl = new System.Windows.Forms.TextBox();
            this.lbExtUrl = new System.Windows.Forms.Label();
            this.cbSaveImages = new System.Windows.Forms.CheckBox();
            this.cbExport = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuOk);
            this.mainMenu1.MenuItems.Add(this.menuCancel);
            // 
            // menuOk
            // 
            this.menuOk.Text = "Ok";
            this.menuOk.Click += new System.EventHandler(this.menuOk_Click);
            // 
            // menuCancel
            // 
            this.menuCancel.Text = "Cancel";
            this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
            // 
            // lbCountry
            // 
            this.lbCountry.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbCountry.ForeColor = System.Drawing.Color.DimGray;
            this.lbCountry.Location = new System.Drawing.Point(3, 0);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(231, 12);
            this.lbCountry.Text = "Select your country";
            // 
            // cbCountry
            // 
            this.cbCountry.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbCountry.Location = new System.Drawing.Point(3, 15);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(230, 19);
            this.cbCountry.TabIndex = 19;
            // 
            // lbUsername
            // 
            this.lbUsername.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbUsername.ForeColor = System.Drawing.Color.DimGray;
            this.lbUsername.Location = new System.Drawing.Point(3, 184);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(231, 12);
            this.lbUsername.Text = "DaldeVia Username (email)";
            // 
            // lbPassword
            // 
            this.lbPassword.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lbPassword.Location = new System.Drawing.Point(3, 220);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(231, 10);
            this.lbPassword.Text = "DaldeVia Password";
            // 
            // tbUsername
            // 
            this.tbUsername.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbUsername.Location = new System.Drawing.Point(3, 199);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(230, 18);
            this.tbUsername.TabIndex = 24;
            this.tbUsername.Text = "anonymous@scanner.example";
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbPassword.Location = new System.Drawing.Point(3, 233);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(230, 18);
            this.tbPassword.TabIndex = 25;
            this.tbPassword.Text = "PASSWORD_PLACEHOLDER";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Location = new System.Drawing.Point(3, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.Location = new System.Drawing.Point(3, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 1);
            // 
            // tbExportFolder
            // 
            this.tbExportFolder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbExportFolder.Location = new System.Drawing.Point(3, 120);
            this.tbExportFolder.Name = "tbExportFolder";
            this.tbExportFolder.Size = new System.Drawing.Size(230, 18);
            this.tbExportFolder.TabIndex = 32;
            // 
            // lbExportFolder
            // 
            this.lbExportFolder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbExportFolder.ForeColor = System.Drawing.Color.DimGray;
            this.lbExportFolder.Location = new System.Drawing.Point(3, 105);
            this.lbExportFolder.Name = "lbExportFolder";
            this.lbExportFolder.Size = new System.Drawing.Size(231, 12);
            this.lbExportFolder.Text = "XML / CSV Export folder";
            // 
            // tbExtUrl
            // 
            this.tbExtUrl.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbExtUrl.Location = new System.Drawing.Point(3, 156);
            this.tbExtUrl.Name = "tbExtUrl";
            this.tbExtUrl.Size = new System.Drawing.Size(230, 18);
            this.tbExtUrl.TabIndex = 40;
            // 
            // lbExtUrl
            // 
            this.lbExtUrl.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbExtUrl.ForeColor = System.Drawing.Color.DimGray;
            this.lbExtUrl.Location = new System.Drawing.Point(3, 141);
            this.lbExtUrl.Name = "lbExtUrl";
            this.lbExtUrl.Size = new System.Drawing.Size(231, 12);
            this.lbExtUrl.Text = "External Url";
            // 
            // cbSaveImages
            // 
            this.cbSaveImages.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbSaveImages.ForeColor = System.Drawing.Color.DimGray;
            this.cbSaveImages.Location = new System.Drawing.Point(3, 47);
            this.cbSaveImages.Name = "cbSaveImages";
            this.cbSaveImages.Size = new System.Drawing.Size(230, 20);
            this.cbSaveImages.TabIndex = 42;
            this.cbSaveImages.Text = "Save decoded images";
            // 
            // cbExport
            // 
            this.cbExport.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbExport.ForeColor = System.Drawing.Color.DimGray;
            this.cbExport.Location = new System.Drawing.Point(3, 73);
            this.cbExport.Name = "cbExport";
            this.cbExport.Size = new System.Drawing.Size(229, 20);
            this.cbExport.TabIndex = 43;
            this.cbExport.Text = "Export Barcodes in XML and CSV";
            // 
            // fSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.cbExport);
            this.Controls.Add(this.cbSaveImages);
            this.Controls.Add(this.tbExtUrl);
            this.Controls.Add(this.lbExtUrl);
            this.Controls.Add(this.tbExportFolder);
            this.Controls.Add(this.lbExportFolder);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.lbUsername);
            this.Controls.Add(this.lbCountry);
            this.Controls.Add(this.cbCountry);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "fSettings";
            this.Text = "DaldeVia Settings";
            this.Load += new System.EventHandler(this.fSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fSettings_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
