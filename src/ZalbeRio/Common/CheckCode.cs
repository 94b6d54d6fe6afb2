/*
 * Produces a random verification code and a JPEG image of it in memory. Create gets the text from
 * RndNum, whose indexes come from the cryptographic generator in NextIndex, then uses
 * System.Random for noise dots, fonts and colors, returning the code through the out parameter.
 */
namespace ZalbeRio.Common {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Security.Cryptography;

    public class CheckCode {
        // Methods
        private string RndNum(int VcodeNum) {
            string str = "";
            string[] strArray = "A,B,C,D,E,F,G,H,I,J,K,L,M,N,P,R,S,T,U,V,W,X,Y,Z,a,b,c,d,e,f,g,h,i,j,k,l,m,n,p,q,r,s,t,u,v,w,x,y,z,0,1,2,3,4,5,6,7,8,9".Split(new char[] { ',' });
            int last = -1;
            for (int i = 1; i < (VcodeNum + 1); i++)
            {
                int index = NextIndex(strArray.Length);
                if (index == last)
                {
                    return this.RndNum(VcodeNum);
                }
                last = index;
                str = str + strArray[index];
            }
            return str;
        }

        /// <summary>
        /// Returns a value in [0, maxValue) by reading four random bytes as an unsigned integer and
        /// taking it modulo maxValue; a maxValue of zero throws DivideByZeroException.
        /// </summary>
        private static int NextIndex(int maxValue) {
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(buffer);
            }
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maxValue);
        }

        public MemoryStream Create(int width, int height, int fontSize, int vLength, out string VNum) {
            VNum = this.RndNum(vLength);
            Random random = new Random();
            Color[] colorArray = { Color.Black, Color.Red, Color.DarkBlue, Color.Green, Color.Orange, Color.Brown, Color.DarkCyan, Color.Purple };
            string[] strArray = { "Georgia", "微软雅黑", "Cambria", "华文彩云", "黑体" };
            Bitmap image = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);
            for (int i = 0; i < 100; i++)
            {
                int num3 = random.Next(image.Width);
                int num4 = random.Next(image.Height);
                graphics.DrawRectangle(new Pen(Color.LightGray, 0f), num3, num4, 1, 1);
            }
            for (int j = 0; j < VNum.Length; j++)
            {
                int num5 = random.Next(7);
                int num6 = random.Next(5);
                Font font = new Font(strArray[num6], (float)fontSize, FontStyle.Bold);
                Brush brush = new SolidBrush(colorArray[num5]);
                // Vertical offset alternates: j = 0 draws at (3, 4), j = 1 at (23, 2); characters
                // past the bitmap width are clipped.
                int x = 4;
                if ((j + 1) % 2 == 0)
                {
                    x = 2;
                }
                graphics.DrawString(VNum.Substring(j, 1), font, brush, (float)(3 + (j * 20)), (float)x);
            }
            // Save leaves the position at the end, so readers must seek to zero first.
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Jpeg);
            graphics.Dispose();
            image.Dispose();
            return stream;
        }
    }
}
