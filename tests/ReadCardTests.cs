/*
 * Runs ReadCard.Read against a test reader whose card comes from card.bin, covering a full read, a
 * missing card and a refused port.
 */
using System.Text;
using Xunit;

namespace readcardback.Tests
{
    // The stand-in reader finds its card in card.bin in the working directory.
    public class ReadCardTests : IDisposable
    {
        /// <summary>
        /// Deleting card.bin after each test keeps one test's card from appearing in the next.
        /// </summary>
        public void Dispose() => File.Delete("card.bin");

        [Fact]
        public void ACardOnTheReaderGivesItsPerson()
        {
            // The field widths match ReadCard's offsets (15+1+2+8+35+18+15+8+8 = 110 characters),
            // and padding to 128 characters gives the 256 text bytes that Read expects.
            string text = ("张三".PadRight(15) + "1" + "01" + "19800102" + "上海市黄浦区测试路2号".PadRight(35)
                + "310101198001020016" + "上海市公安局黄浦分局".PadRight(15) + "20100102" + "20300102").PadRight(128);
            // The 1024 zero bytes after the text make up the photo part of the card data.
            File.WriteAllBytes("card.bin", Encoding.Unicode.GetBytes(text).Concat(new byte[1024]).ToArray());

            var body = Assert.IsType<Returnbody2>(ReadCard.Read(1001));
            Assert.Equal(0, body.error_code);
            Assert.Equal("张三", body.doc_info.ch_name);
            Assert.Equal("1", body.doc_info.sex);
            Assert.Equal("01", body.doc_info.nation);
            Assert.Equal("19800102", body.doc_info.birthday);
            Assert.Equal("上海市黄浦区测试路2号", body.doc_info.address);
            Assert.Equal("310101198001020016", body.doc_info.doc_no);
            Assert.Equal("上海市公安局黄浦分局", body.doc_info.issuing_authority);
            Assert.Equal("20100102", body.doc_info.issuing_date);
            Assert.Equal("20300102", body.doc_info.expire);
            byte[] bmp = Convert.FromBase64String(body.doc_info.pic);
            Assert.Equal(38862, bmp.Length);
            // A decoded bitmap begins with the "BM" signature, which shows the photo was unpacked
            // rather than left as zeros.
            Assert.Equal("BM", Encoding.ASCII.GetString(bmp, 0, 2));
        }

        [Fact]
        public void NoCardOnTheReaderFailsAtFindingIt()
        {
            // Without card.bin, opening the port and the SAM check still pass, so the first
            // failure comes at the find step.
            File.Delete("card.bin");
            var body = Assert.IsType<Returnbody>(ReadCard.Read(1001));
            Assert.NotEqual(0, body.error_code);
            Assert.Equal("找卡失败", body.error_msg);
            Assert.Equal("", body.doc_info);
        }

        [Fact]
        public void APortOutsideThoseNumberedFailsAtOpening()
        {
            // The reader rejects port 17, so Read fails before the try block and never closes the
            // port.
            var body = Assert.IsType<Returnbody>(ReadCard.Read(17));
            Assert.NotEqual(0, body.error_code);
            Assert.Equal("打开端口失败", body.error_msg);
        }
    }
}
