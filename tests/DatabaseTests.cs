/*
 * Works the business and data layers directly on the SQLite database that App.Reset empties before
 * each body. Items, vendors and prices are written through one SqlCeTransaction passed by ref. It
 * starts out null and is committed or rolled back afterwards, so the first ApplyDataChange opens
 * it and the later calls join it. The checks cover country lookup, reading written rows back,
 * best-price queries and rollback.
 */
using System.Data.SqlServerCe;
using Xunit;

namespace DaldeVia.Tests
{
    using DaldeVia.BusinessLayer.BLL;
    using DaldeVia.BusinessLayer.DAL;
    using DaldeVia.BusinessLayer.Interfaces;

    public class DatabaseTests
    {
        /// <summary>
        /// Each call builds a new Vendor from the given name, so two shops give two vendor ids, as
        /// the next test checks.
        /// </summary>
        private static Price NewPrice(string barcode, string vendor, float value, ref SqlCeTransaction trx)
        {
            Price price = new Price(barcode, "EAN_13", new Vendor(vendor, "", "Bern", "", "CH", -1), value, "", "CH", -1);
            price.ApplyDataChange(ref trx);
            return price;
        }

        [Fact]
        public void ACountryIsFoundByPrefixByShortPrefixAndByIsoCode()
        {
            Ui.Run(() =>
            {
                // A barcode gives its country from its leading digits, a string such as DE is
                // looked up as an ISO code, and an unknown code such as XX throws.
                Assert.Equal("CH", new Country("7612345678900").CountryISO);
                Assert.Equal("ISBN", new Country("9783161484100").CountryISO);
                Assert.Equal("US", new Country("1512345678909").CountryISO);
                Country germany = new Country("DE");
                Assert.Equal("Germany", germany.CountryName);
                Assert.Equal("EUR", germany.Currency);
                Assert.ThrowsAny<System.Exception>(() => new Country("XX"));
            });
        }

        [Fact]
        public void AnItemItsVendorAndPriceAreWrittenInOneTransactionAndReadBack()
        {
            Ui.Run(() =>
            {
                SqlCeTransaction trx = null;
                Item item = new Item("7612345678900", "EAN_13", "Acme", "Soap", "", "", "", "", 40, -1);
                item.ApplyDataChange(ref trx);
                Price first = NewPrice("7612345678900", "Migros", 12.5f, ref trx);
                Price second = NewPrice("7612345678900", "Coop", 11.9f, ref trx);
                // One commit covers the item and both prices.
                trx.Commit();

                Assert.NotEqual(first.PriceId, second.PriceId);
                Assert.NotEqual(first.Vendor.VendorId, second.Vendor.VendorId);
                SqlCeTransaction read = null;
                // A lookup by barcode, format and vendor id, given its own null transaction.
                Price stored = new Price("7612345678900", "EAN_13", second.Vendor.VendorId, ref read);
                Assert.Equal(second.PriceId, stored.PriceId);
                Assert.Equal(11.9f, stored.PriceValue);
                Assert.Equal("Coop", new Vendor(second.Vendor.VendorId).VendorName);
                Item back = new Item("7612345678900", "EAN_13", "CH");
                Assert.Equal("Acme", back.CompanyName);
                Assert.Equal("Soap", back.ItemName);
                Assert.Equal(40, back.ItemTypeId);
                // The company is found by the first seven digits of the barcode: 7612345678900
                // gives 7612345, which the item above linked to Acme.
                Assert.Equal("Acme", new Company(7612345).CompanyName);
            });
        }

        [Fact]
        public void BestPricesComeCheapestFirstCappedOrNull()
        {
            Ui.Run(() =>
            {
                // With no prices yet the query gives null, not an empty array.
                Assert.Null(dalPrice.findBestPrices("7612345678900", "EAN_13", "CH", 5));
                SqlCeTransaction trx = null;
                NewPrice("7612345678900", "Migros", 12.5f, ref trx);
                NewPrice("7612345678900", "Coop", 11.9f, ref trx);
                NewPrice("7612345678900", "Denner", 13f, ref trx);
                NewPrice("7612345678900", "Manor", 0f, ref trx);
                trx.Commit();

                // Four prices are written, but the zero one never comes back. A cap of 2 gives
                // 11.9 then 12.5, a cap of 10 gives three, and DE gives null because every vendor
                // is in CH.
                IPrice[] best = dalPrice.findBestPrices("7612345678900", "EAN_13", "CH", 2);
                Assert.Equal(new float?[] { 11.9f, 12.5f }, new[] { best[0].PriceValue, best[1].PriceValue });
                Assert.Equal(3, dalPrice.findBestPrices("7612345678900", "EAN_13", "CH", 10).Length);
                Assert.Null(dalPrice.findBestPrices("7612345678900", "EAN_13", "DE", 10));
            });
        }

        [Fact]
        public void OnlyItemsWithBothNamesAreUnsynchronized()
        {
            Ui.Run(() =>
            {
                SqlCeTransaction trx = null;
                // Only the first item has both a company and an item name; the second lacks the
                // company and the third lacks both.
                new Item("7612345678900", "EAN_13", "Acme", "Soap", "", "", "", "", 0, -1).ApplyDataChange(ref trx);
                new Item("4006381333931", "EAN_13", "", "Pen", "", "", "", "", 0, -1).ApplyDataChange(ref trx);
                new Item("9783161484100", "EAN_13", "", "", "", "", "", "", 1, -1).ApplyDataChange(ref trx);
                trx.Commit();

                IItem[] unsync = dalItem.getUnsyncItems();
                Assert.Single(unsync);
                Assert.Equal("7612345678900", unsync[0].Barcode);
            });
        }

        [Fact]
        public void ARolledBackTransactionLeavesNothing()
        {
            Ui.Run(() =>
            {
                SqlCeTransaction trx = null;
                new Item("7612345678900", "EAN_13", "Acme", "Soap", "", "", "", "", 0, -1).ApplyDataChange(ref trx);
                NewPrice("7612345678900", "Migros", 12.5f, ref trx);
                // Rolling back undoes the item, the Migros vendor and its price together, so each
                // query after it gives null.
                trx.Rollback();

                Assert.Null(dalItem.getAllItems());
                Assert.Null(dalVendor.getVendors("CH"));
                Assert.Null(dalPrice.findBestPrices("7612345678900", "EAN_13", null, 5));
            });
        }
    }
}
