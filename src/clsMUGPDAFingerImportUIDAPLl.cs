using System; 
using System.Drawing;                   // the library for working with bitmaps  
using System.Drawing.Imaging;           // locking the bitmap bits - BitmapData, PixelFormat 
using System.Windows.Forms;             // the library for working with the picture boxes 


namespace MUGPDAFingerImportUIDAPLl
{



    /// <summary>
    /// 
    /// This class defines the basic presentation object - for a bgr color 
    /// 
    /// </summary>
    public struct SBGR
    {
        /// <summary>
        /// Field order B, G, R matches the byte order of one Format24bppRgb pixel, so a row can be
        /// written as an SBGR array.
        /// </summary>
        public byte B;
        public byte G;
        public byte R;
    }






    /// <summary>
    /// 
    /// Helper that paints grayscale images into picture boxes 
    /// 
    /// </summary>
    public class clsMUGPDAFingerImportUIDAPLl
    {

        #region Members
        private string m_sLastError = "";

        #endregion


        #region get last error method
        /// <summary>
        /// The message is never cleared on success.
        /// </summary>
        public string GetLastError()
        {
            return m_sLastError;

        } // end get last error method 
        #endregion








        /// <summary>
        /// 
        /// Paint one image into a picture box object 
        /// 
        /// Success is 0, error message is set 
        /// 
        /// </summary>
        /// 
        /// <param name="pImage">the 8-bit grayscale image [0..iHeight-1][0..iWidth-1] </param>
        /// <param name="iHeight"> . . image height </param>
        /// <param name="iWidth"> . . image width </param>
        /// <param name="oPictureBox"> the picture box object on the main form</param> 
        /// <returns> 0 is success, 1 is error</returns>

        public Int32 PaintOneImage(ref byte[] pImage,
                                    Int32 iHeight,
                                    Int32 iWidth, 
                                    ref PictureBox oPictureBox)
        {
            Bitmap pBMP = null;
            BitmapData pBMPdata = null;
            unsafe
            {
                SBGR* pScan0;

                // A short buffer or a zero or negative size throws here and ends as return 1 with
                // the message kept.
                try
                {
                    pBMP = new Bitmap(iWidth, iHeight);
                    pBMPdata = pBMP.LockBits(new Rectangle(0, 0, iWidth, iHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                    pScan0 = (SBGR*)pBMPdata.Scan0.ToPointer();

                    for (Int32 i = 0; i < iHeight; i++)
                    {
                        // Rows are addressed by Stride, not by iWidth * 3, because 24bpp rows are
                        // padded to a multiple of 4 bytes. A width of 101 gives 303 bytes of
                        // pixels and a stride of 304.
                        SBGR* pRow = (SBGR*)((byte*)pScan0 + i * pBMPdata.Stride);
                        for (Int32 j = 0; j < iWidth; j++)
                        {
                            // The source is row-major with no row padding, so it must hold at
                            // least iHeight * iWidth bytes.
                            byte piPxVal = pImage[(i * iWidth) + j];
                            SBGR pBGR;
                            pBGR.B = piPxVal;
                            pBGR.G = piPxVal;
                            pBGR.R = piPxVal;
                            pRow[j] = pBGR;
                        }
                    }

                    pBMP.UnlockBits(pBMPdata);
                    pBMPdata = null;

                    oPictureBox.Image = pBMP;

                }
                catch (Exception e)
                {
                    // A paint that stopped part way unlocks and frees the bitmap it made.
                    if (pBMPdata != null)
                    {
                        pBMP.UnlockBits(pBMPdata);
                    }
                    if (pBMP != null)
                    {
                        pBMP.Dispose();
                    }
                    m_sLastError = "Ll.PaintOneImage: " + e.Message;
                    return 1;
                }
                return 0;
            }
        }






    } // end clsMUGPDAFingerImportUIDAPLl class 

} // namespace MUGPDAFingerImportUIDAPLl
