namespace DaldeVia
{
    partial class fGrabber
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fGrabber));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuEAN8 = new System.Windows.Forms.MenuItem();
            this.menuEAN13 = new System.Windows.Forms.MenuItem();
            this.menuCODE39 = new System.Windows.Forms.MenuItem();
            this.menuCODE128 = new System.Windows.Forms.MenuItem();
            this.menuUPCA = new System.Windows.Forms.MenuItem();
            this.menuUPCE = new System.Windows.Forms.MenuItem();
            this.menuDM = new System.Windows.Forms.MenuItem();
            this.menuQR = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuQL = new System.Windows.Forms.MenuItem();
            this.menuQM = new System.Windows.Forms.MenuItem();
            this.menuQH = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuRDef = new System.Windows.Forms.MenuItem();
            this.menuR320 = new System.Windows.Forms.MenuItem();
            this.menuR640 = new System.Windows.Forms.MenuItem();
            this.menuR1024 = new System.Windows.Forms.MenuItem();
            this.menuR1600 = new System.Windows.Forms.MenuItem();
            this.menuR1280 = new System.Windows.Forms.MenuItem();
            this.menuR2048 = new System.Windows.Forms.MenuItem();
            this.menuOptions2 = new System.Windows.Forms.MenuItem();
            this.menuTryHard = new System.Windows.Forms.MenuItem();
            this.menuLiveMode = new System.Windows.Forms.MenuItem();
            this.menuUserSettings = new System.Windows.Forms.MenuItem();
            this.menuDecode = new System.Windows.Forms.MenuItem();
            this.menuCapture = new System.Windows.Forms.MenuItem();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.lbDuration = new System.Windows.Forms.Label();
            this.lbResolution = new System.Windows.Forms.Label();
            this.lbFormat = new System.Windows.Forms.Label();
            this.pbBackground = new System.Windows.Forms.PictureBox();
            this.btGrab1 = new System.Windows.Forms.PictureBox();
            this.btEdit = new System.Windows.Forms.PictureBox();
            this.pnAbout = new System.Windows.Forms.Panel();
            this.lbPowered = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lbAbout5 = new System.Windows.Forms.Label();
            this.lbAbout4 = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbAboutVer = new System.Windows.Forms.Label();
            this.btUpload = new System.Windows.Forms.PictureBox();
            this.btDownload = new System.Windows.Forms.PictureBox();
            this.lbCountry = new System.Windows.Forms.Label();
            this.lbItemType = new System.Windows.Forms.Label();
            this.pbAmazon = new System.Windows.Forms.PictureBox();
            this.pbBZilla = new System.Windows.Forms.PictureBox();
            this.tmAutoGrab = new System.Windows.Forms.Timer();
            this.tmAutoFocus = new System.Windows.Forms.Timer();
            this.pbBrowse = new System.Windows.Forms.PictureBox();
            this.pnAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuFile);
            this.mainMenu.MenuItems.Add(this.menuOptions);
            // 
            // menuFile
            // 
            this.menuFile.MenuItems.Add(this.menuAbout);
            this.menuFile.MenuItems.Add(this.menuExit);
            this.menuFile.Text = "&File";
            // 
            // menuAbout
            // 
            this.menuAbout.Text = "&About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // menuExit
            // 
            this.menuExit.Text = "&Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.MenuItems.Add(this.menuItem1);
            this.menuOptions.MenuItems.Add(this.menuItem2);
            this.menuOptions.MenuItems.Add(this.menuItem4);
            this.menuOptions.MenuItems.Add(this.menuOptions2);
            this.menuOptions.MenuItems.Add(this.menuUserSettings);
            this.menuOptions.MenuItems.Add(this.menuDecode);
            this.menuOptions.MenuItems.Add(this.menuCapture);
            this.menuOptions.Text = "Advanced";
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuEAN8);
            this.menuItem1.MenuItems.Add(this.menuEAN13);
            this.menuItem1.MenuItems.Add(this.menuCODE39);
            this.menuItem1.MenuItems.Add(this.menuCODE128);
            this.menuItem1.MenuItems.Add(this.menuUPCA);
            this.menuItem1.MenuItems.Add(this.menuUPCE);
            this.menuItem1.MenuItems.Add(this.menuDM);
            this.menuItem1.MenuItems.Add(this.menuQR);
            this.menuItem1.Text = "Formats";
            // 
            // menuEAN8
            // 
            this.menuEAN8.Text = "EAN-8";
            this.menuEAN8.Click += new System.EventHandler(this.menuEAN8_Click);
            // 
            // menuEAN13
            // 
            this.menuEAN13.Checked = true;
            this.menuEAN13.Text = "EAN-13";
            this.menuEAN13.Click += new System.EventHandler(this.menuEAN13_Click);
            // 
            // menuCODE39
            // 
            this.menuCODE39.Text = "CODE-39";
            this.menuCODE39.Click += new System.EventHandler(this.menuCODE39_Click);
            // 
            // menuCODE128
            // 
            this.menuCODE128.Checked = true;
            this.menuCODE128.Text = "CODE-128";
            this.menuCODE128.Click += new System.EventHandler(this.menuCODE128_Click);
            // 
            // menuUPCA
            // 
            this.menuUPCA.Text = "UPC-A";
            this.menuUPCA.Click += new System.EventHandler(this.menuUPCA_Click);
            // 
            // menuUPCE
            // 
            this.menuUPCE.Text = "UPC-E";
            this.menuUPCE.Click += new System.EventHandler(this.menuUPCE_Click);
            // 
            // menuDM
            // 
            this.menuDM.Text = "DataMatrix";
            this.menuDM.Click += new System.EventHandler(this.menuDM_Click);
            // 
            // menuQR
            // 
            this.menuQR.Text = "QR";
            this.menuQR.Click += new System.EventHandler(this.menuQR_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuQL);
            this.menuItem2.MenuItems.Add(this.menuQM);
            this.menuItem2.MenuItems.Add(this.menuQH);
            this.menuItem2.Text = "Quality";
            // 
            // menuQL
            // 
            this.menuQL.Checked = true;
            this.menuQL.Text = "Low";
            this.menuQL.Click += new System.EventHandler(this.menuQL_Click);
            // 
            // menuQM
            // 
            this.menuQM.Text = "Medium";
            this.menuQM.Click += new System.EventHandler(this.menuQM_Click);
            // 
            // menuQH
            // 
            this.menuQH.Text = "High";
            this.menuQH.Click += new System.EventHandler(this.menuQH_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.MenuItems.Add(this.menuRDef);
            this.menuItem4.MenuItems.Add(this.menuR320);
            this.menuItem4.MenuItems.Add(this.menuR640);
            this.menuItem4.MenuItems.Add(this.menuR1024);
            this.menuItem4.MenuItems.Add(this.menuR1280);
            this.menuItem4.MenuItems.Add(this.menuR1600);
            this.menuItem4.MenuItems.Add(this.menuR2048);
            this.menuItem4.Text = "Resolution";
            // 
            // menuRDef
            // 
            this.menuRDef.Checked = true;
            this.menuRDef.Text = "Default";
            this.menuRDef.Click += new System.EventHandler(this.menuRDef_Click);
            // 
            // menuR320
            // 
            this.menuR320.Text = "320x240";
            this.menuR320.Click += new System.EventHandler(this.menuR320_Click);
            // 
            // menuR640
            // 
            this.menuR640.Text = "640x480";
            this.menuR640.Click += new System.EventHandler(this.menuR640_Click);
            // 
            // menuR1024
            // 
            this.menuR1024.Text = "1024x768";
            this.menuR1024.Click += new System.EventHandler(this.menuR1024_Click);
            // 
            // menuR1280
            // 
            this.menuR1280.Text = "1280x960";
            this.menuR1280.Click += new System.EventHandler(this.menuR1280_Click);
            // 
            // menuR1600
            // 
            this.menuR1600.Text = "1600x1200";
            this.menuR1600.Click += new System.EventHandler(this.menuR1600_Click);
            // 
            // menuR2048
            // 
            this.menuR2048.Text = "2048x1536";
            this.menuR2048.Click += new System.EventHandler(this.menuR2048_Click);
            // 
            // menuOptions2
            // 
            this.menuOptions2.MenuItems.Add(this.menuTryHard);
            this.menuOptions2.MenuItems.Add(this.menuLiveMode);
            this.menuOptions2.Text = "Options";
            // 
            // menuTryHard
            // 
            this.menuTryHard.Text = "Enhanced Check";
            this.menuTryHard.Click += new System.EventHandler(this.menuTryHard_Click);
            // 
            // menuLiveMode
            // 
            this.menuLiveMode.Text = "Live Scanning Mode";
            this.menuLiveMode.Click += new System.EventHandler(this.menuLiveMode_Click);
            // 
            // menuUserSettings
            // 
            this.menuUserSettings.Text = "Settings";
            this.menuUserSettings.Click += new System.EventHandler(this.menuUserSettings_Click);
            // 
            // menuDecode
            // 
            this.menuDecode.Text = "Decode";
            this.menuDecode.Click += new System.EventHandler(this.menuDecode_Click);
            // 
            // menuCapture
            // 
            this.menuCapture.Text = "Capture";
            this.menuCapture.Click += new System.EventHandler(this.menuCapture_Click);
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.Color.Silver;
            this.pbImage.Location = new System.Drawing.Point(6, 4);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(154, 164);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lbBarcode
            // 
            this.lbBarcode.BackColor = System.Drawing.Color.LightGray;
            this.lbBarcode.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lbBarcode.ForeColor = System.Drawing.Color.Black;
            this.lbBarcode.Location = new System.Drawing.Point(5, 176);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(232, 55);
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbDuration
            // 
            this.lbDuration.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lbDuration.ForeColor = System.Drawing.Color.DimGray;
            this.lbDuration.Location = new System.Drawing.Point(167, 157);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.Size = new System.Drawing.Size(70, 12);
            this.lbDuration.Text = "-";
            this.lbDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbResolution
            // 
            this.lbResolution.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lbResolution.ForeColor = System.Drawing.Color.DimGray;
            this.lbResolution.Location = new System.Drawing.Point(5, 251);
            this.lbResolution.Name = "lbResolution";
            this.lbResolution.Size = new System.Drawing.Size(90, 12);
            this.lbResolution.Text = "-";
            // 
            // lbFormat
            // 
            this.lbFormat.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lbFormat.ForeColor = System.Drawing.Color.DimGray;
            this.lbFormat.Location = new System.Drawing.Point(147, 251);
            this.lbFormat.Name = "lbFormat";
            this.lbFormat.Size = new System.Drawing.Size(90, 12);
            this.lbFormat.Text = "-";
            this.lbFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pbBackground
            // 
            this.pbBackground.BackColor = System.Drawing.Color.Black;
            this.pbBackground.Location = new System.Drawing.Point(5, 3);
            this.pbBackground.Name = "pbBackground";
            this.pbBackground.Size = new System.Drawing.Size(156, 166);
            this.pbBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // btGrab1
            // 
            this.btGrab1.BackColor = System.Drawing.Color.LightGray;
            this.btGrab1.Image = ((System.Drawing.Image)(resources.GetObject("btGrab1.Image")));
            this.btGrab1.Location = new System.Drawing.Point(104, 234);
            this.btGrab1.Name = "btGrab1";
            this.btGrab1.Size = new System.Drawing.Size(32, 32);
            this.btGrab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btGrab1.Click += new System.EventHandler(this.btGrab1_Click);
            // 
            // btEdit
            // 
            this.btEdit.BackColor = System.Drawing.Color.LightGray;
            this.btEdit.Image = ((System.Drawing.Image)(resources.GetObject("btEdit.Image")));
            this.btEdit.Location = new System.Drawing.Point(205, 44);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(32, 32);
            this.btEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btEdit.Visible = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // pnAbout
            // 
            this.pnAbout.BackColor = System.Drawing.Color.Gainsboro;
            this.pnAbout.Controls.Add(this.lbPowered);
            this.pnAbout.Controls.Add(this.pbLogo);
            this.pnAbout.Controls.Add(this.lbAbout5);
            this.pnAbout.Controls.Add(this.lbAbout4);
            this.pnAbout.Controls.Add(this.lbTitle);
            this.pnAbout.Controls.Add(this.lbAboutVer);
            this.pnAbout.Location = new System.Drawing.Point(235, 1);
            this.pnAbout.Name = "pnAbout";
            this.pnAbout.Size = new System.Drawing.Size(238, 186);
            this.pnAbout.Visible = false;
            this.pnAbout.Click += new System.EventHandler(this.pnAbout_Click);
            // 
            // lbPowered
            // 
            this.lbPowered.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lbPowered.ForeColor = System.Drawing.Color.Black;
            this.lbPowered.Location = new System.Drawing.Point(3, 130);
            this.lbPowered.Name = "lbPowered";
            this.lbPowered.Size = new System.Drawing.Size(198, 18);
            this.lbPowered.Text = "Powered by ZXing 1.3";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Gainsboro;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(4, 5);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(32, 22);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lbAbout5
            // 
            this.lbAbout5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lbAbout5.Location = new System.Drawing.Point(3, 154);
            this.lbAbout5.Name = "lbAbout5";
            this.lbAbout5.Size = new System.Drawing.Size(198, 18);
            this.lbAbout5.Text = "© 2009 - Pelvenia Studios";
            // 
            // lbAbout4
            // 
            this.lbAbout4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbAbout4.Location = new System.Drawing.Point(3, 75);
            this.lbAbout4.Name = "lbAbout4";
            this.lbAbout4.Size = new System.Drawing.Size(198, 13);
            this.lbAbout4.Text = "Coded by S. Gallevo";
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lbTitle.Location = new System.Drawing.Point(42, 5);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(125, 20);
            this.lbTitle.Text = "DaldeVia";
            // 
            // lbAboutVer
            // 
            this.lbAboutVer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbAboutVer.Location = new System.Drawing.Point(42, 25);
            this.lbAboutVer.Name = "lbAboutVer";
            this.lbAboutVer.Size = new System.Drawing.Size(125, 18);
            this.lbAboutVer.Text = "version 0.9.5";
            // 
            // btUpload
            // 
            this.btUpload.BackColor = System.Drawing.Color.LightGray;
            this.btUpload.Image = ((System.Drawing.Image)(resources.GetObject("btUpload.Image")));
            this.btUpload.Location = new System.Drawing.Point(205, 3);
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(32, 32);
            this.btUpload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // btDownload
            // 
            this.btDownload.BackColor = System.Drawing.Color.LightGray;
            this.btDownload.Image = ((System.Drawing.Image)(resources.GetObject("btDownload.Image")));
            this.btDownload.Location = new System.Drawing.Point(167, 4);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(32, 32);
            this.btDownload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btDownload.Visible = false;
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // lbCountry
            // 
            this.lbCountry.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lbCountry.ForeColor = System.Drawing.Color.DimGray;
            this.lbCountry.Location = new System.Drawing.Point(147, 236);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(90, 12);
            this.lbCountry.Text = "-";
            this.lbCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbItemType
            // 
            this.lbItemType.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.lbItemType.ForeColor = System.Drawing.Color.DimGray;
            this.lbItemType.Location = new System.Drawing.Point(4, 236);
            this.lbItemType.Name = "lbItemType";
            this.lbItemType.Size = new System.Drawing.Size(90, 12);
            this.lbItemType.Text = "-";
            // 
            // pbAmazon
            // 
            this.pbAmazon.BackColor = System.Drawing.Color.LightGray;
            this.pbAmazon.Image = ((System.Drawing.Image)(resources.GetObject("pbAmazon.Image")));
            this.pbAmazon.Location = new System.Drawing.Point(205, 82);
            this.pbAmazon.Name = "pbAmazon";
            this.pbAmazon.Size = new System.Drawing.Size(32, 32);
            this.pbAmazon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAmazon.Tag = "";
            this.pbAmazon.Visible = false;
            this.pbAmazon.Click += new System.EventHandler(this.pbAmazon_Click);
            // 
            // pbBZilla
            // 
            this.pbBZilla.BackColor = System.Drawing.Color.White;
            this.pbBZilla.Image = ((System.Drawing.Image)(resources.GetObject("pbBZilla.Image")));
            this.pbBZilla.Location = new System.Drawing.Point(0, 271);
            this.pbBZilla.Name = "pbBZilla";
            this.pbBZilla.Size = new System.Drawing.Size(240, 80);
            this.pbBZilla.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBZilla.Tag = "";
            // 
            // tmAutoGrab
            // 
            this.tmAutoGrab.Interval = 25;
            this.tmAutoGrab.Tick += new System.EventHandler(this.tmAutoGrab_Tick);
            // 
            // tmAutoFocus
            // 
            this.tmAutoFocus.Interval = 3500;
            this.tmAutoFocus.Tick += new System.EventHandler(this.tmAutoFocus_Tick);
            // 
            // pbBrowse
            // 
            this.pbBrowse.BackColor = System.Drawing.Color.LightGray;
            this.pbBrowse.Image = ((System.Drawing.Image)(resources.GetObject("pbBrowse.Image")));
            this.pbBrowse.Location = new System.Drawing.Point(167, 82);
            this.pbBrowse.Name = "pbBrowse";
            this.pbBrowse.Size = new System.Drawing.Size(32, 32);
            this.pbBrowse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBrowse.Tag = "";
            this.pbBrowse.Visible = false;
            this.pbBrowse.Click += new System.EventHandler(this.pbBrowse_Click);
            // 
            // fGrabber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(240, 348);
            this.Controls.Add(this.pnAbout);
            this.Controls.Add(this.pbBrowse);
            this.Controls.Add(this.pbBZilla);
            this.Controls.Add(this.pbAmazon);
            this.Controls.Add(this.lbItemType);
            this.Controls.Add(this.lbCountry);
            this.Controls.Add(this.btDownload);
            this.Controls.Add(this.btUpload);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btGrab1);
            this.Controls.Add(this.lbFormat);
            this.Controls.Add(this.lbResolution);
            this.Controls.Add(this.lbDuration);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.pbBackground);
            this.Controls.Add(this.lbBarcode);
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "fGrabber";
            this.Text = "DaldeVia";
            this.Load += new System.EventHandler(this.fGrabber_Load);
            this.Activated += new System.EventHandler(this.fGrabber_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fGrabber_KeyDown);
            this.pnAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Collections.Generic.List<DaldeVia.Utils.CameraResolution> resolutions = new System.Collections.Generic.List<DaldeVia.Utils.CameraResolution>();

        #endregion

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Label lbBarcode;
        private System.Windows.Forms.Label lbDuration;
        private System.Windows.Forms.MenuItem menuOptions;
        private System.Windows.Forms.MenuItem menuEAN13;
        private System.Windows.Forms.MenuItem menuCODE128;
        private System.Windows.Forms.MenuItem menuDM;
        private System.Windows.Forms.MenuItem menuTryHard;
        private System.Windows.Forms.MenuItem menuQR;
        private System.Windows.Forms.MenuItem menuCODE39;
        private System.Windows.Forms.MenuItem menuEAN8;
        private System.Windows.Forms.MenuItem menuUPCA;
        private System.Windows.Forms.MenuItem menuUPCE;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuQL;
        private System.Windows.Forms.MenuItem menuQM;
        private System.Windows.Forms.MenuItem menuQH;
        private System.Windows.Forms.MenuItem menuOptions2;
        private System.Windows.Forms.Label lbResolution;
        private System.Windows.Forms.Label lbFormat;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuRDef;
        private System.Windows.Forms.MenuItem menuR320;
        private System.Windows.Forms.MenuItem menuR640;
        private System.Windows.Forms.MenuItem menuR1024;
        private System.Windows.Forms.MenuItem menuR1600;
        private System.Windows.Forms.PictureBox pbBackground;
        private System.Windows.Forms.MenuItem menuR1280;
        private System.Windows.Forms.MenuItem menuR2048;
        private System.Windows.Forms.PictureBox btGrab1;
        private System.Windows.Forms.PictureBox btEdit;
        private System.Windows.Forms.MenuItem menuAbout;
        internal System.Windows.Forms.Panel pnAbout;
        internal System.Windows.Forms.Label lbAbout5;
        internal System.Windows.Forms.Label lbAbout4;
        internal System.Windows.Forms.Label lbTitle;
        internal System.Windows.Forms.Label lbAboutVer;
        private System.Windows.Forms.PictureBox btUpload;
        private System.Windows.Forms.PictureBox btDownload;
        private System.Windows.Forms.PictureBox pbLogo;
        internal System.Windows.Forms.Label lbPowered;
        private System.Windows.Forms.Label lbCountry;
        private System.Windows.Forms.Label lbItemType;
        private System.Windows.Forms.PictureBox pbAmazon;
        private System.Windows.Forms.MenuItem menuUserSettings;
        private System.Windows.Forms.MenuItem menuDecode;
        private System.Windows.Forms.PictureBox pbBZilla;
        private System.Windows.Forms.Timer tmAutoGrab;
        private System.Windows.Forms.Timer tmAutoFocus;
        private System.Windows.Forms.MenuItem menuLiveMode;
        private System.Windows.Forms.MenuItem menuCapture;
        private System.Windows.Forms.PictureBox pbBrowse;

    }
}
