// Stand-in for the DaldeVia web service and for the map service, run on this machine: the SOAP operations
// the program calls (PushItem, GetItem, GetCompany) over what was pushed to it, kept in memory for its run,
// and GET /map?...&size=WxH answering a plain image of that size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Tools.ServiceModel;

public class DaldeViaService
{
    private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private readonly Dictionary<string, Item> items = new Dictionary<string, Item>();
    private readonly HttpListener listener = new HttpListener();

    public static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8734/";
        new DaldeViaService().Start(prefix);
        Console.WriteLine("DaldeVia service stand-in listening on " + prefix);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start(string prefix)
    {
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Close();
    }

    // Stores the item; its prices replace the stored ones at the same vendor and join the others.
    public bool PushItem(Item received)
    {
        Item stored;
        List<Price> prices = new List<Price>();
        if (items.TryGetValue(received.Barcode, out stored) && stored.Prices != null)
            prices.AddRange(stored.Prices);
        foreach (Price price in received.Prices ?? new Price[0])
        {
            prices.RemoveAll(p => SameVendor(p.Vendor, price.Vendor));
            prices.Add(price);
        }
        received.Prices = prices.ToArray();
        items[received.Barcode] = received;
        return true;
    }

    public Item GetItem(string barcode, string country)
    {
        Item stored;
        if (!items.TryGetValue(barcode, out stored))
            return null;
        Item copy = Copy(stored);
        copy.Prices = Array.FindAll(copy.Prices ?? new Price[0], p => country == null || p.CountryISO == country);
        return copy;
    }

    // The company of a stored item with the same company prefix: 7 digits of a 13-digit code, 6 of a 12-digit one.
    public Company GetCompany(string barcode)
    {
        int length = barcode.Length == 13 ? 7 : barcode.Length == 12 ? 6 : 0;
        if (length == 0)
            return null;
        foreach (Item item in items.Values)
            if (item.Barcode.Length == barcode.Length && item.Barcode.StartsWith(barcode.Substring(0, length)) && !string.IsNullOrEmpty(item.CompanyName))
                return new Company { CompanyName = item.CompanyName };
        return null;
    }

    private static bool SameVendor(Vendor a, Vendor b)
    {
        return a != null && b != null && a.VendorName == b.VendorName && a.City == b.City && a.CountryISO == b.CountryISO;
    }

    private static T Copy<T>(T value)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        StringWriter text = new StringWriter();
        serializer.Serialize(text, value);
        return (T)serializer.Deserialize(new StringReader(text.ToString()));
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                if (context.Request.Url.AbsolutePath == "/map")
                    Map(context);
                else
                    Call(context);
            }
            catch (Exception)
            {
            }
            context.Response.Close();
        }
    }

    private static void Map(HttpListenerContext context)
    {
        Match size = Regex.Match(context.Request.Url.Query, @"size=(\d+)x(\d+)");
        using (Bitmap map = new Bitmap(size.Success ? int.Parse(size.Groups[1].Value) : 256, size.Success ? int.Parse(size.Groups[2].Value) : 256))
        {
            using (Graphics g = Graphics.FromImage(map))
                g.Clear(Color.PaleGreen);
            MemoryStream png = new MemoryStream();
            map.Save(png, ImageFormat.Png);
            context.Response.ContentType = "image/png";
            context.Response.OutputStream.Write(png.ToArray(), 0, (int)png.Length);
        }
    }

    private void Call(HttpListenerContext context)
    {
        string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
        string operation = action.Substring(action.LastIndexOf('/') + 1);
        string reply;
        try
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlElement wrapper = null;
            foreach (XmlNode node in request.GetElementsByTagName("Body", Soap)[0].ChildNodes)
                if (wrapper == null)
                    wrapper = node as XmlElement;
            Type requestType = typeof(Item).Assembly.GetType(operation + "Request");
            if (requestType == null)
                throw new NotSupportedException("Unknown operation " + operation);
            object message = MessageSerializer.For(requestType, new Type[0]).Deserialize(new XmlNodeReader(wrapper));

            object result;
            lock (items)
            {
                if (message is PushItemRequest)
                    result = PushItem(((PushItemRequest)message).ReceivedItem);
                else if (message is GetItemRequest)
                    result = GetItem(((GetItemRequest)message).Barcode, ((GetItemRequest)message).SearchCountry);
                else if (message is GetCompanyRequest)
                    result = GetCompany(((GetCompanyRequest)message).Barcode);
                else
                    throw new NotSupportedException(operation + " is not served by the stand-in");
            }
            Type responseType = typeof(Item).Assembly.GetType(operation + "Response");
            StringWriter body = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
                MessageSerializer.For(responseType, new Type[0]).Serialize(writer, Activator.CreateInstance(responseType, result));
            reply = body.ToString();
        }
        catch (Exception ex)
        {
            context.Response.StatusCode = 500;
            reply = "<s:Fault><faultcode>s:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(ex.Message) + "</faultstring></s:Fault>";
        }
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body>" + reply + "</s:Body></s:Envelope>");
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }
}
