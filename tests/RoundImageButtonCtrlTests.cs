/*
 * Tests RoundImageButtonCtrl and ImageResource against PNG files that each test writes into its
 * Installation folder. The button presets expect ve_sub_... and ve_main_... images, with _o for
 * mouse-over. A nested subclass reaches the protected mouse handlers and the left cap being shown.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GaltaTra.Ctrls;
using NUnit.Framework;

namespace GaltaTra.Tests
{
    [TestFixture]
    public class RoundImageButtonCtrlTests
    {
        private Installation _installation;

        [SetUp]
        public void SetUp()
        {
            _installation = new Installation();
        }

        [TearDown]
        public void TearDown()
        {
            _installation.Dispose();
        }

        private static void WriteImage(string pStrPath, int pWidth, int pHeight)
        {
            // The path is relative, so C:, gvci and images become ordinary folders inside the
            // current folder.
            Directory.CreateDirectory(Path.GetDirectoryName(pStrPath));
            using (Bitmap tBitmap = new Bitmap(pWidth, pHeight, PixelFormat.Format32bppArgb))
                tBitmap.Save(pStrPath, ImageFormat.Png);
        }

        /// <summary>Exposes the mouse events and the shown left cap.</summary>
        private class Button : RoundImageButtonCtrl
        {
            public Image ShownLeft { get { return _imageLeft; } }
            public void MouseIn() { OnMouseEnter(EventArgs.Empty); }
            public void MouseOut() { OnMouseLeave(EventArgs.Empty); }
        }

        [Test]
        public void Preset_LoadsItsImagesAndSizesTheButton_MouseSwapsHoverAndNormal()
        {
            foreach (string tPart in new string[] { "bg", "left", "right" })
            {
                // Sub's normal left cap is 10 wide and every other image 12. Sub is 31 high and
                // Main 41. Only Sub gets mouse-over images, and no click images are written.
                WriteImage("C:/gvci/images/buttons/ve_sub_" + tPart + "_bt.png", tPart == "left" ? 10 : 12, 31);
                WriteImage("C:/gvci/images/buttons/ve_sub_" + tPart + "_bt_o.png", 12, 31);
                WriteImage("C:/gvci/images/buttons/ve_main_" + tPart + "_bt.png", 12, 41);
            }
            using (Button tButton = new Button())
            {
                // A new button has the preset of its default type, Main.
                Assert.AreEqual(new Size(24, 41), tButton.Size);
                // The expected sizes are left width plus right width by image height: 12 + 12 = 24
                // by 41 for Main, and 10 + 12 = 22 by 31 for Sub.
                tButton.ButtonType = RoundButtonType.Sub;
                Assert.IsNotNull(tButton.ImageNormalLeft);
                Assert.IsNotNull(tButton.ImageMouseOverLeft);
                // No click image file exists, so null is expected.
                Assert.IsNull(tButton.ImageMouseClickLeft);
                Assert.AreEqual(new Size(22, 31), tButton.Size);
                Assert.AreSame(tButton.ImageNormalLeft, tButton.ShownLeft);

                // Hover shows the _o cap, and leaving restores the normal one.
                tButton.MouseIn();
                Assert.AreSame(tButton.ImageMouseOverLeft, tButton.ShownLeft);
                tButton.MouseOut();
                Assert.AreSame(tButton.ImageNormalLeft, tButton.ShownLeft);

                // A multi-line caption of more than two lines of its own is drawn, not widened forever.
                tButton.IsMultiLine = true;
                // Four lines, the last wider than the 22-pixel button.
                tButton.Text = "A\nB\nC\nA much wider line than the button";
                using (Bitmap tBitmap = new Bitmap(tButton.Width, tButton.Height))
                    tButton.DrawToBitmap(tBitmap, new Rectangle(Point.Empty, tButton.Size));
                // The caption is drawn once before StringWidth is read.
                Assert.Greater(tButton.StringWidth, tButton.Width);
            }
        }

        [Test]
        public void GetImage_SharesOneImageForAFileWrittenTwoWays_NullForAMissingFile()
        {
            WriteImage("C:/gvci/images/a.png", 4, 4);
            // A relative path here resolves against the Installation folder.
            Image tImage = ImageResource.GetImage("C:/gvci/images/a.png");
            Assert.IsNotNull(tImage);
            // The same file by an absolute path with a .. step is expected to give the very same
            // instance.
            Assert.AreSame(tImage, ImageResource.GetImage(Path.Combine(_installation.Dir, "C:/gvci/images/../images/a.png")));
            // A missing file is expected to give null rather than throw.
            Assert.IsNull(ImageResource.GetImage("C:/gvci/images/missing.png"));
        }
    }
}
