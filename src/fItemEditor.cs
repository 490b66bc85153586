/*
 * Edits the fields of fGrabber.currentItem. Init copies them into the form and shows it, and each
 * menu command first copies the typed values back through takeFields. Prices then passes control
 * to fGrabber.fVendor. Ok stamps UpdateDateTime, applies the item's data change, commits any
 * transaction left in the ref argument and hides the form.
 */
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
            // The combo lists the names of the ItemTypes members, so Init and takeFields convert
            // between a name and ItemTypeId through the enum.
            cbItemType.Items.AddRange(Enum.GetNames(typeof(ItemTypes)));
        }

        public void Init()
        {
            lbBarcode.Text = fGrabber.currentItem.Barcode;
            tbCompanyName.Text = fGrabber.currentItem.CompanyName;
            tbItemName.Text = fGrabber.currentItem.ItemName;
            tbAuthor.Text = fGrabber.currentItem.Author;
            // A null ItemTypeId is taken as 0 and shown as the name of that enum value.
            cbItemType.SelectedItem = ((ItemTypes)fGrabber.currentItem.ItemTypeId.GetValueOrDefault()).ToString();
            Show();
        }

        // Puts what is typed into the current item, which the price editor shows, saves and reloads here.
        private void takeFields()
        {
            fGrabber.currentItem.CompanyName = tbCompanyName.Text;
            fGrabber.currentItem.ItemName = tbItemName.Text;
            fGrabber.currentItem.Author = tbAuthor.Text;
            // With nothing selected, ItemTypeId keeps whatever value it already had.
            if (cbItemType.SelectedItem != null)
                fGrabber.currentItem.ItemTypeId = (int)Enum.Parse(typeof(ItemTypes), cbItemType.SelectedItem.ToString());
        }

        // MENU: PRICES

        private void mPrices_Click(object sender, EventArgs e)
        {
            takeFields();
            fGrabber.fVendor.Init();
        }

        // MENU: OK

        private void mOk_Click(object sender, EventArgs e)
        {
            takeFields();
            fGrabber.currentItem.UpdateDateTime = DateTime.Now;

            SqlCeTransaction transaction = null;
            fGrabber.currentItem.ApplyDataChange(ref transaction);
            if (transaction != null)
                transaction.Commit();

            Hide();
        }
    }
}
