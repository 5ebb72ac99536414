/*
 * Builds a verification code of random digits followed by three uppercase letters, and renders a
 * code string as a noisy JPEG written straight to an HTTP response. CreateCheckCode draws its
 * random values through the nested CryptoRandom, which feeds Random from one shared cryptographic
 * generator, while CreateCheckGraphic uses an ordinary Random for its noise. GetImageWidth and
 * GetImageHeight give fixed size figures computed apart from the bitmap's own size.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Web;
namespace CostSys.Common.Utility.Funtion
{
    /// <summary>
    /// 校验码
    /// </summary>
    public class CheckCode
    {
        /// <summary>
        /// 最大长度
        /// </summary>
        public int MaxLength
        {
            get { return 10; }
        }

        /// <summary>
        /// 最小长度
        /// </summary>
        public int MinLength
        {
            get { return 1; }
        }

        /// <summary>
        /// 生成校验码
        /// </summary>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public string CreateCheckCode(int length)
        {
            // The result has length digits plus three letters, so length 4 gives seven characters;
            // length is not checked against MinLength or MaxLength here.
            int[] randMembers = new int[length];
            int[] validateNums = new int[length];
            string validateNumberStr = "";
            Random seekRand = new CryptoRandom();

            //生成随机数字
            for (int i = 0; i < length; i++)
            {
                Random rand = new CryptoRandom();
                // The lower bound is capped at 10^9 because 10^10 exceeds Int32.MaxValue; for
                // length 4 it is 10000, so each drawn number has at least five digits.
                int pwdLength = (int)Math.Pow(10, Math.Min(length, 9));
                randMembers[i] = rand.Next(pwdLength, Int32.MaxValue);
            }

            //抽取随机数字
            for (int i = 0; i < length; i++)
            {
                // Each code digit is one decimal character taken from the matching large number
                // and parsed back, so every entry is 0 to 9.
                string numStr = randMembers[i].ToString();
                int numLength = numStr.Length;
                Random rand = new CryptoRandom();
                int numPosition = rand.Next(0, numLength - 1);
                validateNums[i] = Int32.Parse(numStr.Substring(numPosition, 1));
            }

            //生成验证码
            for (int i = 0; i < length; i++)
            {
                validateNumberStr += validateNums[i].ToString();
            }

            #region 增加随机字母

            // The letters go after the digits, each drawn from its own generator instance.
            validateNumberStr += GetUpperLetter(seekRand).ToUpper();

            Random rnd = new CryptoRandom();
            validateNumberStr += GetUpperLetter(rnd).ToUpper();
            Random rnd2 = new CryptoRandom();
            validateNumberStr += GetUpperLetter(rnd2).ToUpper();

            #endregion

            return validateNumberStr;
        }

        /// <summary>
        /// 生成大写字母
        /// </summary>
        /// <param name="random">Random实例</param>
        /// <returns></returns>
        private static string GetUpperLetter(Random random)
        {
            // Next(65, 122) yields 65 through 121; values 91 to 96, the symbols between 'Z' and
            // 'a', are shifted down by 6 into 85 to 90, so the result is A–Z or a–y, which the
            // caller upper-cases. For example, 93 becomes 87, which is 'W'.
            int num = random.Next(65, 122);
            if ((num >= 91) && (num <= 96))
            {
                num = num - 6;
            }
            return Convert.ToString((char)num);
        }

        /// <summary>
        /// 生成校验码图片
        /// </summary>
        /// <param name="containsPage">包含校验码图片的页面</param>
        /// <param name="checkNum">校验码</param>
        public void CreateCheckGraphic(HttpContext containsPage, string checkNum)
        {
            // Width is 15 pixels per character and height is 22, so a seven-character code gives a
            // 105 by 22 bitmap.
            Bitmap image = new Bitmap((int)Math.Ceiling((checkNum.Length * 15.0)), 22);
            Graphics g = Graphics.FromImage(image);

            try
            {
                //生成随机生成器
                Random random = new Random();

                //清空图片背景色
                g.Clear(Color.White);

                //画图片的背景噪音线
                for (int i = 0; i < 25; i++)
                {
                    int x1 = random.Next(image.Width);
                    int x2 = random.Next(image.Width);
                    int y1 = random.Next(image.Height);
                    int y2 = random.Next(image.Height);

                    g.DrawLine(new Pen(Color.Silver), x1, y1, x2, y2);
                }
                Font font = new System.Drawing.Font("Arial", 12, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), Color.Blue, Color.DarkRed, 1.2f, true);
                g.DrawString(checkNum, font, brush, 3, 2);

                //画图片的前景噪音点
                for (int i = 0; i < 100; i++)
                {
                    int x = random.Next(image.Width);
                    int y = random.Next(image.Height);

                    image.SetPixel(x, y, Color.FromArgb(random.Next()));
                }

                //画图片的边框线
                g.DrawRectangle(new Pen(Color.Silver), 0, 0, image.Width + 5, image.Height + 5);

                //保存图片
                MemoryStream stream = new MemoryStream();
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                // Clearing first drops any buffered output so the body holds only the JPEG bytes.
                containsPage.Response.Clear();
                containsPage.Response.ContentType = "image/jpeg";
                containsPage.Response.BinaryWrite(stream.ToArray());
            }
            finally
            {
                // This runs even if drawing or writing throws, and releases the GDI+ graphics and
                // bitmap.
                g.Dispose();
                image.Dispose();
            }
        }

        public static int GetImageWidth(int checkNumLength)
        {
            // Multiplies by 12.5 and truncates, so 7 gives 87; this does not follow the 15-pixel
            // width used for the bitmap.
            return (int)(checkNumLength * 12.5);
        }

        public static double GetImageHeight()
        {
            return 22.5;
        }

        /// <summary>
        /// 取自加密随机数发生器的Random
        /// </summary>
        private class CryptoRandom : Random
        {
            /// <summary>
            /// One generator is shared by every CryptoRandom instance, so creating several
            /// instances does not create several generators.
            /// </summary>
            private static readonly RandomNumberGenerator generator = RandomNumberGenerator.Create();

            protected override double Sample()
            {
                byte[] bytes = new byte[4];
                generator.GetBytes(bytes);
                // Four random bytes read as an unsigned integer and divided by 2^32 give a double
                // in [0, 1); bytes reading 2147483648 return 0.5.
                return BitConverter.ToUInt32(bytes, 0) / 4294967296.0;
            }
        }
    }
}
