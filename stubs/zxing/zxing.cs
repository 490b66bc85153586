// Replacement for the old C# port of ZXing (com.google.zxing) that the phone build used and no registry
// serves: only the members the program calls, handing the decoding to ZXing.Net.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace com.google.zxing
{
    public sealed class BarcodeFormat
    {
        public static readonly BarcodeFormat EAN_8 = new BarcodeFormat("EAN_8", ZXing.BarcodeFormat.EAN_8);
        public static readonly BarcodeFormat EAN_13 = new BarcodeFormat("EAN_13", ZXing.BarcodeFormat.EAN_13);
        public static readonly BarcodeFormat CODE_39 = new BarcodeFormat("CODE_39", ZXing.BarcodeFormat.CODE_39);
        public static readonly BarcodeFormat CODE_128 = new BarcodeFormat("CODE_128", ZXing.BarcodeFormat.CODE_128);
        public static readonly BarcodeFormat UPC_E = new BarcodeFormat("UPC_E", ZXing.BarcodeFormat.UPC_E);
        public static readonly BarcodeFormat DATAMATRIX = new BarcodeFormat("DATAMATRIX", ZXing.BarcodeFormat.DATA_MATRIX);
        public static readonly BarcodeFormat QR_CODE = new BarcodeFormat("QR_CODE", ZXing.BarcodeFormat.QR_CODE);

        private static readonly BarcodeFormat[] all = { EAN_8, EAN_13, CODE_39, CODE_128, UPC_E, DATAMATRIX, QR_CODE };

        private readonly string name;
        internal readonly ZXing.BarcodeFormat Net;

        private BarcodeFormat(string name, ZXing.BarcodeFormat net)
        {
            this.name = name;
            Net = net;
        }

        internal static BarcodeFormat From(ZXing.BarcodeFormat net)
        {
            foreach (BarcodeFormat format in all)
                if (format.Net == net)
                    return format;
            // A ZXing.Net format not listed above gets a new object on every call, equal to none
            // of the fields, unlike the real class, which has one shared object per format.
            return new BarcodeFormat(net.ToString(), net);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public sealed class DecodeHintType
    {
        public static readonly DecodeHintType POSSIBLE_FORMATS = new DecodeHintType();
        public static readonly DecodeHintType TRY_HARDER = new DecodeHintType();
    }

    public class Result
    {
        private readonly string text;
        private readonly BarcodeFormat format;

        public Result(string text, BarcodeFormat format)
        {
            this.text = text;
            this.format = format;
        }

        public string getText()
        {
            return text;
        }

        public BarcodeFormat getBarcodeFormat()
        {
            return format;
        }
    }

    public class ReaderException : System.Exception
    {
        public ReaderException(string message) : base(message)
        {
        }
    }

    public class MultiFormatReader
    {
        private Hashtable hints;

        public Result decode(client.j2se.BufferedImageMonochromeBitmapSource source, Hashtable hints, DaldeVia.DispDelegate disp)
        {
            return decode(source, hints);
        }

        // Decodes with the hints this reader was last given.
        public Result decodeWithState(client.j2se.BufferedImageMonochromeBitmapSource source, DaldeVia.DispDelegate disp)
        {
            return decode(source, hints);
        }

        public Result decode(client.j2se.BufferedImageMonochromeBitmapSource source, Hashtable hints)
        {
            this.hints = hints;
            ZXing.BarcodeReader reader = new ZXing.BarcodeReader();
            reader.AutoRotate = false;
            if (hints != null && hints[DecodeHintType.POSSIBLE_FORMATS] != null)
            {
                List<ZXing.BarcodeFormat> formats = new List<ZXing.BarcodeFormat>();
                foreach (BarcodeFormat format in (IEnumerable)hints[DecodeHintType.POSSIBLE_FORMATS])
                    formats.Add(format.Net);
                if (formats.Count == 0)
                    throw new ReaderException("No barcode format chosen");
                reader.Options.PossibleFormats = formats;
            }
            reader.Options.TryHarder = hints != null && hints[DecodeHintType.TRY_HARDER] is bool && (bool)hints[DecodeHintType.TRY_HARDER];

            ZXing.Result result = reader.Decode(source.Bitmap);
            if (result == null)
                throw new ReaderException("No barcode found");
            return new Result(result.Text, BarcodeFormat.From(result.BarcodeFormat));
        }
    }
}

namespace com.google.zxing.client.j2se
{
    public class BufferedImageMonochromeBitmapSource
    {
        internal readonly Bitmap Bitmap;

        // rotated: the picture turned a quarter turn, for reading codes that stand upright.
        public BufferedImageMonochromeBitmapSource(Bitmap image, bool rotated)
        {
            Bitmap = new Bitmap(image);
            if (rotated)
                Bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
        }
    }
}
