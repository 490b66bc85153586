using System;
using System.Net;
using System.Net.Mime;
using System.IO;
using DaldeVia.BusinessLayer.Interfaces;
using System.Xml;
using DaldeVia.BusinessLayer.DAL;
using System.Globalization;

namespace DaldeVia.Utils
{
    using DaldeVia.BusinessLayer.BLL;
    public static class SharedMethods
    {
        /// <summary>
        /// Streams the URL into localFilename in 1 KB chunks. Returns true only if the whole
        /// response was read and written. The file is created, or emptied, before the request, so a
        /// failed download leaves a partial or empty file.
        /// </summary>
        public static bool downloadFile(string hostUrl, string localFilename)
        {
            HttpWebRequest httpReq;
            HttpWebResponse httpResp = null;
            BinaryReader httpBReader = null;
            FileStream fs = new FileStream(localFilename, System.IO.FileMode.Create);
            byte[] buffer = new byte[1024];
            int intRead = -1;
            int intTotRead = 0;
            bool retFlag = false;

            try
            {
                httpReq = (HttpWebRequest)WebRequest.Create(hostUrl);
                // The timeout is 6500 ms, which bounds the wait for the response on the device.
                httpReq.Timeout = 6500;
                httpResp = (HttpWebResponse)httpReq.GetResponse();
                httpBReader = new BinaryReader(httpResp.GetResponseStream());

                // Read returns 0 only at the end of the stream, and the loop stops there.
                while (intRead != 0)
                {
                    intRead = httpBReader.Read(buffer, 0, 1024);
                    if (intRead > 0)
                    {
                        // A failed write, such as a full storage, ends the download as a failure.
                        fs.Write(buffer, 0, intRead);
                        intTotRead = intTotRead + intRead;
                    }
                }
                // Writes what is still buffered, so that its failure counts too.
                fs.Flush();
                retFlag = true;
            }
            catch (Exception)
            {
            }
            // Close connections to allow for a new call later, after a failed read too
            if (httpResp != null)
                httpResp.Close();
            if (httpBReader != null)
                httpBReader.Close();
            // Reached on both success and failure, so the file handle is always released; after a
            // failed write, the flush that Close repeats fails again, and the result stays false.
            try { fs.Close(); } catch { }
            httpResp = null;
            httpReq = null;
            return retFlag;
        }



        /// <summary>
        /// Like downloadFile, but buffers into memory. On failure it returns whatever was read so
        /// far, possibly an empty stream, never null.
        /// </summary>
        public static MemoryStream downloadStream(string hostUrl)
        {
            HttpWebRequest httpReq;
            HttpWebResponse httpResp = null;
            BinaryReader httpBReader = null;
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[1024];
            int intRead = -1;
            int intTotRead = 0;

            try
            {
                httpReq = (HttpWebRequest)WebRequest.Create(hostUrl);
                httpReq.Timeout = 6500;
                httpResp = (HttpWebResponse)httpReq.GetResponse();
                httpBReader = new BinaryReader(httpResp.GetResponseStream());
                while (intRead != 0)
                {
                    intRead = httpBReader.Read(buffer, 0, 1024);
                    if (intRead > 0)
                    {
                        try
                        {
                            ms.Write(buffer, 0, intRead);
                            intTotRead = intTotRead + intRead;
                        }
                        catch { }
                    }
                }
            }
            catch { }
            // Close connections to allow for a new call later, after a failed read too
            if (httpResp != null)
                httpResp.Close();
            if (httpBReader != null)
                httpBReader.Close();
            httpResp = null;
            httpReq = null;
            return ms;
        }

        /// <summary>
        /// Parses book XML into a Book using the first BookData element. Returns null when there is
        /// no such element or the XML cannot be parsed.
        /// </summary>
        public static Book decodeBook(MemoryStream fileStream)
        {
            Book returnBook = null;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlDoc.XmlResolver = null;

            try
            {
                // Rewinds, because downloadStream leaves the position at the end of the written
                // data.
                fileStream.Position = 0;
                xmlDoc.Load(fileStream);
                XmlNodeList rootNodes = xmlDoc.GetElementsByTagName("BookData");
                if (rootNodes[0] != null)
                {
                    XmlNodeList childNodes = rootNodes[0].ChildNodes;
                    returnBook = new Book();
                    foreach (XmlNode childNode in childNodes)
                    {
                        // Tag names are compared in lower case, so "Title" and "title" both match.
                        if (childNode.Name.ToLower() == "title")
                        {
                            returnBook.Title = SharedMethods.Capitalize(childNode.InnerText);
                        }
                        if (childNode.Name.ToLower() == "authorstext")
                        {
                            returnBook.Authors = SharedMethods.Capitalize(childNode.InnerText);
                        }
                        if (childNode.Name.ToLower() == "publishertext")
                        {
                            // Publisher doesn't have inner text, but has an attribute and that
                            // field looks like this
                            // Publisher Name_in_Capital_Letters
                            returnBook.Publisher = SharedMethods.Capitalize(childNode.Attributes[0].Value.Replace("_", " "));
                        }
                    }
                }
            }
            catch (Exception)
            {
               
            }
            return returnBook;
        }

        /// <summary>
        /// Narrows a char to one byte. Only code points below 0x100 are accepted, and anything
        /// larger throws.
        /// </summary>
        public static byte C2b(Char c)
        {
            if (c < 0x100)
                return (byte)c;
            throw new Exception("character overflows a byte");
        }

        /// <summary>
        /// One byte per character, so the length is preserved. Throws on the first character above
        /// 0xFF.
        /// </summary>
        public static byte[] S2b(String value)
        {
            byte[] bytes = new byte[value.Length];
            for (int ii = 0; ii < bytes.Length; ++ii)
            {
                bytes[ii] = C2b(value[ii]);
            }
            return bytes;
        }



        /// <summary>
        /// Reads a single item from marketplace XML, the Item element at the root or below it. The
        /// array has one slot, so a document with more than one Item overflows it, and the catch
        /// then returns the result so far.
        /// </summary>
        public static Price[] decodeEbayXML(MemoryStream fileStream)
        {
            Price[] returnPrices = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            try
            {
                fileStream.Position = 0;
                xmlDoc.Load(fileStream);
                returnPrices = new Price[1];

                // xmlDoc is now an Item record
                int i = 0;
                foreach (XmlNode twigNode in xmlDoc.GetElementsByTagName("Item"))
                {
                    returnPrices[i] = new Price();

                    // Now we're at twigNode which is the item attributes
                    XmlNodeList twigChildNodes = twigNode.ChildNodes;
                    foreach (XmlNode twigChildNode in twigChildNodes)
                    {
                        // search for buy it now price first
                        if (twigChildNode.Name.Contains("ConvertedBuyItNowPrice"))
                        {
                            // The marketplace writes prices with a decimal point, whatever the
                            // device's culture.
                            returnPrices[i].PriceValue = float.Parse(twigChildNode.InnerText, CultureInfo.InvariantCulture);
                        }
                        // only if we couldn't find a buy it now price do we
                        // accept a slower auction price
                        if (twigChildNode.Name == "ConvertedCurrentPrice")
                        {
                            if (returnPrices[i].PriceValue == null)
                            {
                                returnPrices[i].PriceValue = float.Parse(twigChildNode.InnerText, CultureInfo.InvariantCulture);
                            }
                        }
                        if (twigChildNode.Name == "ViewItemURLForNaturalSearch")
                        {
                            returnPrices[i].PurchaseUrl = twigChildNode.InnerText;
                        }
                    }
                    // no price found at all: nothing to return
                    if (returnPrices[i].PriceValue == null)
                    {
                        returnPrices[i] = null;
                        // The whole result becomes null, so callers get null rather than an array
                        // holding a null entry.
                        returnPrices = null;
                    }
                    i++;
                }
            }
            catch (Exception)
            {
            }
            return returnPrices;
        }


        /// <summary>
        /// Capitalize the first alphabet of the string. 
        /// </summary>
        /// <param name="unCapitalized">String to be capitalized. For example, "the hitchhiker's guide
        /// to the galaxy."</param>
        /// <returns>Return string with first alphabet after white space to be capitalized. For example,
        /// "The Hitchhiker's Guide To The Galaxy."</returns>
        public static string Capitalize(this string unCapitalized)
        {
            if (unCapitalized == null)
            {
                return null;
            }
            // ToTitleCase runs before Trim and uses the current culture's casing rules.
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(unCapitalized).Trim();
        }

        /// <summary>
        /// Builds one line per cheapest price, as "price currency @ vendor - city (dd/MM/yyyy)".
        /// The date is shown only when a vendor is known.
        /// </summary>
        public static string displayPrices(string barCode, string barCodeFormat, string countryISO, int numResults)
        {

            string msgStr = "";
            IPrice[] bestPrices = dalPrice.findBestPrices(barCode, barCodeFormat, countryISO, numResults);
            if (bestPrices != null)
            {
                foreach (Price bestPrice in bestPrices)
                {
                    string priceStr = bestPrice.PriceValue.ToString() + " " + bestPrice.Country.Currency;
                    string vendorStr = "Unknown";
                    if (bestPrice.Vendor != null)
                    {
                        vendorStr = bestPrice.Vendor.VendorName + " - " + bestPrice.Vendor.City;
                        if (bestPrice.UpdateDateTime != null)
                        {
                            vendorStr = vendorStr + " (" + bestPrice.UpdateDateTime.Value.ToString("dd/MM/yyyy") + ")";
                        }
                    }
                    msgStr = msgStr + priceStr + " @ " + vendorStr + "\r\n";
                }
            }
            else
            {
                // With no prices, the country name is looked up from countryISO, which
                // findBestPrices also allowed to be null.
                Country thisCountry = new Country(countryISO);
                msgStr = "No price information for " + thisCountry.CountryName + ".";
            }
            return msgStr;
        }

   }
}
