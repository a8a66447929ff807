using System.Windows.Forms;
using NUnit.Framework;

namespace Y13R.Tests
{
    [TestFixture]
    public class CardTests : FormMainTest
    {
        [Test]
        public void ReadCardShowsNumberAndType()
        {
            // Length 0A, address 00, command 10 plus 80, status 00, type 04 00, number 01 02 03
            // 04, then 9A, the XOR of every byte after 7F.
            Assert.AreEqual("读卡号\t\t成功\t收到 <- 7F 0A 00 90 00 04 00 01 02 03 04 9A ", this.Click("buttonReadCard"));
            Assert.AreEqual("读卡号\t\t\t发送 -> 7F 03 00 10 13", this.SentLog);
            // The number is sent least significant byte first: 01 02 03 04 is 0x04030201,
            // 67305985, shown in ten digits.
            Assert.AreEqual("0067305985", this.Box("textBoxCardNumber").Text);
            Assert.AreEqual("S50", this.Box("textBoxCardType").Text);
            this.Module("UltraLight");
            StringAssert.StartsWith("读卡号\t\t成功", this.Click("buttonReadCard"));
            // The seven-byte UltraLight number, also low byte first, is shown in seventeen digits.
            Assert.AreEqual(0x66554433221104UL.ToString().PadLeft(17, '0'), this.Box("textBoxCardNumber").Text);
            Assert.AreEqual("UltraLight", this.Box("textBoxCardType").Text);
            this.Module("none");
            StringAssert.StartsWith("读卡号\t\t无卡\t", this.Click("buttonReadCard"));
        }

        [Test]
        public void WriteThenReadGivesTheBlockAsHexAndChinese()
        {
            this.Field<ComboBox>("comboBoxBlock").Text = "1";
            this.Box("textBoxData").Text = "B2E2CAD4000000000000000000000000";
            StringAssert.StartsWith("写块数据\t\t成功", this.Click("buttonWriteBlock"));
            this.Box("textBoxData").Text = "";
            StringAssert.StartsWith("读块数据\t\t成功", this.Click("buttonReadBlock"));
            Assert.AreEqual("B2E2CAD4000000000000000000000000", this.Box("textBoxData").Text);
            // The zero bytes come back as NUL characters, hence the TrimEnd.
            Assert.AreEqual("测试", this.Box("textBoxChinese").Text.TrimEnd('\0'));
            this.Module("UltraLight");
            // textBoxData still holds what the last read put there, so the same sixteen bytes go
            // to the fresh card.
            this.Click("buttonWriteBlock");
            this.Box("textBoxData").Text = "";
            this.Click("buttonReadBlock");
            Assert.AreEqual("B2E2CAD4000000000000000000000000", this.Box("textBoxData").Text);
            this.Box("textBoxData").Text = "7F7F0000000000000000000000000000";
            this.Click("buttonWriteBlock");
            this.Box("textBoxData").Text = "";
            // Each 7F is doubled on the wire; null means the read raised no box, so the reply was
            // understood.
            Assert.IsNull(this.Dialog(() => this.Click("buttonReadBlock")));
            Assert.AreEqual("7F7F0000000000000000000000000000", this.Box("textBoxData").Text);
        }

        [Test]
        public void WriteIsRefusedBeforeSending()
        {
            ComboBox block = this.Field<ComboBox>("comboBoxBlock");
            // An unchanged log count shows each refusal happened before anything was sent.
            int count = this.Log.Count;
            block.Text = "1";
            this.Box("textBoxData").Text = "B2E2CAD4";
            Assert.AreEqual("数据长度必须32位", this.Dialog(() => this.Press("buttonWriteBlock")));
            this.Box("textBoxData").Text = "B2E2CAD4000000000000000000000000";
            block.Text = "0";
            StringAssert.StartsWith("块0最特殊", this.Dialog(() => this.Press("buttonWriteBlock")));
            block.Text = "3";
            this.Box("textBoxData").Text = "FFFFFFFFFFFFFF078169FFFFFFFFFFFF";
            StringAssert.StartsWith("现在是在写扇区的块3", this.Dialog(() => this.Press("buttonWriteBlock")));
            Assert.AreEqual(count, this.Log.Count);
            this.Box("textBoxData").Text = "FFFFFFFFFFFFFF078069FFFFFFFFFFFF";
            StringAssert.StartsWith("写块数据\t\t成功", this.Click("buttonWriteBlock"));
        }

        [Test]
        public void TypingConvertsBetweenHexAndChinese()
        {
            this.Type("textBoxData", "C4E3BAC3000000000000000000000000");
            Assert.AreEqual("你好", this.Box("textBoxChinese").Text.TrimEnd('\0'));
            this.Type("textBoxChinese", "测试");
            Assert.AreEqual("B2E2CAD4000000000000000000000000", this.Box("textBoxData").Text);
        }
    }
}
