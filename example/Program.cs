/*
 * Reads raw grayscale bytes from the first argument and paints them into a docked PictureBox,
 * using height and width from the next two arguments; a nonzero return prints the painter's error
 * and exits with 1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MUGPDAFingerImportUIDAPLl;

/// <summary>
/// Example: paints a raw 8-bit grayscale file. Usage: Example.exe IMAGE HEIGHT WIDTH
/// </summary>
static class clsExample
{
    static Int32 Main(string[] pArgs)
    {
        byte[] pImage = File.ReadAllBytes(pArgs[0]);
        Form oForm = new Form();
        PictureBox oPictureBox = new PictureBox();
        oPictureBox.Dock = DockStyle.Fill;
        oForm.Controls.Add(oPictureBox);

        clsMUGPDAFingerImportUIDAPLl oPainter = new clsMUGPDAFingerImportUIDAPLl();
        if (oPainter.PaintOneImage(ref pImage, Int32.Parse(pArgs[1]), Int32.Parse(pArgs[2]), ref oPictureBox) != 0)
        {
            Console.Error.WriteLine(oPainter.GetLastError());
            return 1;
        }
        // The PictureBox image exists only after the paint succeeds, so the window is sized here
        // and not before.
        oForm.ClientSize = oPictureBox.Image.Size;
        Application.Run(oForm);
        return 0;
    }
}
