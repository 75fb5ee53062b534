/*
 * Tests Attachment.FromPicture. Thumbnail draws a blank bitmap of the given size, saves it as PNG
 * in memory and converts it. The theory checks that the result is a JPEG scaled to fit 320 by 240,
 * renamed to .jpg and with a Size matching its data. The fact checks that bytes which form no
 * image throw and leave Data null.
 */
using System.Drawing;
using System.IO;
using RalvoTra.Midtier.Data;
using Xunit;

namespace RalvoTra.Tests
{
    public class AttachmentTests
    {
        static Attachment Thumbnail(string name, int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var png = new MemoryStream())
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the stream at its end, so it is rewound for FromPicture to read the
                // PNG from the start.
                png.Position = 0;
                var attachment = new Attachment();
                attachment.FromPicture(name, png);
                return attachment;
            }
        }

        /// <summary>
        /// The cases match a scale of the smaller of 320/width and 240/height, capped at 1. For
        /// 1000x333 that is min(0.32, 0.72) = 0.32, giving 320x106 with the height truncated;
        /// 300x200 needs no shrinking and stays as is.
        /// </summary>
        [Theory]
        [InlineData(640, 480, 320, 240)]
        [InlineData(200, 300, 160, 240)]
        [InlineData(400, 400, 240, 240)]
        [InlineData(1000, 333, 320, 106)]
        [InlineData(300, 200, 300, 200)]
        public void FromPictureFitsThe320By240Box(int width, int height, int thumbWidth, int thumbHeight)
        {
            var attachment = Thumbnail("uploads/cat.png", width, height);
            using (var jpeg = Image.FromStream(new MemoryStream(attachment.Data)))
            {
                Assert.Equal(new Size(thumbWidth, thumbHeight), jpeg.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, jpeg.RawFormat.Guid);
            }
            Assert.Equal("cat.jpg", attachment.FileName);
            Assert.Equal(attachment.Data.Length, attachment.Size);
        }

        [Fact]
        public void FromPictureRejectsWhatIsNoImage()
        {
            var attachment = new Attachment();
            Assert.ThrowsAny<System.Exception>(() => attachment.FromPicture("a.txt", new MemoryStream(new byte[] { 1, 2, 3 })));
            Assert.Null(attachment.Data);
        }
    }
}
