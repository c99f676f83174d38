using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using log4net;
using System.Reflection;

namespace PriroZa.COM
{
    /// <summary>
    /// Image, checksum and conversion helpers. The checksums are 16 bit, so each fits the four
    /// hex characters that a grader shows and sends back.
    /// </summary>
    internal static class Globals
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The folder beside the program where the grader copy of each material image,
        /// grader_{material_id}.jpg, is kept.
        /// </summary>
        internal static string MaterialsFolder = Path.Combine(Application.StartupPath, "Materials");

        /// <summary>
        /// Writes every material's grader JPEG (quality 20) to MaterialsFolder.
        /// </summary>
        internal static void exportMaterials()
        {
            _log.Debug(".exportMaterials()");
            Directory.CreateDirectory(MaterialsFolder);
            using (DataTable dt = DAL.Materials.GetAll("", true))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["material_image"] == DBNull.Value)
                    {
                        continue;
                    }
                    // material_image is stored at 150 pixels already, so it is only encoded again,
                    // as the material screen does.
                    using (Image img = byteArrayToImage((byte[])dr["material_image"]))
                    {
                        ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.MimeType == "image/jpeg");
                        EncoderParameters quality = new EncoderParameters(1);
                        quality.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 20L);
                        img.Save(Path.Combine(MaterialsFolder, "grader_" + dr["material_id"] + ".jpg"), jpeg, quality);
                    }
                }
            }
        }

        internal static byte[] readImageMaterialJpegBytes(int material_id)
        {
            return File.ReadAllBytes(Path.Combine(MaterialsFolder, "grader_" + material_id + ".jpg"));
        }

        /// <summary>
        /// The bytes as upper-case hex text, two characters a byte, as they are sent to a grader.
        /// </summary>
        internal static string toGraderHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Checksum type 1: the sum of the character codes of the hex text, modulo 65536.
        /// </summary>
        internal static int calculateImageChecksum(char[] hex)
        {
            int sum = 0;
            foreach (char c in hex)
            {
                sum = (sum + c) & 0xFFFF;
            }
            return sum;
        }

        /// <summary>
        /// Checksum type 0: the sum of the red, green and blue values of every pixel, modulo 65536.
        /// </summary>
        internal static int CheckSumImage(Image image)
        {
            int sum = 0;
            using (Bitmap bmp = new Bitmap(image))
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        sum = (sum + c.R + c.G + c.B) & 0xFFFF;
                    }
                }
            }
            return sum;
        }

        internal static Image byteArrayToImage(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            using (Image img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// The image scaled so that its longer side is size pixels, encoded as JPEG.
        /// </summary>
        internal static byte[] GetImage(Image image, int size)
        {
            using (Image small = ResizeImage(image, size))
            using (MemoryStream ms = new MemoryStream())
            {
                small.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// A copy of the image scaled so that its longer side is size pixels.
        /// </summary>
        internal static Image ResizeImage(Image image, int size)
        {
            double scale = (double)size / Math.Max(image.Width, image.Height);
            Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Round(image.Width * scale)), Math.Max(1, (int)Math.Round(image.Height * scale)));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
            }
            return bmp;
        }

        /// <summary>
        /// The image as it reads back after JPEG encoding.
        /// </summary>
        internal static Image getImageJpeg(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                return byteArrayToImage(ms.ToArray());
            }
        }

        /// <summary>
        /// The checksum of a pack instruction as the grader holds it: the character codes of the
        /// name, the weights in grams (kg x 1000, rounded), the lockout delay and the three image
        /// ids, added up modulo 65536. dbo.fnPack_CalculateCheckSumByID computes the same rule.
        /// </summary>
        internal static int CheckSumPackConvert(string name, decimal lim_low, decimal lim_high, decimal totalTare, decimal berry_weight, decimal lockout_range, int lockout_delay, int image1_id, int image2_id, int image3_id)
        {
            long sum = 0;
            foreach (char c in name ?? string.Empty)
            {
                sum += c;
            }
            foreach (decimal kg in new decimal[] { lim_low, lim_high, totalTare, berry_weight, lockout_range })
            {
                sum += (long)Math.Round(kg * 1000, MidpointRounding.AwayFromZero);
            }
            sum += lockout_delay + image1_id + image2_id + image3_id;
            return (int)(((sum % 65536) + 65536) % 65536);
        }

        internal static int intParseNullZero(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }

        /// <summary>
        /// The tag code of an RFID tag number: its lowest 24 bits as six hex characters, the code
        /// that a grader's reader reports.
        /// </summary>
        internal static string getRFIDHex(long tagNumber)
        {
            return (tagNumber & 0xFFFFFF).ToString("X6");
        }
    }
}
