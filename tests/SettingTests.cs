using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Y13R.Tests
{
    [TestFixture]
    public class SettingTests : FormMainTest
    {
        [Test]
        public void LoadKeysOpensASectorWithANewKeyA()
        {
            StringAssert.StartsWith("装载密码\t\t成功", this.Click("buttonLoadPass"));
            StringAssert.Contains(" FF FF FF FF FF FF 00 03 08 05 02 07 ", this.SentLog);
            this.Field<ComboBox>("comboBoxBlock").Text = "7";
            this.Box("textBoxData").Text = "A0A1A2A3A4A5FF078069FFFFFFFFFFFF";
            // Block 7 is sector 1's trailer, so its new key A, A0 to A5, now guards blocks 4 to 7.
            StringAssert.StartsWith("写块数据\t\t成功", this.Click("buttonWriteBlock"));
            this.Field<ComboBox>("comboBoxBlock").Text = "4";
            // The loaded key A is still six FF bytes, so block 4 (4|3 = 7) is refused.
            StringAssert.StartsWith("读块数据\t\t错误", this.Click("buttonReadBlock"));
            this.Box("textBoxKeyA").Text = "A0A1A2A3A4A5";
            this.Field<ComboBox>("comboBoxPassMode").Text = "优灵加密";
            StringAssert.StartsWith("装载密码\t\t成功", this.Click("buttonLoadPass"));
            // 优灵加密 is sent as mode byte 55.
            StringAssert.Contains(" A0 A1 A2 A3 A4 A5 FF FF FF FF FF FF 55 03 08 05 02 07 ", this.SentLog);
            StringAssert.StartsWith("读块数据\t\t成功", this.Click("buttonReadBlock"));
        }

        [Test]
        public void KeyThatIsNot12HexDigitsIsRefusedBeforeSending()
        {
            int count = this.Log.Count;
            this.Box("textBoxKeyA").Text = "FFFF";
            Assert.AreEqual("输入错误\n密钥A必须12位16进制", this.Dialog(() => this.Press("buttonLoadPass")));
            this.Box("textBoxKeyA").Text = "FFFFFFFFFFFF";
            this.Box("textBoxKeyB").Text = "FFFFFFFFFFFFFF";
            Assert.AreEqual("输入错误\n密钥B必须12位16进制", this.Dialog(() => this.Press("buttonLoadPass")));
            this.Box("textBoxKeyB").Text = "FFFFFFFFFFFF";
            Assert.AreEqual(count, this.Log.Count);
        }

        [Test]
        public void SetBaudSendsOnlyWhenConfirmed()
        {
            this.Field<ComboBox>("comboBoxNewBaud").Text = "19200";
            int count = this.Log.Count;
            Assert.AreEqual("TipBaud", this.Dialog(() => this.Press("buttonSetBaud")));
            Assert.AreEqual(count, this.Log.Count);
            Assert.AreEqual("TipBaud", this.Dialog(() => this.Press("buttonSetBaud"), true));
            this.Reply();
            StringAssert.StartsWith("设波特率\t\t成功", this.LastLog);
            // 19200 is 00 00 4B 00, high byte first, followed by the fixed 98 24 31.
            StringAssert.Contains(" 2C 00 00 4B 00 98 24 31 ", this.SentLog);
        }

        [Test]
        public void SetAddressThenOnlyTheNewAddressIsAnswered()
        {
            this.Box("textBoxNewAddress").Text = "5";
            int count = this.Log.Count;
            Assert.AreEqual("Tip", this.Dialog(() => this.Press("buttonSetAddress")));
            Assert.AreEqual(count, this.Log.Count);
            Assert.AreEqual("Tip", this.Dialog(() => this.Press("buttonSetAddress"), true));
            this.Reply();
            StringAssert.StartsWith("设置地址\t\t成功", this.LastLog);
            Assert.AreEqual("读卡号\n命令超时\n请检查连接线", this.Dialog(() => this.Press("buttonReadCard")));
            this.Box("textBoxAddress").Text = "5";
            StringAssert.StartsWith("读卡号\t\t成功", this.Click("buttonReadCard"));
        }

        [Test]
        public void SetModeSendsIndexAndIndexPlus10()
        {
            this.Field<ComboBox>("comboBoxMode").Text = "自动读块数据";
            StringAssert.StartsWith("工作模式\t\t成功", this.Click("buttonSetMode"));
            StringAssert.Contains(" 2E 02 0C 01 00 00 00 01 23 12 54 ", this.SentLog);
        }

        [Test]
        public void Doubled7FGoesBothWaysAndAGarbledReplyIsReported()
        {
            // 127 is 0x7F, so the address byte of every frame is doubled on the wire.
            this.Box("textBoxNewAddress").Text = "127";
            this.Dialog(() => this.Press("buttonSetAddress"), true);
            this.Reply();
            this.Box("textBoxAddress").Text = "127";
            // Same reply as at address 0, but the checksum 9A XOR 7F becomes E5; the doubled 7F
            // counts once.
            Assert.AreEqual("读卡号\t\t成功\t收到 <- 7F 0A 7F 7F 90 00 04 00 01 02 03 04 E5 ", this.Click("buttonReadCard"));
            Assert.AreEqual("读卡号\t\t\t发送 -> 7F 03 7F 7F 10 6C", this.SentLog);
            Assert.AreEqual("0067305985", this.Box("textBoxCardNumber").Text);
            // A reply written straight into the cable: its checksum FF is not 04 XOR 90 = 94.
            using (FileStream module = new FileStream(Cable.ModuleEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                module.Write(new byte[] { 0x7F, 0x04, 0x00, 0x90, 0x00, 0xFF }, 0, 6);
            StringAssert.StartsWith("好像收到乱码了", this.Dialog(() => this.Reply()));
            Assert.AreEqual("收到 <- 7F 04 00 90 00 FF ", this.LastLog);
        }
    }
}
