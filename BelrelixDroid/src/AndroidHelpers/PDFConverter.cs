using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.Graphics;

namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// Turns picked photos into the one PDF a résumé import uploads: a page per photo, the
    /// photo's JPEG embedded as it stands (/DCTDecode); a bitmap that is not JPEG gets a blank page
    /// of its size.
    /// </summary>
    public static class PDFConverter
    {
        public static string GetFileName(Android.Net.Uri uri) => System.IO.Path.GetFileName(uri.Path);

        public static string GetFileName() => "Resume_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";

        public static bool CheckContentType(string contentType) => contentType != null && contentType.StartsWith("image/", StringComparison.OrdinalIgnoreCase);

        public static byte[] ConvertImagesToPDF(List<Bitmap> images)
        {
            var objects = new List<byte[]> { Latin1("<< /Type /Catalog /Pages 2 0 R >>"), null };
            var kids = new StringBuilder();
            int Add(string dictionary, byte[] stream = null)
            {
                objects.Add(stream == null ? Latin1(dictionary)
                    : Concat(Latin1(dictionary.Replace(">>", " /Length " + stream.Length + " >>\nstream\n")), stream, Latin1("\nendstream")));
                return objects.Count;
            }

            foreach (Bitmap bitmap in images)
            {
                byte[] jpeg;
                using (var ms = new MemoryStream())
                {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
                    jpeg = ms.ToArray();
                }
                string resources = "", content = "";
                if (JpegSize(jpeg, out int width, out int height, out int components))
                {
                    string colorSpace = components == 1 ? "/DeviceGray" : components == 4 ? "/DeviceCMYK" : "/DeviceRGB";
                    int image = Add($"<< /Type /XObject /Subtype /Image /Width {width} /Height {height} /ColorSpace {colorSpace} /BitsPerComponent 8 /Filter /DCTDecode >>", jpeg);
                    resources = $"/Resources << /XObject << /Im0 {image} 0 R >> >> ";
                    content = $"q {width} 0 0 {height} 0 0 cm /Im0 Do Q";
                }
                else if (bitmap.Width <= 0 || bitmap.Height <= 0)
                {
                    width = 595; height = 842;
                }
                else
                {
                    width = bitmap.Width; height = bitmap.Height;
                }
                int contents = Add("<< >>", Latin1(content));
                int page = Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {width} {height}] {resources}/Contents {contents} 0 R >>");
                kids.Append(page).Append(" 0 R ");
            }
            objects[1] = Latin1($"<< /Type /Pages /Kids [{kids}] /Count {images.Count} >>");

            using (var pdf = new MemoryStream())
            {
                void Write(byte[] bytes) => pdf.Write(bytes, 0, bytes.Length);
                Write(Latin1("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n"));
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(pdf.Position);
                    Write(Concat(Latin1($"{i + 1} 0 obj\n"), objects[i], Latin1("\nendobj\n")));
                }
                long xref = pdf.Position;
                var table = new StringBuilder($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
                foreach (long offset in offsets) table.Append(offset.ToString("D10")).Append(" 00000 n \n");
                table.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
                Write(Latin1(table.ToString()));
                return pdf.ToArray();
            }
        }

        /// <summary>
        /// Reads the size and colour components from a JPEG's start-of-frame marker; false when the
        /// bytes are not a JPEG.
        /// </summary>
        static bool JpegSize(byte[] b, out int width, out int height, out int components)
        {
            width = height = components = 0;
            if (b.Length < 4 || b[0] != 0xFF || b[1] != 0xD8) return false;
            int i = 2;
            while (i + 9 < b.Length && b[i] == 0xFF)
            {
                int marker = b[i + 1];
                if (marker == 0xFF) { i++; continue; }
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    height = b[i + 5] << 8 | b[i + 6];
                    width = b[i + 7] << 8 | b[i + 8];
                    components = b[i + 9];
                    return width > 0 && height > 0;
                }
                i += 2 + (b[i + 2] << 8 | b[i + 3]);
            }
            return false;
        }

        static byte[] Latin1(string text) => Encoding.Latin1.GetBytes(text);

        static byte[] Concat(params byte[][] parts)
        {
            var all = new List<byte>();
            foreach (byte[] part in parts) all.AddRange(part);
            return all.ToArray();
        }
    }
}
