using System;
using System.Windows.Forms;

using System.Data.SqlServerCe;

using DaldeVia.BusinessLayer.Common;


namespace DaldeVia
{
    public partial class fItemEditor : Form
    {
        public fItemEditor()
        {
            InitializeComponent();
            cbItemType.Items.AddRange(Enum.GetNames(typeof(ItemTypes)));
        }

        public void Init()
        {
            lbBarcode.Text = fGrabber.currentItem.Barcode;
            tbCompanyName.Text = fGrabber.currentItem.CompanyName;
            tbItemName.Text = fGrabber.currentItem.ItemName;
            tbAuthor.Text = fGrabber.currentItem.Author;
            cbItemType.SelectedItem = ((ItemTypes)fGrabber.currentItem.ItemTypeId.GetValueOrDefault()).ToString();
            Show();
        }

        // MENU: PRICES

        private void mPrices_Click(object sender, EventArgs e)
        {
            fGrabber.fVendor.Init();
        }

        // MENU: OK

        private void mOk_Click(object sender, EventArgs e)
        {
            fGrabber.currentItem.CompanyName = tbCompanyName.Text;
            fGrabber.currentItem.ItemName = tbItemName.Text;
            fGrabber.currentItem.Author = tbAuthor.Text;
            if (cbItemType.SelectedItem != null)
                fGrabber.currentItem.ItemTypeId = (int)Enum.Parse(typeof(ItemTypes), cbItemType.SelectedItem.ToString());
            fGrabber.currentItem.UpdateDateTime = DateTime.Now;

            SqlCeTransaction transaction = null;
            fGrabber.currentItem.ApplyDataChange(ref transaction);
            if (transaction != null)
                transaction.Commit();

            Hide();
        }
    }
}
