namespace DaldeVia
{
    partial class fVendorEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fVendorEditor));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mOk = new System.Windows.Forms.MenuItem();
            this.lbRecallVendor = new System.Windows.Forms.Label();
            this.cbRecallVendor = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbVendorCity = new System.Windows.Forms.TextBox();
            this.tbVendorName = new System.Windows.Forms.TextBox();
            this.lbVendorCity = new System.Windows.Forms.Label();
            this.lbVendorName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbPrice = new System.Windows.Forms.TextBox();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbCurrency = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.PictureBox();
            this.btRemove = new System.Windows.Forms.PictureBox();
            this.lbProduct = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mOk);
            // 
            // mOk
            // 
            this.mOk.Text = "Ok";
            this.mOk.Click += new System.EventHandler(this.mOk_Click);
            // 
            // lbRecallVendor
            // 
            this.lbRecallVendor.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbRecallVendor.ForeColor = System.Drawing.Color.DimGray;
            this.lbRecallVendor.Location = new System.Drawing.Point(3, 72);
            this.lbRecallVendor.Name = "lbRecallVendor";
            this.lbRecallVendor.Size = new System.Drawing.Size(230, 12);
            this.lbRecallVendor.Text = "Load existing vendor / shop";
            // 
            // cbRecallVendor
            // 
            this.cbRecallVendor.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbRecallVendor.Location = new System.Drawing.Point(3, 87);
            this.cbRecallVendor.Name = "cbRecallVendor";
            this.cbRecallVendor.Size = new System.Drawing.Size(230, 19);
            this.cbRecallVendor.TabIndex = 24;
            this.cbRecallVendor.SelectedIndexChanged += new System.EventHandler(this.cbRecallVendor_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Location = new System.Drawing.Point(3, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 1);
            // 
            // tbVendorCity
            // 
            this.tbVendorCity.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbVendorCity.Location = new System.Drawing.Point(3, 169);
            this.tbVendorCity.Name = "tbVendorCity";
            this.tbVendorCity.Size = new System.Drawing.Size(230, 18);
            this.tbVendorCity.TabIndex = 31;
            // 
            // tbVendorName
            // 
            this.tbVendorName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbVendorName.Location = new System.Drawing.Point(3, 131);
            this.tbVendorName.Name = "tbVendorName";
            this.tbVendorName.Size = new System.Drawing.Size(230, 18);
            this.tbVendorName.TabIndex = 30;
            this.tbVendorName.TextChanged += new System.EventHandler(this.tbVendorName_TextChanged);
            // 
            // lbVendorCity
            // 
            this.lbVendorCity.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbVendorCity.ForeColor = System.Drawing.Color.DimGray;
            this.lbVendorCity.Location = new System.Drawing.Point(3, 152);
            this.lbVendorCity.Name = "lbVendorCity";
            this.lbVendorCity.Size = new System.Drawing.Size(230, 12);
            this.lbVendorCity.Text = "Vendor City";
            // 
            // lbVendorName
            // 
            this.lbVendorName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbVendorName.ForeColor = System.Drawing.Color.DimGray;
            this.lbVendorName.Location = new System.Drawing.Point(3, 116);
            this.lbVendorName.Name = "lbVendorName";
            this.lbVendorName.Size = new System.Drawing.Size(230, 12);
            this.lbVendorName.Text = "Vendor Name";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.Location = new System.Drawing.Point(3, 193);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 1);
            // 
            // tbPrice
            // 
            this.tbPrice.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tbPrice.Location = new System.Drawing.Point(3, 212);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(100, 18);
            this.tbPrice.TabIndex = 37;
            // 
            // lbPrice
            // 
            this.lbPrice.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbPrice.ForeColor = System.Drawing.Color.DimGray;
            this.lbPrice.Location = new System.Drawing.Point(3, 197);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(230, 12);
            this.lbPrice.Text = "Price / Currency";
            // 
            // lbCurrency
            // 
            this.lbCurrency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lbCurrency.ForeColor = System.Drawing.Color.DimGray;
            this.lbCurrency.Location = new System.Drawing.Point(106, 214);
            this.lbCurrency.Name = "lbCurrency";
            this.lbCurrency.Size = new System.Drawing.Size(124, 12);
            this.lbCurrency.Text = "USD";
            // 
            // btAdd
            // 
            this.btAdd.BackColor = System.Drawing.Color.LightGray;
            this.btAdd.Image = ((System.Drawing.Image)(resources.GetObject("btAdd.Image")));
            this.btAdd.Location = new System.Drawing.Point(3, 236);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(32, 32);
            this.btAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btRemove
            // 
            this.btRemove.BackColor = System.Drawing.Color.LightGray;
            this.btRemove.Image = ((System.Drawing.Image)(resources.GetObject("btRemove.Image")));
            this.btRemove.Location = new System.Drawing.Point(41, 236);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(32, 32);
            this.btRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // lbProduct
            // 
            this.lbProduct.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbProduct.ForeColor = System.Drawing.Color.Black;
            this.lbProduct.Location = new System.Drawing.Point(3, 0);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(230, 65);
            this.lbProduct.Text = "-";
            this.lbProduct.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DimGray;
            this.panel3.Location = new System.Drawing.Point(3, 68);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(230, 1);
            // 
            // fVendorEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.lbCurrency);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tbVendorCity);
            this.Controls.Add(this.tbVendorName);
            this.Controls.Add(this.lbVendorCity);
            this.Controls.Add(this.lbVendorName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbRecallVendor);
            this.Controls.Add(this.cbRecallVendor);
            this.ForeColor = System.Drawing.Color.Black;
            this.Menu = this.mainMenu1;
            this.Name = "fVendorEditor";
            this.Text = "fVendorEditor";
            this.Load += new System.EventHandler(this.fVendorEditor_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MenuItem mOk;
        private System.Windows.Forms.Label lbRecallVendor;
        private System.Windows.Forms.ComboBox cbRecallVendor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbVendorCity;
        private System.Windows.Forms.TextBox tbVendorName;
        private System.Windows.Forms.Label lbVendorCity;
        private System.Windows.Forms.Label lbVendorName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbPrice;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label lbCurrency;
        private System.Windows.Forms.PictureBox btAdd;
        private System.Windows.Forms.PictureBox btRemove;
        private System.Windows.Forms.Label lbProduct;
        private System.Windows.Forms.Panel panel3;
    }
}
