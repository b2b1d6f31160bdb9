/*
 * Tests PaintOneImage: a success case compares every pixel against its source byte, and a theory
 * checks that bad input returns 1, leaves the PictureBox empty and records a prefixed error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MUGPDAFingerImportUIDAPLl;
using Xunit;

public class clsPaintTests
{
    /// <summary>
    /// 101 wide: each 24bpp row is 303 bytes in a 304-byte stride.
    /// </summary>
    [Fact]
    public void PaintOneImage_PaintsEveryPixelAsGray()
    {
        byte[] pImage = new byte[3 * 101];
        for (Int32 i = 0; i < pImage.Length; i++)
        {
            // The cast wraps i * 7 modulo 256; for example, i = 40 gives 280 - 256 = 24, so
            // neighbouring pixels differ.
            pImage[i] = (byte)(i * 7);
        }
        PictureBox oPictureBox = new PictureBox();

        Assert.Equal(0, new clsMUGPDAFingerImportUIDAPLl().PaintOneImage(ref pImage, 3, 101, ref oPictureBox));

        Bitmap pBMP = (Bitmap)oPictureBox.Image;
        Assert.Equal(new Size(101, 3), pBMP.Size);
        for (Int32 i = 0; i < 3; i++)
        {
            for (Int32 j = 0; j < 101; j++)
            {
                // The source is row-major, so row i, column j sits at i * 101 + j, while GetPixel
                // takes the column first.
                byte piPxVal = pImage[(i * 101) + j];
                Assert.Equal(Color.FromArgb(piPxVal, piPxVal, piPxVal).ToArgb(), pBMP.GetPixel(j, i).ToArgb());
            }
        }
    }

    /// <summary>
    /// An 11-byte buffer is one byte short of 3 × 4, and the second case has zero width.
    /// </summary>
    [Theory]
    [InlineData(11, 3, 4)]
    [InlineData(12, 3, 0)]
    public void PaintOneImage_FailsWithMessage(Int32 iLength, Int32 iHeight, Int32 iWidth)
    {
        byte[] pImage = new byte[iLength];
        PictureBox oPictureBox = new PictureBox();
        clsMUGPDAFingerImportUIDAPLl oPainter = new clsMUGPDAFingerImportUIDAPLl();

        Assert.Equal(1, oPainter.PaintOneImage(ref pImage, iHeight, iWidth, ref oPictureBox));
        Assert.Null(oPictureBox.Image);
        Assert.StartsWith("Ll.PaintOneImage: ", oPainter.GetLastError());
    }
}
