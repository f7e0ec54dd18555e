/*
 * Encodes text as a QR code with QRCoder at medium error correction and 8 pixels per module. It
 * then shows the image in a fixed, non-resizable modal window, sized to the image and titled with
 * the same text.
 */
using System.Drawing;
using System.Windows.Forms;
using QRCoder;

namespace WiFiModuleProtocolTester.Tools
{
    /// <summary>
    /// 显示二维码的对话框
    /// </summary>
    public static class QRDialog
    {
        public static DialogResult ShowDialog(string text)
        {
            // When ShowDialog returns, the using chain disposes the form, the bitmap, the code
            // data and the generator, in reverse order. The image is therefore only valid during
            // this call.
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
            using (var code = new QRCode(data))
            using (var image = code.GetGraphic(8))
            using (var form = new Form())
            {
                var picture = new PictureBox()
                {
                    Image = image,
                    SizeMode = PictureBoxSizeMode.AutoSize,
                };
                form.Text = text;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowIcon = false;
                form.StartPosition = FormStartPosition.CenterParent;
                // The client area equals the bitmap size and the PictureBox sizes itself to the
                // image, so the code is shown unscaled.
                form.ClientSize = new Size(image.Width, image.Height);
                form.Controls.Add(picture);
                return form.ShowDialog();
            }
        }
    }
}
