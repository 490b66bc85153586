namespace DaldeVia
{
    partial class fItemEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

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
            this.mOk = new System.Windows.Forms.MenuItem();
            this.mPrices = new System.Windows.Forms.MenuItem();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.lbCompanyName = new System.Windows.Forms.Label();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.lbItemName = new System.Windows.Forms.Label();
            this.tbItemName = new System.Windows.Forms.TextBox();
            this.lbAuthor = new System.Windows.Forms.Label();
            this.tbAuthor = new System.Windows.Forms.TextBox();
            this.lbItemType = new System.Windows.Forms.Label();
            this.cbItemType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mOk);
            this.mainMenu1.MenuItems.Add(this.mPrices);
            // 
            // mOk
            // 
            this.mOk.Text = "Ok";
            this.mOk.Click += new System.EventHandler(this.mOk_Click);
            // 
            // mPrices
            // 
            this.mPrices.Text = "Prices";
            this.mPrices.Click += new System.EventHandler(this.mPrices_Click);
            // 
            // lbBarcode
            // 
            this.lbBarcode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbBarcode.Location = new System.Drawing.Point(3, 0);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(230, 20);
            this.lbBarcode.Text = "-";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbCompanyName
            // 
            this.lbCompanyName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbCompanyName.ForeColor = System.Drawing.Color.DimGray;
            this.lbCompanyName.Location = new System.Drawing.Point(3, 24);
            this.lbCompanyName.Name = "lbCompanyName";
            this.lbCompanyName.Size = new System.Drawing.Size(230, 12);
            this.lbCompanyName.Text = "Company Name";
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbCompanyName.Location = new System.Drawing.Point(3, 39);
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(230, 18);
            this.tbCompanyName.TabIndex = 1;
            // 
            // lbItemName
            // 
            this.lbItemName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbItemName.ForeColor = System.Drawing.Color.DimGray;
            this.lbItemName.Location = new System.Drawing.Point(3, 62);
            this.lbItemName.Name = "lbItemName";
            this.lbItemName.Size = new System.Drawing.Size(230, 12);
            this.lbItemName.Text = "Item Name";
            // 
            // tbItemName
            // 
            this.tbItemName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbItemName.Location = new System.Drawing.Point(3, 77);
            this.tbItemName.Name = "tbItemName";
            this.tbItemName.Size = new System.Drawing.Size(230, 18);
            this.tbItemName.TabIndex = 2;
            // 
            // lbAuthor
            // 
            this.lbAuthor.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbAuthor.ForeColor = System.Drawing.Color.DimGray;
            this.lbAuthor.Location = new System.Drawing.Point(3, 100);
            this.lbAuthor.Name = "lbAuthor";
            this.lbAuthor.Size = new System.Drawing.Size(230, 12);
            this.lbAuthor.Text = "Author";
            // 
            // tbAuthor
            // 
            this.tbAuthor.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbAuthor.Location = new System.Drawing.Point(3, 115);
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.Size = new System.Drawing.Size(230, 18);
            this.tbAuthor.TabIndex = 3;
            // 
            // lbItemType
            // 
            this.lbItemType.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbItemType.ForeColor = System.Drawing.Color.DimGray;
            this.lbItemType.Location = new System.Drawing.Point(3, 138);
            this.lbItemType.Name = "lbItemType";
            this.lbItemType.Size = new System.Drawing.Size(230, 12);
            this.lbItemType.Text = "Item Type";
            // 
            // cbItemType
            // 
            this.cbItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemType.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbItemType.Location = new System.Drawing.Point(3, 153);
            this.cbItemType.Name = "cbItemType";
            this.cbItemType.Size = new System.Drawing.Size(230, 19);
            this.cbItemType.TabIndex = 4;
            // 
            // fItemEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.cbItemType);
            this.Controls.Add(this.lbItemType);
            this.Controls.Add(this.tbAuthor);
            this.Controls.Add(this.lbAuthor);
            this.Controls.Add(this.tbItemName);
            this.Controls.Add(this.lbItemName);
            this.Controls.Add(this.tbCompanyName);
            this.Controls.Add(this.lbCompanyName);
            this.Controls.Add(this.lbBarcode);
            this.ForeColor = System.Drawing.Color.Black;
            this.Menu = this.mainMenu1;
            this.Name = "fItemEditor";
            this.Text = "fItemEditor";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MenuItem mOk;
        private System.Windows.Forms.MenuItem mPrices;
        private System.Windows.Forms.Label lbBarcode;
        private System.Windows.Forms.Label lbCompanyName;
        private System.Windows.Forms.TextBox tbCompanyName;
        private System.Windows.Forms.Label lbItemName;
        private System.Windows.Forms.TextBox tbItemName;
        private System.Windows.Forms.Label lbAuthor;
        private System.Windows.Forms.TextBox tbAuthor;
        private System.Windows.Forms.Label lbItemType;
        private System.Windows.Forms.ComboBox cbItemType;
    }
}
