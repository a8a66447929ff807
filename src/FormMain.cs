/*
 * Runs a Windows Forms test panel for a card module attached to a serial port. Button handlers put
 * a length byte, module address, command code and arguments into CommandBuffer. SendCommand then
 * writes a leading 7F, doubles any 7F in the body and appends an XOR checksum, and the handler
 * starts timerTimeout. Replies arrive in serialPort1_DataReceived on a serial port thread, are
 * unstuffed into ReceiveBuffer and checked, then CommandProcess switches on the reply code and
 * passes results to the UI through Invoke. timer1 keeps the port list current and reopens the port
 * after a port or baud change; timer2 turns highlighted results back to black.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Y13R
{
    public class FormMain : Form
    {
        private GroupBox groupBoxSerial;
        private Label labelSerialNumber;
        private Label labelSerialStatus;
        private ComboBox comboBoxSerialNumber;
        private ComboBox comboBoxBaud;
        private Label labelBaud;
        private Label labelAddress;
        private TextBox textBoxAddress;
        private SerialPort serialPort1;
        private Timer timer1;
        private GroupBox groupBoxSetting;
        private Label labelNewAddress;
        private TextBox textBoxNewAddress;
        private Button buttonSetAddress;
        private Button buttonSetBaud;
        private ComboBox comboBoxNewBaud;
        private Label labelNewBaud;
        private Button buttonSetMode;
        private ComboBox comboBoxMode;
        private Label labelMode;
        /// <summary>
        /// Starts true so the first timer1 tick opens the port. The two selection handlers set it
        /// again, and timer1_Tick clears it before trying, so a failed open is not retried until
        /// the next port or baud selection.
        /// </summary>
        private bool reOpen = true;
        /// <summary>
        /// Holds one reply. serialPort1_DataReceived fills it raw, then compacts it in place so
        /// that byte 0 is the length, 1 the address, 2 the reply code and 3 the status. CardShow,
        /// CommandProcess and showCardNumber then read these fixed offsets.
        /// </summary>
        private byte[] ReceiveBuffer = new byte[1024];
        /// <summary>
        /// Reused by every request: byte 0 is the count of bytes before the checksum, 1 the
        /// address, 2 the command code. SendCommand stores the checksum at the index held in byte
        /// 0. Bytes past that index may keep values from earlier commands but are never written to
        /// the port.
        /// </summary>
        private byte[] CommandBuffer = new byte[1024];
        private GroupBox groupBoxReadCard;
        private Label labelCardNumber;
        private TextBox textBoxCardNumber;
        private Label labelCardType;
        private TextBox textBoxCardType;
        private Button buttonReadCard;
        private GroupBox groupBoxSave;
        private TextBox textBoxData;
        private Label labelData;
        private Label labelBlock;
        private ComboBox comboBoxBlock;
        private Button buttonReadBlock;
        private Button buttonWriteBlock;
        private TextBox textBoxChinese;
        private Label labelChinese;
        private TextBox textBoxKeyB;
        private TextBox textBoxKeyA;
        private Label labelKeyB;
        private Label labelKeyA;
        private GroupBox groupBoxWallet;
        private Button buttonSetDefault;
        private Button buttonInc;
        private TextBox textBoxRemain;
        private Label labelRemain;
        private Button buttonCardInit;
        private Button buttonDec;
        private ComboBox comboBoxWalletBlock;
        private TextBox textBoxValue;
        private Label labelValue;
        private Label labelWalletBlock;
        private Button buttonLoadPass;
        private ComboBox comboBoxPassMode;
        private Label labelPassMode;
        private ListBox listBoxData;
        private Panel panel1;
        private Panel panel2;
        private Timer timerTimeout;
        /// <summary>
        /// Label of the last request, used for SendCommand's log line and for the text that
        /// timerTimeout_Tick shows.
        /// </summary>
        private string TimeoutCommand = "";
        private Label labelModeBlock;
        private ComboBox comboBoxModeBlock;
        private Label labelModeValue;
        private TextBox textBoxModeValue;
        private Panel panel3;
        private Panel panel4;
        private Panel panel6;
        private Panel panel5;
        private Timer timer2;
        /// <summary>
        /// Public, and both confirmation dialogs are given this form. buttonSetBaud_Click and
        /// buttonSetAddress_Click clear it before showing the dialog and send only if it is true
        /// once the dialog returns.
        /// </summary>
        public bool IsRun = false;
        /// <summary>
        /// Records which box the user typed in last: true for the hex box, false for the Chinese
        /// box. Each TextChanged handler converts only from its own side, so filling the other box
        /// does not convert back again.
        /// </summary>
        private bool IsData = true;

        /// <summary>
        /// Delegate shapes for Invoke, used to carry one or two strings from the serial port thread
        /// to UI methods.
        /// </summary>
        private delegate void Show1(string message);

        private delegate void Show2(string cardNumber, string cardType);

        private IContainer components = null;

        public FormMain() => this.InitializeComponent();

        /// <summary>
        /// Runs every second, because timer1 starts enabled with Interval 1000. Exceptions from
        /// listing, selecting or opening are swallowed, and the next tick tries the list again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                string[] array = SerialPort.GetPortNames();
                bool flag = false;
                // The list is rebuilt when the count differs or any name differs at the same
                // position. Example: COM1, COM3 shown and COM1, COM3, COM4 found gives a count
                // mismatch and a rebuild.
                if (array.Length != this.comboBoxSerialNumber.Items.Count)
                    flag = true;
                for (int index = 0; index < array.Length && index < this.comboBoxSerialNumber.Items.Count; ++index)
                {
                    if (array[index] != this.comboBoxSerialNumber.Items[index].ToString())
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    this.comboBoxSerialNumber.Items.Clear();
                    for (int index = 0; index < array.Length; ++index)
                        this.comboBoxSerialNumber.Items.Add(array[index]);
                    // After Clear the index is -1, so this change raises
                    // comboBoxSerialNumber_SelectedIndexChanged, which sets reOpen. With no ports
                    // found this line throws and the outer catch ends the tick.
                    this.comboBoxSerialNumber.SelectedIndex = 0;
                }
                if (!this.reOpen)
                    return;
                // Cleared before the attempt, so an Open that throws is not repeated every second.
                this.reOpen = false;
                try
                {
                    // Closed first because PortName cannot be changed on an open SerialPort. The
                    // status label reads closed until Open succeeds.
                    this.serialPort1.Close();
                    this.labelSerialStatus.Text = "串口关闭";
                    this.serialPort1.PortName = this.comboBoxSerialNumber.Text;
                    this.serialPort1.BaudRate = int.Parse(this.comboBoxBaud.Text);
                    this.serialPort1.Open();
                    this.labelSerialStatus.Text = "串口已打开";
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blocking read loop for one reply at a time. It reads a chunk, waits 20 ms, appends a
        /// second chunk, then unstuffs and checks the frame in the same way as
        /// serialPort1_DataReceived, but it neither logs nor zeroes dropped 7F bytes. Any
        /// exception, such as a closed port, ends the loop.
        /// </summary>
        private void Receive()
        {
            while (true)
            {
                try
                {
                    // SerialPort.Read blocks until at least one byte is available, then returns up
                    // to 32 of those waiting.
                    int offset = this.serialPort1.Read(this.ReceiveBuffer, 0, 32);
                    Thread.Sleep(20);
                    // The second read starts at offset, so its bytes follow the first chunk and
                    // num is the total.
                    int num = offset + this.serialPort1.Read(this.ReceiveBuffer, offset, 32);
                    this.ReceiveBuffer[0] = this.ReceiveBuffer[1];
                    int index1 = 2;
                    int index2 = 1;
                    while (index1 < num)
                    {
                        if (this.ReceiveBuffer[index1] != 0x7F || this.ReceiveBuffer[index1 - 1] != 0x7F)
                            this.ReceiveBuffer[index2++] = this.ReceiveBuffer[index1];
                        ++index1;
                    }
                    if (this.CheckSum(this.ReceiveBuffer, 0, this.ReceiveBuffer[0] + 1) == 0)
                    {
                        this.CommandProcess();
                    }
                    else
                    {
                        string received = "";
                        for (int index = 0; index < num; ++index)
                            received = received + this.ReceiveBuffer[index].ToString("X2") + " ";
                        MessageBox.Show("好像收到乱码了，请检查串口连接线， 检查波特率。\n收到的数据为：" + received);
                    }
                }
                catch (Exception)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the card type from reply bytes 4 and 5, high byte first, and for two types also
        /// the card number, then shows both on the UI thread. Other listed types give only a name,
        /// and an unlisted type leaves both strings empty.
        /// </summary>
        private void CardShow()
        {
            uint type = (uint)this.ReceiveBuffer[4] << 8 | this.ReceiveBuffer[5];
            string cardType = "";
            string cardNumber = "";
            switch (type)
            {
                // In hex: 512 = 0x0200, 1024 = 0x0400, 2048 = 0x0800, 17408 = 0x4400, 17411 =
                // 0x4403.
                case 512:
                    cardType = "S70";
                    break;
                case 1024:
                    cardType = "S50";
                    // The number is in bytes 6 to 9, low byte first. Example: 78 56 34 12 gives
                    // 0x12345678 = 305419896, shown as "0305419896" after padding to 10 digits.
                    ulong s50Number = (ulong)this.ReceiveBuffer[9] << 8 | this.ReceiveBuffer[8];
                    s50Number = s50Number << 8 | this.ReceiveBuffer[7];
                    s50Number = s50Number << 8 | this.ReceiveBuffer[6];
                    cardNumber = s50Number.ToString().PadLeft(10, '0');
                    break;
                case 2048:
                    cardType = "Pro(X)";
                    break;
                case 17408:
                    cardType = "UltraLight";
                    // Seven bytes, 6 to 12, also low byte first. A 56-bit value always fits in
                    // ulong, and it is padded to 17 digits.
                    ulong ultraLightNumber = (ulong)this.ReceiveBuffer[12] << 8 | this.ReceiveBuffer[11];
                    ultraLightNumber = ultraLightNumber << 8 | this.ReceiveBuffer[10];
                    ultraLightNumber = ultraLightNumber << 8 | this.ReceiveBuffer[9];
                    ultraLightNumber = ultraLightNumber << 8 | this.ReceiveBuffer[8];
                    ultraLightNumber = ultraLightNumber << 8 | this.ReceiveBuffer[7];
                    ultraLightNumber = ultraLightNumber << 8 | this.ReceiveBuffer[6];
                    cardNumber = ultraLightNumber.ToString().PadLeft(17, '0');
                    break;
                case 17411:
                    cardType = "DESFire";
                    break;
            }
            FormMain.Show2 method = new FormMain.Show2(this.showCardNumber);
            // Invoke needs a window handle; creating it here lets a reply that arrives before the
            // form has a handle still be shown.
            if (!this.IsHandleCreated)
                this.CreateHandle();
            // Invoke waits until the UI thread has run showCardNumber, which also reads
            // ReceiveBuffer[1], so the buffer still holds this reply at that point.
            this.Invoke(method, cardNumber, cardType);
        }

        /// <summary>
        /// Shows block bytes as hex and as GB2312 text in green; timer2 turns both boxes black
        /// after about a second. Setting textBoxData raises its TextChanged, which may rewrite
        /// textBoxChinese before the next line sets it.
        /// </summary>
        private void showData(string data, string chinese)
        {
            this.textBoxData.Text = data;
            this.textBoxChinese.Text = chinese;
            this.textBoxData.ForeColor = Color.LimeGreen;
            this.textBoxChinese.ForeColor = Color.LimeGreen;
            this.timer2.Enabled = true;
        }

        /// <summary>
        /// Shows a balance, or the insufficient-balance text, in green until timer2 ticks.
        /// </summary>
        private void showValue(string value)
        {
            this.textBoxRemain.Text = value;
            this.textBoxRemain.ForeColor = Color.LimeGreen;
            this.timer2.Enabled = true;
        }

        /// <summary>
        /// Interprets a reply that has passed the checksum. Byte 2 selects the command and byte 3
        /// gives its status: 0 success, 255 no card, anything else error, with 252 handled
        /// separately for deduct. Most codes handled here are a sent command code plus 128; read
        /// card sends 0x10 and is answered by 0x90 = 144. It returns a tab-separated label and
        /// status for the log, or an empty string for an unknown code.
        /// </summary>
        private string CommandProcess()
        {
            // Any reply that passes the checksum stops the timeout, whichever command it answers.
            this.timerTimeout.Enabled = false;
            string str = "";
            switch (this.ReceiveBuffer[2])
            {
                case 144:
                    str += "读卡号\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        // Plays the embedded sound resource on success. SoundPlayer.Play returns
                        // at once and does not wait for the sound to finish.
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        this.CardShow();
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 145:
                    str += "读块数据\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        // CardShow runs first, so the card type and number update together with
                        // the block data.
                        this.CardShow();
                        string data = "";
                        byte[] buffer = new byte[16];
                        // A type whose high byte is 68 (0x44, as in 17408 = 0x4400) carries a
                        // seven-byte number at 6 to 12, so block data starts at 13. Otherwise the
                        // four-byte number at 6 to 9 puts it at 10.
                        if (this.ReceiveBuffer[4] == 68)
                        {
                            for (int index = 0; index < 16; ++index)
                            {
                                data += this.ReceiveBuffer[13 + index].ToString("X2");
                                buffer[index] = this.ReceiveBuffer[13 + index];
                            }
                        }
                        else
                        {
                            for (int index = 0; index < 16; ++index)
                            {
                                data += this.ReceiveBuffer[10 + index].ToString("X2");
                                buffer[index] = this.ReceiveBuffer[10 + index];
                            }
                        }
                        // Same GB2312 decoding as textBoxData_TextChanged; zero bytes come out as
                        // NUL characters.
                        string chinese = Encoding.GetEncoding("gb2312").GetString(buffer);
                        FormMain.Show2 method = new FormMain.Show2(this.showData);
                        if (!this.IsHandleCreated)
                            this.CreateHandle();
                        this.Invoke(method, data, chinese);
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 146:
                    str += "写块数据\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        this.CardShow();
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 147:
                    str += "办卡\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        this.CardShow();
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 148:
                    str += "恢复卡\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        this.CardShow();
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 149:
                    str += "充值\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        this.CardShow();
                        // The balance is in bytes 10 to 13, high byte first, the opposite order to
                        // the card number. Example: 00 00 01 2C gives 300.
                        uint balance = (uint)this.ReceiveBuffer[10] << 8 | this.ReceiveBuffer[11];
                        balance = balance << 8 | this.ReceiveBuffer[12];
                        balance = balance << 8 | this.ReceiveBuffer[13];
                        FormMain.Show1 method = new FormMain.Show1(this.showValue);
                        if (!this.IsHandleCreated)
                            this.CreateHandle();
                        this.Invoke(method, balance.ToString());
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 150:
                    str += "扣款\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        this.CardShow();
                        uint balance = (uint)this.ReceiveBuffer[10] << 8 | this.ReceiveBuffer[11];
                        balance = balance << 8 | this.ReceiveBuffer[12];
                        balance = balance << 8 | this.ReceiveBuffer[13];
                        FormMain.Show1 method = new FormMain.Show1(this.showValue);
                        if (!this.IsHandleCreated)
                            this.CreateHandle();
                        this.Invoke(method, balance.ToString());
                        break;
                    }
                    // Status 252 puts the insufficient-balance text in the balance box and adds no
                    // status to the log label.
                    if (this.ReceiveBuffer[3] == 252)
                    {
                        FormMain.Show1 method = new FormMain.Show1(this.showValue);
                        if (!this.IsHandleCreated)
                            this.CreateHandle();
                        this.Invoke(method, "余额不足");
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                // Code 170 is logged under the same label as 148.
                case 170:
                    str += "恢复卡\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        this.CardShow();
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 171:
                    str += "装载密码\t\t";
                    // The load key, baud, address and mode replies carry no card data, so these
                    // cases do not call CardShow.
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 172:
                    str += "设波特率\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 173:
                    str += "设置地址\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
                case 174:
                    str += "工作模式\t\t";
                    if (this.ReceiveBuffer[3] == 0)
                    {
                        new SoundPlayer(Y13R.Properties.Resources.报警).Play();
                        str += "成功\t";
                        break;
                    }
                    if (this.ReceiveBuffer[3] == byte.MaxValue)
                    {
                        str += "无卡\t";
                        break;
                    }
                    str += "错误\t";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. The address box takes the address byte of the
        /// reply, so later commands go to the module that answered.
        /// </summary>
        private void showCardNumber(string cardNumber, string cardType)
        {
            this.textBoxCardNumber.Text = cardNumber;
            this.textBoxCardType.Text = cardType;
            this.textBoxAddress.Text = this.ReceiveBuffer[1].ToString();
            this.textBoxCardNumber.ForeColor = Color.LimeGreen;
            this.textBoxCardType.ForeColor = Color.LimeGreen;
            this.timer2.Enabled = true;
        }

        /// <summary>
        /// Closes the port and sets reOpen; the next timer1 tick reopens it under the newly
        /// selected name.
        /// </summary>
        private void comboBoxSerialNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.labelSerialStatus.Text = "串口关闭";
                this.reOpen = true;
                this.serialPort1.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Kills its own process after Application.Exit, which ends every thread, including one
        /// that is still in a serial read.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// As with a port change, the new baud rate takes effect when timer1 reopens the port.
        /// </summary>
        private void comboBoxBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.labelSerialStatus.Text = "串口关闭";
                this.reOpen = true;
                this.serialPort1.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Setting comboBoxBaud raises its SelectedIndexChanged, so the first timer1 tick opens the
        /// port at the third entry, 9600. The block selectors start at block 1 and the mode
        /// selector at its first entry.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            this.comboBoxModeBlock.SelectedIndex = 1;
            this.comboBoxBaud.SelectedIndex = 2;
            this.comboBoxPassMode.SelectedIndex = 0;
            this.comboBoxBlock.SelectedIndex = 1;
            this.comboBoxWalletBlock.SelectedIndex = 1;
            this.comboBoxNewBaud.SelectedIndex = 2;
            this.comboBoxMode.SelectedIndex = 0;
        }

        /// <summary>
        /// The newest log line is inserted at the top.
        /// </summary>
        private void showMessage(string message) => this.listBoxData.Items.Insert(0, message);

        /// <summary>
        /// Smallest request: length 3, address, code 0x10. With address 0, SendCommand adds the
        /// checksum 3^0^0x10 = 0x13 and writes 7F 03 00 10 13.
        /// </summary>
        private void buttonReadCard_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)3;
            try
            {
                // byte.Parse accepts only 0 to 255; any other text shows the parse error and
                // nothing is sent.
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)16;
            this.TimeoutCommand = "读卡号";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            // Started after the send. CommandProcess disables it when a checked reply arrives;
            // otherwise timerTimeout_Tick reports after about one second.
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// XOR of length bytes starting at offset, and 0 when length is 0. The sender stores the
        /// XOR of bytes 0 to n-1 at index n, so a correct frame XORed over 0 to n gives 0.
        /// </summary>
        private byte CheckSum(byte[] data, int offset, int length)
        {
            byte num = 0;
            for (int index = offset; index < length + offset; ++index)
                num ^= data[index];
            return num;
        }

        /// <summary>
        /// Writes one request: a single 7F start byte, then bytes 0 through data[0], the last of
        /// which is the checksum computed here. Each 7F among them is written twice, matching the
        /// pair dropping in serialPort1_DataReceived. Example: read card at address 0x7F writes 7F
        /// 03 7F 7F 10 6C. The log line is added only if every write succeeds; otherwise a message
        /// box shows the error.
        /// </summary>
        private void SendCommand(byte[] data, string message)
        {
            message += "\t\t\t发送 ->";
            try
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0x7F;
                this.serialPort1.Write(buffer, 0, 1);
                message += " 7F";
                // Writes into the caller's buffer. The checksum also covers the length byte.
                data[data[0]] = this.CheckSum(data, 0, data[0]);
                for (int index = 0; index < data[0] + 1; ++index)
                {
                    message = message + " " + data[index].ToString("X2");
                    // Written one byte at a time so that a 7F can be followed immediately by its
                    // duplicate.
                    this.serialPort1.Write(data, index, 1);
                    if (data[index] == 0x7F)
                    {
                        message += " 7F";
                        this.serialPort1.Write(buffer, 0, 1);
                    }
                }
                this.listBoxData.Items.Insert(0, message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Disabled first because a Windows Forms timer keeps ticking while the modal message box
        /// runs, which would open further boxes.
        /// </summary>
        private void timerTimeout_Tick(object sender, EventArgs e)
        {
            this.timerTimeout.Enabled = false;
            MessageBox.Show(this.TimeoutCommand + "\n命令超时\n请检查连接线");
        }

        /// <summary>
        /// Length 4: address, code 0x11, and the block number from the list (0 to 63). Reply 145
        /// carries the card data followed by the 16 block bytes.
        /// </summary>
        private void buttonReadBlock_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)4;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)17;
            this.CommandBuffer[3] = byte.Parse(this.comboBoxBlock.Text);
            this.TimeoutCommand = "读块数据";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Length 20: address, code 0x12, block, then 16 data bytes parsed from exactly 32 hex
        /// characters in textBoxData. Block 0 is refused. A sector trailer (block % 4 == 3, such as
        /// 3, 7 or 63) is sent only if its access-bit copies agree.
        /// </summary>
        private void buttonWriteBlock_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)20;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)18;
            this.CommandBuffer[3] = byte.Parse(this.comboBoxBlock.Text);
            try
            {
                // Only the length is checked here. A non-hex pair throws in Convert.ToByte, and
                // the outer catch shows the message.
                if (this.textBoxData.Text.Length != 32)
                {
                    MessageBox.Show("数据长度必须32位");
                }
                else
                {
                    for (int index = 0; index < 16; ++index)
                        this.CommandBuffer[4 + index] = Convert.ToByte(this.textBoxData.Text.Substring(index * 2, 2), 16);
                    // Checked after the parse, so a bad hex string is reported before the block
                    // number is considered.
                    if (this.CommandBuffer[3] == 0)
                    {
                        MessageBox.Show("块0最特殊，它是不能写的，它用来存储卡号！");
                        return;
                    }
                    else if (this.CommandBuffer[3] % 4 == 3)
                    {
                        // Access bits in block bytes 6..8: byte 6 holds C2 and C1 inverted, byte 7
                        // C1 and C3 inverted, byte 8 C3 and C2. Each copy must match the other.
                        int c2InByte6 = (byte)~this.CommandBuffer[10] >> 4;
                        int c1InByte6 = ~this.CommandBuffer[10] & 15;
                        int c1InByte7 = this.CommandBuffer[11] >> 4;
                        int c3InByte7 = ~this.CommandBuffer[11] & 15;
                        int c3InByte8 = this.CommandBuffer[12] >> 4;
                        int c2InByte8 = this.CommandBuffer[12] & 15;
                        // Worked example with the default trailer bytes 6 to 8 = FF 07 80. Byte 6
                        // gives c2 = 0 and c1 = 0. Byte 7 gives c1 = 0 and c3 = ~07 & 15 = 8. Byte
                        // 8 gives c3 = 8 and c2 = 0. Every pair matches, so the block is sent.
                        if (c2InByte6 != c2InByte8 || c1InByte6 != c1InByte7 || c3InByte7 != c3InByte8)
                        {
                            string text = "现在是在写扇区的块3，这个块是加密码用的，中间4个字节需要按控制规则写\n所以默认模式时块3的数据是这样的【FFFFFFFFFFFF FF078069 FFFFFFFFFFFF】\n所以优灵模式时块3的数据是这样的【FFFFFFFFFFFF 08778F69 FFFFFFFFFFFF】\n上面数据中左右的全FF是这个扇区的密钥A和密钥B\n更多详细的请参考S50卡片资料";
                            MessageBox.Show(text);
                            return;
                        }
                    }
                    this.TimeoutCommand = "写块数据";
                    this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
                    this.timerTimeout.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonReadChinese_Click(object sender, EventArgs e)
        {
        }

        private void buttonWriteChinese_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Length 9: address, code 0x13, wallet block, a zero byte, then the starting value as four
        /// bytes, high byte first. Example: 1000 becomes 00 00 03 E8. Convert.ToUInt32 rejects
        /// negative or non-numeric text, and the error is shown.
        /// </summary>
        private void buttonCardInit_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)9;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)19;
            this.CommandBuffer[3] = byte.Parse(this.comboBoxWalletBlock.Text);
            this.CommandBuffer[4] = (byte)0;
            try
            {
                uint value = Convert.ToUInt32(this.textBoxValue.Text);
                this.CommandBuffer[5] = (byte)(value >> 24);
                this.CommandBuffer[6] = (byte)(value >> 16);
                this.CommandBuffer[7] = (byte)(value >> 8);
                this.CommandBuffer[8] = (byte)value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.TimeoutCommand = "办卡";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Length 8: address, code 0x15, block, then the amount as four bytes, high byte first,
        /// with no zero byte as in card init. Reply 149 carries a balance that is shown in
        /// textBoxRemain.
        /// </summary>
        private void buttonInc_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)8;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)21;
            this.CommandBuffer[3] = byte.Parse(this.comboBoxWalletBlock.Text);
            try
            {
                uint value = Convert.ToUInt32(this.textBoxValue.Text);
                this.CommandBuffer[4] = (byte)(value >> 24);
                this.CommandBuffer[5] = (byte)(value >> 16);
                this.CommandBuffer[6] = (byte)(value >> 8);
                this.CommandBuffer[7] = (byte)value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.TimeoutCommand = "充值";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Same frame as buttonInc_Click but with code 0x16. Reply 150 shows the balance; status
        /// 252 is shown by CommandProcess as insufficient balance.
        /// </summary>
        private void buttonDec_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)8;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)22;
            this.CommandBuffer[3] = byte.Parse(this.comboBoxWalletBlock.Text);
            try
            {
                uint value = Convert.ToUInt32(this.textBoxValue.Text);
                this.CommandBuffer[4] = (byte)(value >> 24);
                this.CommandBuffer[5] = (byte)(value >> 16);
                this.CommandBuffer[6] = (byte)(value >> 8);
                this.CommandBuffer[7] = (byte)value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.TimeoutCommand = "扣款";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Length 7: address, code 0x14, wallet block, then three fixed bytes sent as they are. The
        /// answer comes as reply code 148.
        /// </summary>
        private void buttonSetDefault_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)7;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)20;
            this.CommandBuffer[3] = byte.Parse(this.comboBoxWalletBlock.Text);
            this.CommandBuffer[4] = (byte)56;
            this.CommandBuffer[5] = (byte)82;
            this.CommandBuffer[6] = (byte)122;
            this.TimeoutCommand = "清除卡";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Length 21: address, code 0x2B, key A at 3 to 8, key B at 9 to 14, a mode byte at 15 and
        /// five fixed bytes at 16 to 20. Each key must be exactly 12 hex characters; the default
        /// FFFFFFFFFFFF becomes six FF bytes.
        /// </summary>
        private void buttonLoadPass_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)21;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)43;
            try
            {
                if (this.textBoxKeyA.Text.Length != 12)
                {
                    MessageBox.Show("输入错误\n密钥A必须12位16进制");
                    return;
                }
                for (int index = 0; index < 6; ++index)
                    this.CommandBuffer[3 + index] = Convert.ToByte(this.textBoxKeyA.Text.Substring(index * 2, 2), 16);
                if (this.textBoxKeyB.Text.Length != 12)
                {
                    MessageBox.Show("输入错误\n密钥B必须12位16进制");
                    return;
                }
                for (int index = 0; index < 6; ++index)
                    this.CommandBuffer[9 + index] = Convert.ToByte(this.textBoxKeyB.Text.Substring(index * 2, 2), 16);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Matched against the text of the second pass-mode entry: that entry sends 85 (0x55),
            // the first sends 0.
            if (this.comboBoxPassMode.Text == "优灵加密")
                this.CommandBuffer[15] = (byte)85;
            else
                this.CommandBuffer[15] = (byte)0;
            this.CommandBuffer[16] = (byte)3;
            this.CommandBuffer[17] = (byte)8;
            this.CommandBuffer[18] = (byte)5;
            this.CommandBuffer[19] = (byte)2;
            this.CommandBuffer[20] = (byte)7;
            this.TimeoutCommand = "装载密码";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Continues only if IsRun is true when the TipBaud dialog closes. Sends length 10:
        /// address, code 0x2C, the new baud as four bytes high first (115200 becomes 00 01 C2 00)
        /// and three fixed bytes. The PC side rate in comboBoxBaud and serialPort1 is left
        /// unchanged here.
        /// </summary>
        private void buttonSetBaud_Click(object sender, EventArgs e)
        {
            this.IsRun = false;
            new TipBaud(this.comboBoxNewBaud.Text, this).ShowDialog();
            if (!this.IsRun)
                return;
            this.CommandBuffer[0] = (byte)10;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)44;
            uint baud = Convert.ToUInt32(this.comboBoxNewBaud.Text);
            this.CommandBuffer[3] = (byte)(baud >> 24);
            this.CommandBuffer[4] = (byte)(baud >> 16);
            this.CommandBuffer[5] = (byte)(baud >> 8);
            this.CommandBuffer[6] = (byte)baud;
            this.CommandBuffer[7] = (byte)152;
            this.CommandBuffer[8] = (byte)36;
            this.CommandBuffer[9] = (byte)49;
            this.TimeoutCommand = "设波特率";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Confirms through Tip, then sends length 7: the current address, code 0x2D, the new
        /// address (0 to 255 through byte.Parse) and three fixed bytes. textBoxAddress is not
        /// changed here; a later card reply fills it through showCardNumber.
        /// </summary>
        private void buttonSetAddress_Click(object sender, EventArgs e)
        {
            this.IsRun = false;
            new Tip(this.textBoxAddress.Text, this).ShowDialog();
            if (!this.IsRun)
                return;
            this.CommandBuffer[0] = (byte)7;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)45;
            try
            {
                this.CommandBuffer[3] = byte.Parse(this.textBoxNewAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[4] = (byte)55;
            this.CommandBuffer[5] = (byte)33;
            this.CommandBuffer[6] = (byte)86;
            this.TimeoutCommand = "设置地址";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Length 13: address, code 0x2E, the mode list index, that index plus 10, a block, a
        /// four-byte value high first, and three fixed bytes. Example: third mode entry (index 2),
        /// block 1, value 1 gives 02 0C 01 00 00 00 01 before the fixed bytes.
        /// </summary>
        private void buttonSetMode_Click(object sender, EventArgs e)
        {
            this.CommandBuffer[0] = (byte)13;
            try
            {
                this.CommandBuffer[1] = byte.Parse(this.textBoxAddress.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[2] = (byte)46;
            this.CommandBuffer[3] = (byte)this.comboBoxMode.SelectedIndex;
            this.CommandBuffer[4] = (byte)(this.CommandBuffer[3] + 10);
            this.CommandBuffer[5] = byte.Parse(this.comboBoxModeBlock.Text);
            try
            {
                uint value = Convert.ToUInt32(this.textBoxModeValue.Text);
                this.CommandBuffer[6] = (byte)(value >> 24);
                this.CommandBuffer[7] = (byte)(value >> 16);
                this.CommandBuffer[8] = (byte)(value >> 8);
                this.CommandBuffer[9] = (byte)value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            this.CommandBuffer[10] = (byte)35;
            this.CommandBuffer[11] = (byte)18;
            this.CommandBuffer[12] = (byte)84;
            this.TimeoutCommand = "设置自动工作方式";
            this.SendCommand(this.CommandBuffer, this.TimeoutCommand);
            this.timerTimeout.Enabled = true;
        }

        /// <summary>
        /// Hex to Chinese, only when the hex box was typed in last, or at start since IsData begins
        /// true. Pairs are parsed up to the first short or non-hex pair, and the remaining bytes
        /// stay zero. Example: "4142" gives 41 42 plus 14 zeros, which decodes to "AB" followed by
        /// NUL characters.
        /// </summary>
        private void textBoxData_TextChanged(object sender, EventArgs e)
        {
            if (!this.IsData)
                return;
            byte[] buffer = new byte[16];
            try
            {
                for (int index = 0; index < 16; ++index)
                    buffer[index] = Convert.ToByte(this.textBoxData.Text.Substring(index * 2, 2), 16);
            }
            catch (Exception)
            {
            }
            string str = Encoding.GetEncoding("gb2312").GetString(buffer);
            this.textBoxChinese.Text = str;
        }

        /// <summary>
        /// Chinese to hex, only after a key press in the Chinese box. The text is padded with zeros
        /// to 16 bytes. More than 16 encoded bytes overruns the buffer; the catch shows that message
        /// and the hex box stays unchanged.
        /// </summary>
        private void textBoxChinese_TextChanged(object sender, EventArgs e)
        {
            if (this.IsData)
                return;
            byte[] buffer = new byte[16];
            try
            {
                Encoding encoding = Encoding.GetEncoding("gb2312");
                byte[] bytes = encoding.GetBytes(this.textBoxChinese.Text);
                for (int index = 0; index < bytes.Length; ++index)
                    buffer[index] = bytes[index];
                for (int index = bytes.Length; index < 16; ++index)
                    buffer[index] = (byte)0;
                string str = "";
                for (int index = 0; index < 16; ++index)
                    str += buffer[index].ToString("X2");
                // Setting textBoxData raises its TextChanged, which returns at once because IsData
                // is false.
                this.textBoxData.Text = str;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// KeyDown fires before the typed character changes the text, so the flag is already set
        /// when TextChanged runs.
        /// </summary>
        private void textBoxData_KeyDown(object sender, KeyEventArgs e) => this.IsData = true;

        private void textBoxChinese_KeyDown(object sender, KeyEventArgs e) => this.IsData = false;

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The handler wired to timer2: it turns all five result boxes black and stops the timer,
        /// so each result stays green for about one second.
        /// </summary>
        private void timer2_Tick_1(object sender, EventArgs e)
        {
            this.textBoxCardType.ForeColor = Color.Black;
            this.textBoxCardNumber.ForeColor = Color.Black;
            this.textBoxData.ForeColor = Color.Black;
            this.textBoxChinese.ForeColor = Color.Black;
            this.textBoxRemain.ForeColor = Color.Black;
            this.timer2.Enabled = false;
        }

        /// <summary>
        /// SerialPort raises this on a secondary thread, not the UI thread, so every UI update
        /// below goes through Invoke.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The 30 ms pause lets more of the reply arrive, so that a single read usually takes
            // the whole frame.
            Thread.Sleep(30);
            int count = this.serialPort1.Read(this.ReceiveBuffer, 0, this.serialPort1.BytesToRead);
            if (count == 0)
                return;
            // The log text shows the raw bytes, including the leading 7F and any doubled pairs.
            string message = "收到 <- ";
            for (int index = 0; index < count; ++index)
                message = message + this.ReceiveBuffer[index].ToString("X2") + " ";
            // Removes the leading 7F marker by moving byte 1 to 0. The loop then drops the second
            // 7F of each doubled pair. Example: 7F 05 7F 7F 91 becomes 05 7F 91. A dropped 7F is
            // zeroed so that the next byte is not taken for its pair: 7F 7F 7F 7F becomes 7F 7F.
            this.ReceiveBuffer[0] = this.ReceiveBuffer[1];
            int index1 = 2;
            int index2 = 1;
            while (index1 < count)
            {
                if (this.ReceiveBuffer[index1] != 0x7F || this.ReceiveBuffer[index1 - 1] != 0x7F)
                    this.ReceiveBuffer[index2++] = this.ReceiveBuffer[index1];
                else
                    this.ReceiveBuffer[index1] = (byte)0;
                ++index1;
            }
            // Byte 0 counts the bytes before the checksum, so length + 1 bytes are XORed and a
            // correct frame gives 0. Example: 04 00 AB 00 AF gives 04^00^AB^00^AF = 0, a
            // successful load-key reply.
            if (this.CheckSum(this.ReceiveBuffer, 0, this.ReceiveBuffer[0] + 1) == 0)
            {
                // CommandProcess runs here on the serial thread, and its label is put in front of
                // the raw hex in the log.
                string message1 = this.CommandProcess() + message;
                FormMain.Show1 method = new FormMain.Show1(this.showMessage);
                if (!this.IsHandleCreated)
                    this.CreateHandle();
                this.Invoke(method, message1);
            }
            else
            {
                FormMain.Show1 method = new FormMain.Show1(this.showMessage);
                if (!this.IsHandleCreated)
                    this.CreateHandle();
                this.Invoke(method, message);
                MessageBox.Show("好像收到乱码了，请检查串口连接线， 检查波特率。");
            }
        }

        /// <summary>
        /// Disposing components also disposes serialPort1 and the three timers, because each was
        /// created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. timer1 starts enabled at 1000 ms; timerTimeout
        /// and timer2 are created disabled at 1000 ms, and timer2 ticks into timer2_Tick_1.
        /// serialPort1 is created closed with DataReceived wired, and only the data and Chinese
        /// boxes handle TextChanged and KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.groupBoxSerial = new GroupBox();
            this.labelSerialNumber = new Label();
            this.labelSerialStatus = new Label();
            this.comboBoxSerialNumber = new ComboBox();
            this.comboBoxBaud = new ComboBox();
            this.labelBaud = new Label();
            this.labelAddress = new Label();
            this.textBoxAddress = new TextBox();
            this.serialPort1 = new SerialPort(this.components);
            this.timer1 = new Timer(this.components);
            this.groupBoxSetting = new GroupBox();
            this.panel6 = new Panel();
            this.labelKeyA = new Label();
            this.textBoxKeyA = new TextBox();
            this.labelKeyB = new Label();
            this.buttonLoadPass = new Button();
            this.textBoxKeyB = new TextBox();
            this.comboBoxPassMode = new ComboBox();
            this.labelPassMode = new Label();
            this.panel5 = new Panel();
            this.labelMode = new Label();
            this.comboBoxMode = new ComboBox();
            this.labelModeValue = new Label();
            this.comboBoxModeBlock = new ComboBox();
            this.textBoxModeValue = new TextBox();
            this.labelModeBlock = new Label();
            this.buttonSetMode = new Button();
            this.panel4 = new Panel();
            this.labelNewBaud = new Label();
            this.comboBoxNewBaud = new ComboBox();
            this.buttonSetBaud = new Button();
            this.panel3 = new Panel();
            this.buttonSetAddress = new Button();
            this.textBoxNewAddress = new TextBox();
            this.labelNewAddress = new Label();
            this.groupBoxReadCard = new GroupBox();
            this.buttonReadCard = new Button();
            this.textBoxCardType = new TextBox();
            this.labelCardType = new Label();
            this.textBoxCardNumber = new TextBox();
            this.labelCardNumber = new Label();
            this.groupBoxSave = new GroupBox();
            this.textBoxChinese = new TextBox();
            this.labelChinese = new Label();
            this.buttonReadBlock = new Button();
            this.buttonWriteBlock = new Button();
            this.comboBoxBlock = new ComboBox();
            this.textBoxData = new TextBox();
            this.labelData = new Label();
            this.labelBlock = new Label();
            this.groupBoxWallet = new GroupBox();
            this.buttonSetDefault = new Button();
            this.buttonInc = new Button();
            this.textBoxRemain = new TextBox();
            this.labelRemain = new Label();
            this.buttonCardInit = new Button();
            this.buttonDec = new Button();
            this.comboBoxWalletBlock = new ComboBox();
            this.textBoxValue = new TextBox();
            this.labelValue = new Label();
            this.labelWalletBlock = new Label();
            this.listBoxData = new ListBox();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.timerTimeout = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.groupBoxSerial.SuspendLayout();
            this.groupBoxSetting.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBoxReadCard.SuspendLayout();
            this.groupBoxSave.SuspendLayout();
            this.groupBoxWallet.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.groupBoxSerial.Controls.Add((Control)this.labelSerialNumber);
            this.groupBoxSerial.Controls.Add((Control)this.labelSerialStatus);
            this.groupBoxSerial.Controls.Add((Control)this.comboBoxSerialNumber);
            this.groupBoxSerial.Controls.Add((Control)this.comboBoxBaud);
            this.groupBoxSerial.Controls.Add((Control)this.labelBaud);
            this.groupBoxSerial.Controls.Add((Control)this.labelAddress);
            this.groupBoxSerial.Controls.Add((Control)this.textBoxAddress);
            this.groupBoxSerial.Font = new Font("SimSun", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.groupBoxSerial.ForeColor = Color.LimeGreen;
            this.groupBoxSerial.Location = new Point(16, 11);
            this.groupBoxSerial.Margin = new Padding(4);
            this.groupBoxSerial.Name = "groupBoxSerial";
            this.groupBoxSerial.Padding = new Padding(4);
            this.groupBoxSerial.Size = new Size(1188, 85);
            this.groupBoxSerial.TabIndex = 33;
            this.groupBoxSerial.TabStop = false;
            this.groupBoxSerial.Text = "串口";
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelSerialNumber.ForeColor = Color.DodgerBlue;
            this.labelSerialNumber.Location = new Point(27, 32);
            this.labelSerialNumber.Margin = new Padding(4, 0, 4, 0);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new Size(148, 25);
            this.labelSerialNumber.TabIndex = 0;
            this.labelSerialNumber.Text = "串 口 号：";
            this.labelSerialStatus.AutoSize = true;
            this.labelSerialStatus.BackColor = Color.LimeGreen;
            this.labelSerialStatus.Font = new Font("YouYuan", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelSerialStatus.ForeColor = Color.White;
            this.labelSerialStatus.Location = new Point(691, 34);
            this.labelSerialStatus.Margin = new Padding(4, 0, 4, 0);
            this.labelSerialStatus.Name = "labelSerialStatus";
            this.labelSerialStatus.Size = new Size(120, 25);
            this.labelSerialStatus.TabIndex = 2;
            this.labelSerialStatus.Text = "串口关闭";
            this.comboBoxSerialNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSerialNumber.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxSerialNumber.ForeColor = Color.DodgerBlue;
            this.comboBoxSerialNumber.FormattingEnabled = true;
            this.comboBoxSerialNumber.Location = new Point(188, 29);
            this.comboBoxSerialNumber.Margin = new Padding(4);
            this.comboBoxSerialNumber.Name = "comboBoxSerialNumber";
            this.comboBoxSerialNumber.Size = new Size(173, 33);
            this.comboBoxSerialNumber.TabIndex = 1;
            this.comboBoxSerialNumber.SelectedIndexChanged += new EventHandler(this.comboBoxSerialNumber_SelectedIndexChanged);
            this.comboBoxBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBaud.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxBaud.ForeColor = Color.DodgerBlue;
            this.comboBoxBaud.FormattingEnabled = true;
            this.comboBoxBaud.Items.AddRange(new object[9]
            {
        (object) "2400",
        (object) "4800",
        (object) "9600",
        (object) "14400",
        (object) "19200",
        (object) "28800",
        (object) "38400",
        (object) "57600",
        (object) "115200"
            });
            this.comboBoxBaud.Location = new Point(533, 30);
            this.comboBoxBaud.Margin = new Padding(4);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new Size(150, 33);
            this.comboBoxBaud.TabIndex = 9;
            this.comboBoxBaud.SelectedIndexChanged += new EventHandler(this.comboBoxBaud_SelectedIndexChanged);
            this.labelBaud.AutoSize = true;
            this.labelBaud.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelBaud.ForeColor = Color.DodgerBlue;
            this.labelBaud.Location = new Point(372, 32);
            this.labelBaud.Margin = new Padding(4, 0, 4, 0);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new Size(174, 25);
            this.labelBaud.TabIndex = 10;
            this.labelBaud.Text = "电脑波特率：";
            this.labelAddress.AutoSize = true;
            this.labelAddress.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelAddress.ForeColor = Color.DodgerBlue;
            this.labelAddress.Location = new Point(865, 34);
            this.labelAddress.Margin = new Padding(4, 0, 4, 0);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new Size(147, 25);
            this.labelAddress.TabIndex = 6;
            this.labelAddress.Text = "通信地址：";
            this.textBoxAddress.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxAddress.ForeColor = Color.Black;
            this.textBoxAddress.Location = new Point(1021, 28);
            this.textBoxAddress.Margin = new Padding(4);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new Size(141, 36);
            this.textBoxAddress.TabIndex = 7;
            this.textBoxAddress.Text = "0";
            this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.groupBoxSetting.Controls.Add((Control)this.panel6);
            this.groupBoxSetting.Controls.Add((Control)this.panel5);
            this.groupBoxSetting.Controls.Add((Control)this.panel4);
            this.groupBoxSetting.Controls.Add((Control)this.panel3);
            this.groupBoxSetting.Font = new Font("SimSun", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.groupBoxSetting.ForeColor = Color.LimeGreen;
            this.groupBoxSetting.Location = new Point(16, 104);
            this.groupBoxSetting.Margin = new Padding(4);
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.Padding = new Padding(4);
            this.groupBoxSetting.Size = new Size(1188, 161);
            this.groupBoxSetting.TabIndex = 34;
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Text = "基本设置";
            this.panel6.BorderStyle = BorderStyle.Fixed3D;
            this.panel6.Controls.Add((Control)this.labelKeyA);
            this.panel6.Controls.Add((Control)this.textBoxKeyA);
            this.panel6.Controls.Add((Control)this.labelKeyB);
            this.panel6.Controls.Add((Control)this.buttonLoadPass);
            this.panel6.Controls.Add((Control)this.textBoxKeyB);
            this.panel6.Controls.Add((Control)this.comboBoxPassMode);
            this.panel6.Controls.Add((Control)this.labelPassMode);
            this.panel6.Location = new Point(7, 116);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(1157, 38);
            this.panel6.TabIndex = 33;
            this.labelKeyA.AutoSize = true;
            this.labelKeyA.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelKeyA.ForeColor = Color.DodgerBlue;
            this.labelKeyA.Location = new Point(4, 4);
            this.labelKeyA.Margin = new Padding(4, 0, 4, 0);
            this.labelKeyA.Name = "labelKeyA";
            this.labelKeyA.Size = new Size(191, 25);
            this.labelKeyA.TabIndex = 21;
            this.labelKeyA.Text = "密   钥   A：";
            this.textBoxKeyA.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxKeyA.ForeColor = Color.Black;
            this.textBoxKeyA.Location = new Point(215, 0);
            this.textBoxKeyA.Margin = new Padding(4);
            this.textBoxKeyA.Name = "textBoxKeyA";
            this.textBoxKeyA.Size = new Size(173, 36);
            this.textBoxKeyA.TabIndex = 19;
            this.textBoxKeyA.Text = "FFFFFFFFFFFF";
            this.labelKeyB.AutoSize = true;
            this.labelKeyB.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelKeyB.ForeColor = Color.DodgerBlue;
            this.labelKeyB.Location = new Point(396, 4);
            this.labelKeyB.Margin = new Padding(4, 0, 4, 0);
            this.labelKeyB.Name = "labelKeyB";
            this.labelKeyB.Size = new Size(121, 25);
            this.labelKeyB.TabIndex = 22;
            this.labelKeyB.Text = "密钥 B：";
            this.buttonLoadPass.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonLoadPass.ForeColor = Color.DodgerBlue;
            this.buttonLoadPass.Location = new Point(1012, -3);
            this.buttonLoadPass.Margin = new Padding(4);
            this.buttonLoadPass.Name = "buttonLoadPass";
            this.buttonLoadPass.Size = new Size(143, 38);
            this.buttonLoadPass.TabIndex = 25;
            this.buttonLoadPass.Text = "装载密码";
            this.buttonLoadPass.UseVisualStyleBackColor = true;
            this.buttonLoadPass.Click += new EventHandler(this.buttonLoadPass_Click);
            this.textBoxKeyB.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxKeyB.ForeColor = Color.Black;
            this.textBoxKeyB.Location = new Point(523, -1);
            this.textBoxKeyB.Margin = new Padding(4);
            this.textBoxKeyB.Name = "textBoxKeyB";
            this.textBoxKeyB.Size = new Size(173, 36);
            this.textBoxKeyB.TabIndex = 20;
            this.textBoxKeyB.Text = "FFFFFFFFFFFF";
            this.comboBoxPassMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPassMode.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxPassMode.ForeColor = Color.DodgerBlue;
            this.comboBoxPassMode.FormattingEnabled = true;
            this.comboBoxPassMode.Items.AddRange(new object[2]
            {
        (object) "默认加密",
        (object) "优灵加密"
            });
            this.comboBoxPassMode.Location = new Point(860, 0);
            this.comboBoxPassMode.Margin = new Padding(4);
            this.comboBoxPassMode.Name = "comboBoxPassMode";
            this.comboBoxPassMode.Size = new Size(143, 33);
            this.comboBoxPassMode.TabIndex = 24;
            this.labelPassMode.AutoSize = true;
            this.labelPassMode.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelPassMode.ForeColor = Color.DodgerBlue;
            this.labelPassMode.Location = new Point(707, 3);
            this.labelPassMode.Margin = new Padding(4, 0, 4, 0);
            this.labelPassMode.Name = "labelPassMode";
            this.labelPassMode.Size = new Size(149, 25);
            this.labelPassMode.TabIndex = 23;
            this.labelPassMode.Text = "加    密：";
            this.panel5.BorderStyle = BorderStyle.Fixed3D;
            this.panel5.Controls.Add((Control)this.labelMode);
            this.panel5.Controls.Add((Control)this.comboBoxMode);
            this.panel5.Controls.Add((Control)this.labelModeValue);
            this.panel5.Controls.Add((Control)this.comboBoxModeBlock);
            this.panel5.Controls.Add((Control)this.textBoxModeValue);
            this.panel5.Controls.Add((Control)this.labelModeBlock);
            this.panel5.Controls.Add((Control)this.buttonSetMode);
            this.panel5.Location = new Point(7, 71);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1157, 38);
            this.panel5.TabIndex = 32;
            this.labelMode.AutoSize = true;
            this.labelMode.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelMode.ForeColor = Color.DodgerBlue;
            this.labelMode.Location = new Point(4, 6);
            this.labelMode.Margin = new Padding(4, 0, 4, 0);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new Size(201, 25);
            this.labelMode.TabIndex = 13;
            this.labelMode.Text = "自动工作方式：";
            this.comboBoxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMode.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxMode.ForeColor = Color.DodgerBlue;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[6]
            {
        (object) "自动读卡号",
        (object) "不自动",
        (object) "自动读块数据",
        (object) "自动扣款",
        (object) "自动充值",
        (object) "自动写块数据"
            });
            this.comboBoxMode.Location = new Point(213, 0);
            this.comboBoxMode.Margin = new Padding(4);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new Size(175, 33);
            this.comboBoxMode.TabIndex = 14;
            this.labelModeValue.AutoSize = true;
            this.labelModeValue.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelModeValue.ForeColor = Color.DodgerBlue;
            this.labelModeValue.Location = new Point(396, 6);
            this.labelModeValue.Margin = new Padding(4, 0, 4, 0);
            this.labelModeValue.Name = "labelModeValue";
            this.labelModeValue.Size = new Size(120, 25);
            this.labelModeValue.TabIndex = 29;
            this.labelModeValue.Text = "操作值：";
            this.comboBoxModeBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxModeBlock.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxModeBlock.ForeColor = Color.DodgerBlue;
            this.comboBoxModeBlock.FormattingEnabled = true;
            this.comboBoxModeBlock.Items.AddRange(new object[64]
            {
        (object) "0",
        (object) "1",
        (object) "2",
        (object) "3",
        (object) "4",
        (object) "5",
        (object) "6",
        (object) "7",
        (object) "8",
        (object) "9",
        (object) "10",
        (object) "11",
        (object) "12",
        (object) "13",
        (object) "14",
        (object) "15",
        (object) "16",
        (object) "17",
        (object) "18",
        (object) "19",
        (object) "20",
        (object) "21",
        (object) "22",
        (object) "23",
        (object) "24",
        (object) "25",
        (object) "26",
        (object) "27",
        (object) "28",
        (object) "29",
        (object) "30",
        (object) "31",
        (object) "32",
        (object) "33",
        (object) "34",
        (object) "35",
        (object) "36",
        (object) "37",
        (object) "38",
        (object) "39",
        (object) "40",
        (object) "41",
        (object) "42",
        (object) "43",
        (object) "44",
        (object) "45",
        (object) "46",
        (object) "47",
        (object) "48",
        (object) "49",
        (object) "50",
        (object) "51",
        (object) "52",
        (object) "53",
        (object) "54",
        (object) "55",
        (object) "56",
        (object) "57",
        (object) "58",
        (object) "59",
        (object) "60",
        (object) "61",
        (object) "62",
        (object) "63"
            });
            this.comboBoxModeBlock.Location = new Point(861, 0);
            this.comboBoxModeBlock.Margin = new Padding(4);
            this.comboBoxModeBlock.Name = "comboBoxModeBlock";
            this.comboBoxModeBlock.Size = new Size(64, 33);
            this.comboBoxModeBlock.TabIndex = 26;
            this.textBoxModeValue.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxModeValue.ForeColor = Color.Black;
            this.textBoxModeValue.Location = new Point(524, -1);
            this.textBoxModeValue.Margin = new Padding(4);
            this.textBoxModeValue.Name = "textBoxModeValue";
            this.textBoxModeValue.Size = new Size(173, 36);
            this.textBoxModeValue.TabIndex = 28;
            this.textBoxModeValue.Text = "1";
            this.labelModeBlock.AutoSize = true;
            this.labelModeBlock.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelModeBlock.ForeColor = Color.DodgerBlue;
            this.labelModeBlock.Location = new Point(705, 6);
            this.labelModeBlock.Margin = new Padding(4, 0, 4, 0);
            this.labelModeBlock.Name = "labelModeBlock";
            this.labelModeBlock.Size = new Size(149, 25);
            this.labelModeBlock.TabIndex = 26;
            this.labelModeBlock.Text = "块    号：";
            this.buttonSetMode.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonSetMode.ForeColor = Color.DodgerBlue;
            this.buttonSetMode.Location = new Point(933, -2);
            this.buttonSetMode.Margin = new Padding(4);
            this.buttonSetMode.Name = "buttonSetMode";
            this.buttonSetMode.Size = new Size(222, 38);
            this.buttonSetMode.TabIndex = 15;
            this.buttonSetMode.Text = "设置自动工作方式";
            this.buttonSetMode.UseVisualStyleBackColor = true;
            this.buttonSetMode.Click += new EventHandler(this.buttonSetMode_Click);
            this.panel4.BorderStyle = BorderStyle.Fixed3D;
            this.panel4.Controls.Add((Control)this.labelNewBaud);
            this.panel4.Controls.Add((Control)this.comboBoxNewBaud);
            this.panel4.Controls.Add((Control)this.buttonSetBaud);
            this.panel4.Location = new Point(646, 27);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(518, 38);
            this.panel4.TabIndex = 31;
            this.labelNewBaud.AutoSize = true;
            this.labelNewBaud.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelNewBaud.ForeColor = Color.DodgerBlue;
            this.labelNewBaud.Location = new Point(41, 5);
            this.labelNewBaud.Margin = new Padding(4, 0, 4, 0);
            this.labelNewBaud.Name = "labelNewBaud";
            this.labelNewBaud.Size = new Size(174, 25);
            this.labelNewBaud.TabIndex = 11;
            this.labelNewBaud.Text = "模块波特率：";
            this.comboBoxNewBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxNewBaud.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxNewBaud.ForeColor = Color.DodgerBlue;
            this.comboBoxNewBaud.FormattingEnabled = true;
            this.comboBoxNewBaud.Items.AddRange(new object[9]
            {
        (object) "2400",
        (object) "4800",
        (object) "9600",
        (object) "14400",
        (object) "19200",
        (object) "28800",
        (object) "38400",
        (object) "57600",
        (object) "115200"
            });
            this.comboBoxNewBaud.Location = new Point(221, 1);
            this.comboBoxNewBaud.Margin = new Padding(4);
            this.comboBoxNewBaud.Name = "comboBoxNewBaud";
            this.comboBoxNewBaud.Size = new Size(143, 33);
            this.comboBoxNewBaud.TabIndex = 8;
            this.buttonSetBaud.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonSetBaud.ForeColor = Color.DodgerBlue;
            this.buttonSetBaud.Location = new Point(373, -1);
            this.buttonSetBaud.Margin = new Padding(4);
            this.buttonSetBaud.Name = "buttonSetBaud";
            this.buttonSetBaud.Size = new Size(143, 38);
            this.buttonSetBaud.TabIndex = 12;
            this.buttonSetBaud.Text = "设波特率";
            this.buttonSetBaud.UseVisualStyleBackColor = true;
            this.buttonSetBaud.Click += new EventHandler(this.buttonSetBaud_Click);
            this.panel3.BorderStyle = BorderStyle.Fixed3D;
            this.panel3.Controls.Add((Control)this.buttonSetAddress);
            this.panel3.Controls.Add((Control)this.textBoxNewAddress);
            this.panel3.Controls.Add((Control)this.labelNewAddress);
            this.panel3.Location = new Point(7, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(546, 38);
            this.panel3.TabIndex = 30;
            this.buttonSetAddress.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonSetAddress.ForeColor = Color.DodgerBlue;
            this.buttonSetAddress.Location = new Point(389, -1);
            this.buttonSetAddress.Margin = new Padding(4);
            this.buttonSetAddress.Name = "buttonSetAddress";
            this.buttonSetAddress.Size = new Size(148, 38);
            this.buttonSetAddress.TabIndex = 4;
            this.buttonSetAddress.Text = "设置地址";
            this.buttonSetAddress.UseVisualStyleBackColor = true;
            this.buttonSetAddress.Click += new EventHandler(this.buttonSetAddress_Click);
            this.textBoxNewAddress.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxNewAddress.ForeColor = Color.Black;
            this.textBoxNewAddress.Location = new Point(215, -1);
            this.textBoxNewAddress.Margin = new Padding(4);
            this.textBoxNewAddress.Name = "textBoxNewAddress";
            this.textBoxNewAddress.Size = new Size(173, 36);
            this.textBoxNewAddress.TabIndex = 3;
            this.textBoxNewAddress.Text = "0";
            this.labelNewAddress.AutoSize = true;
            this.labelNewAddress.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelNewAddress.ForeColor = Color.DodgerBlue;
            this.labelNewAddress.Location = new Point(15, 3);
            this.labelNewAddress.Margin = new Padding(4, 0, 4, 0);
            this.labelNewAddress.Name = "labelNewAddress";
            this.labelNewAddress.Size = new Size(189, 25);
            this.labelNewAddress.TabIndex = 5;
            this.labelNewAddress.Text = "模 块 地 址：";
            this.groupBoxReadCard.Controls.Add((Control)this.buttonReadCard);
            this.groupBoxReadCard.Controls.Add((Control)this.textBoxCardType);
            this.groupBoxReadCard.Controls.Add((Control)this.labelCardType);
            this.groupBoxReadCard.Controls.Add((Control)this.textBoxCardNumber);
            this.groupBoxReadCard.Controls.Add((Control)this.labelCardNumber);
            this.groupBoxReadCard.Font = new Font("SimSun", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.groupBoxReadCard.ForeColor = Color.LimeGreen;
            this.groupBoxReadCard.Location = new Point(17, 272);
            this.groupBoxReadCard.Margin = new Padding(4);
            this.groupBoxReadCard.Name = "groupBoxReadCard";
            this.groupBoxReadCard.Padding = new Padding(4);
            this.groupBoxReadCard.Size = new Size(1187, 82);
            this.groupBoxReadCard.TabIndex = 35;
            this.groupBoxReadCard.TabStop = false;
            this.groupBoxReadCard.Text = "读卡机";
            this.buttonReadCard.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonReadCard.ForeColor = Color.DodgerBlue;
            this.buttonReadCard.Location = new Point(1020, 30);
            this.buttonReadCard.Margin = new Padding(4);
            this.buttonReadCard.Name = "buttonReadCard";
            this.buttonReadCard.Size = new Size(143, 38);
            this.buttonReadCard.TabIndex = 19;
            this.buttonReadCard.Text = "读 卡 号";
            this.buttonReadCard.UseVisualStyleBackColor = true;
            this.buttonReadCard.Click += new EventHandler(this.buttonReadCard_Click);
            this.textBoxCardType.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxCardType.ForeColor = Color.Black;
            this.textBoxCardType.Location = new Point(868, 32);
            this.textBoxCardType.Margin = new Padding(4);
            this.textBoxCardType.Name = "textBoxCardType";
            this.textBoxCardType.Size = new Size(143, 36);
            this.textBoxCardType.TabIndex = 18;
            this.labelCardType.AutoSize = true;
            this.labelCardType.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelCardType.ForeColor = Color.DodgerBlue;
            this.labelCardType.Location = new Point(716, 36);
            this.labelCardType.Margin = new Padding(4, 0, 4, 0);
            this.labelCardType.Name = "labelCardType";
            this.labelCardType.Size = new Size(148, 25);
            this.labelCardType.TabIndex = 17;
            this.labelCardType.Text = "卡 类 型：";
            this.textBoxCardNumber.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxCardNumber.ForeColor = Color.Black;
            this.textBoxCardNumber.Location = new Point(187, 30);
            this.textBoxCardNumber.Margin = new Padding(4);
            this.textBoxCardNumber.Name = "textBoxCardNumber";
            this.textBoxCardNumber.Size = new Size(337, 36);
            this.textBoxCardNumber.TabIndex = 16;
            this.labelCardNumber.AutoSize = true;
            this.labelCardNumber.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelCardNumber.ForeColor = Color.DodgerBlue;
            this.labelCardNumber.Location = new Point(20, 34);
            this.labelCardNumber.Margin = new Padding(4, 0, 4, 0);
            this.labelCardNumber.Name = "labelCardNumber";
            this.labelCardNumber.Size = new Size(149, 25);
            this.labelCardNumber.TabIndex = 14;
            this.labelCardNumber.Text = "卡    号：";
            this.groupBoxSave.Controls.Add((Control)this.textBoxChinese);
            this.groupBoxSave.Controls.Add((Control)this.labelChinese);
            this.groupBoxSave.Controls.Add((Control)this.buttonReadBlock);
            this.groupBoxSave.Controls.Add((Control)this.buttonWriteBlock);
            this.groupBoxSave.Controls.Add((Control)this.comboBoxBlock);
            this.groupBoxSave.Controls.Add((Control)this.textBoxData);
            this.groupBoxSave.Controls.Add((Control)this.labelData);
            this.groupBoxSave.Controls.Add((Control)this.labelBlock);
            this.groupBoxSave.Font = new Font("SimSun", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.groupBoxSave.ForeColor = Color.LimeGreen;
            this.groupBoxSave.Location = new Point(17, 362);
            this.groupBoxSave.Margin = new Padding(4);
            this.groupBoxSave.Name = "groupBoxSave";
            this.groupBoxSave.Padding = new Padding(4);
            this.groupBoxSave.Size = new Size(1187, 129);
            this.groupBoxSave.TabIndex = 36;
            this.groupBoxSave.TabStop = false;
            this.groupBoxSave.Text = "读写器";
            this.textBoxChinese.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxChinese.ForeColor = Color.Black;
            this.textBoxChinese.Location = new Point(397, 78);
            this.textBoxChinese.Margin = new Padding(4);
            this.textBoxChinese.Name = "textBoxChinese";
            this.textBoxChinese.Size = new Size(440, 36);
            this.textBoxChinese.TabIndex = 23;
            this.textBoxChinese.Text = "俏优灵科技";
            this.textBoxChinese.TextChanged += new EventHandler(this.textBoxChinese_TextChanged);
            this.textBoxChinese.KeyDown += new KeyEventHandler(this.textBoxChinese_KeyDown);
            this.labelChinese.AutoSize = true;
            this.labelChinese.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelChinese.ForeColor = Color.DodgerBlue;
            this.labelChinese.Location = new Point(293, 81);
            this.labelChinese.Margin = new Padding(4, 0, 4, 0);
            this.labelChinese.Name = "labelChinese";
            this.labelChinese.Size = new Size(93, 25);
            this.labelChinese.TabIndex = 22;
            this.labelChinese.Text = "中文：";
            this.buttonReadBlock.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonReadBlock.ForeColor = Color.DodgerBlue;
            this.buttonReadBlock.Location = new Point(868, 55);
            this.buttonReadBlock.Margin = new Padding(4);
            this.buttonReadBlock.Name = "buttonReadBlock";
            this.buttonReadBlock.Size = new Size(143, 38);
            this.buttonReadBlock.TabIndex = 21;
            this.buttonReadBlock.Text = "读 数 据";
            this.buttonReadBlock.UseVisualStyleBackColor = true;
            this.buttonReadBlock.Click += new EventHandler(this.buttonReadBlock_Click);
            this.buttonWriteBlock.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonWriteBlock.ForeColor = Color.DodgerBlue;
            this.buttonWriteBlock.Location = new Point(1019, 55);
            this.buttonWriteBlock.Margin = new Padding(4);
            this.buttonWriteBlock.Name = "buttonWriteBlock";
            this.buttonWriteBlock.Size = new Size(143, 38);
            this.buttonWriteBlock.TabIndex = 20;
            this.buttonWriteBlock.Text = "写 数 据";
            this.buttonWriteBlock.UseVisualStyleBackColor = true;
            this.buttonWriteBlock.Click += new EventHandler(this.buttonWriteBlock_Click);
            this.comboBoxBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBlock.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxBlock.ForeColor = Color.DodgerBlue;
            this.comboBoxBlock.FormattingEnabled = true;
            this.comboBoxBlock.Items.AddRange(new object[64]
            {
        (object) "0",
        (object) "1",
        (object) "2",
        (object) "3",
        (object) "4",
        (object) "5",
        (object) "6",
        (object) "7",
        (object) "8",
        (object) "9",
        (object) "10",
        (object) "11",
        (object) "12",
        (object) "13",
        (object) "14",
        (object) "15",
        (object) "16",
        (object) "17",
        (object) "18",
        (object) "19",
        (object) "20",
        (object) "21",
        (object) "22",
        (object) "23",
        (object) "24",
        (object) "25",
        (object) "26",
        (object) "27",
        (object) "28",
        (object) "29",
        (object) "30",
        (object) "31",
        (object) "32",
        (object) "33",
        (object) "34",
        (object) "35",
        (object) "36",
        (object) "37",
        (object) "38",
        (object) "39",
        (object) "40",
        (object) "41",
        (object) "42",
        (object) "43",
        (object) "44",
        (object) "45",
        (object) "46",
        (object) "47",
        (object) "48",
        (object) "49",
        (object) "50",
        (object) "51",
        (object) "52",
        (object) "53",
        (object) "54",
        (object) "55",
        (object) "56",
        (object) "57",
        (object) "58",
        (object) "59",
        (object) "60",
        (object) "61",
        (object) "62",
        (object) "63"
            });
            this.comboBoxBlock.Location = new Point(187, 58);
            this.comboBoxBlock.Margin = new Padding(4);
            this.comboBoxBlock.Name = "comboBoxBlock";
            this.comboBoxBlock.Size = new Size(85, 33);
            this.comboBoxBlock.TabIndex = 20;
            this.textBoxData.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxData.ForeColor = Color.Black;
            this.textBoxData.Location = new Point(397, 30);
            this.textBoxData.Margin = new Padding(4);
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new Size(440, 36);
            this.textBoxData.TabIndex = 18;
            this.textBoxData.Text = "B2E2CAD4000000000000000000000000";
            this.textBoxData.TextChanged += new EventHandler(this.textBoxData_TextChanged);
            this.textBoxData.KeyDown += new KeyEventHandler(this.textBoxData_KeyDown);
            this.labelData.AutoSize = true;
            this.labelData.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelData.ForeColor = Color.DodgerBlue;
            this.labelData.Location = new Point(293, 36);
            this.labelData.Margin = new Padding(4, 0, 4, 0);
            this.labelData.Name = "labelData";
            this.labelData.Size = new Size(93, 25);
            this.labelData.TabIndex = 17;
            this.labelData.Text = "数据：";
            this.labelBlock.AutoSize = true;
            this.labelBlock.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelBlock.ForeColor = Color.DodgerBlue;
            this.labelBlock.Location = new Point(19, 61);
            this.labelBlock.Margin = new Padding(4, 0, 4, 0);
            this.labelBlock.Name = "labelBlock";
            this.labelBlock.Size = new Size(149, 25);
            this.labelBlock.TabIndex = 14;
            this.labelBlock.Text = "块    号：";
            this.groupBoxWallet.Controls.Add((Control)this.buttonSetDefault);
            this.groupBoxWallet.Controls.Add((Control)this.buttonInc);
            this.groupBoxWallet.Controls.Add((Control)this.textBoxRemain);
            this.groupBoxWallet.Controls.Add((Control)this.labelRemain);
            this.groupBoxWallet.Controls.Add((Control)this.buttonCardInit);
            this.groupBoxWallet.Controls.Add((Control)this.buttonDec);
            this.groupBoxWallet.Controls.Add((Control)this.comboBoxWalletBlock);
            this.groupBoxWallet.Controls.Add((Control)this.textBoxValue);
            this.groupBoxWallet.Controls.Add((Control)this.labelValue);
            this.groupBoxWallet.Controls.Add((Control)this.labelWalletBlock);
            this.groupBoxWallet.Font = new Font("SimSun", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.groupBoxWallet.ForeColor = Color.LimeGreen;
            this.groupBoxWallet.Location = new Point(17, 499);
            this.groupBoxWallet.Margin = new Padding(4);
            this.groupBoxWallet.Name = "groupBoxWallet";
            this.groupBoxWallet.Padding = new Padding(4);
            this.groupBoxWallet.Size = new Size(1187, 131);
            this.groupBoxWallet.TabIndex = 37;
            this.groupBoxWallet.TabStop = false;
            this.groupBoxWallet.Text = "钱包";
            this.buttonSetDefault.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonSetDefault.ForeColor = Color.DodgerBlue;
            this.buttonSetDefault.Location = new Point(1020, 30);
            this.buttonSetDefault.Margin = new Padding(4);
            this.buttonSetDefault.Name = "buttonSetDefault";
            this.buttonSetDefault.Size = new Size(143, 38);
            this.buttonSetDefault.TabIndex = 25;
            this.buttonSetDefault.Text = "清 除 卡";
            this.buttonSetDefault.UseVisualStyleBackColor = true;
            this.buttonSetDefault.Click += new EventHandler(this.buttonSetDefault_Click);
            this.buttonInc.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonInc.ForeColor = Color.DodgerBlue;
            this.buttonInc.Location = new Point(869, 78);
            this.buttonInc.Margin = new Padding(4);
            this.buttonInc.Name = "buttonInc";
            this.buttonInc.Size = new Size(143, 38);
            this.buttonInc.TabIndex = 24;
            this.buttonInc.Text = "充    值";
            this.buttonInc.UseVisualStyleBackColor = true;
            this.buttonInc.Click += new EventHandler(this.buttonInc_Click);
            this.textBoxRemain.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxRemain.ForeColor = Color.Black;
            this.textBoxRemain.Location = new Point(729, 55);
            this.textBoxRemain.Margin = new Padding(4);
            this.textBoxRemain.Name = "textBoxRemain";
            this.textBoxRemain.Size = new Size(108, 36);
            this.textBoxRemain.TabIndex = 23;
            this.labelRemain.AutoSize = true;
            this.labelRemain.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelRemain.ForeColor = Color.DodgerBlue;
            this.labelRemain.Location = new Point(611, 61);
            this.labelRemain.Margin = new Padding(4, 0, 4, 0);
            this.labelRemain.Name = "labelRemain";
            this.labelRemain.Size = new Size(93, 25);
            this.labelRemain.TabIndex = 22;
            this.labelRemain.Text = "余额：";
            this.buttonCardInit.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonCardInit.ForeColor = Color.DodgerBlue;
            this.buttonCardInit.Location = new Point(869, 30);
            this.buttonCardInit.Margin = new Padding(4);
            this.buttonCardInit.Name = "buttonCardInit";
            this.buttonCardInit.Size = new Size(143, 38);
            this.buttonCardInit.TabIndex = 21;
            this.buttonCardInit.Text = "办    卡";
            this.buttonCardInit.UseVisualStyleBackColor = true;
            this.buttonCardInit.Click += new EventHandler(this.buttonCardInit_Click);
            this.buttonDec.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonDec.ForeColor = Color.DodgerBlue;
            this.buttonDec.Location = new Point(1020, 78);
            this.buttonDec.Margin = new Padding(4);
            this.buttonDec.Name = "buttonDec";
            this.buttonDec.Size = new Size(143, 38);
            this.buttonDec.TabIndex = 20;
            this.buttonDec.Text = "扣    款";
            this.buttonDec.UseVisualStyleBackColor = true;
            this.buttonDec.Click += new EventHandler(this.buttonDec_Click);
            this.comboBoxWalletBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWalletBlock.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.comboBoxWalletBlock.ForeColor = Color.DodgerBlue;
            this.comboBoxWalletBlock.FormattingEnabled = true;
            this.comboBoxWalletBlock.Items.AddRange(new object[64]
            {
        (object) "0",
        (object) "1",
        (object) "2",
        (object) "3",
        (object) "4",
        (object) "5",
        (object) "6",
        (object) "7",
        (object) "8",
        (object) "9",
        (object) "10",
        (object) "11",
        (object) "12",
        (object) "13",
        (object) "14",
        (object) "15",
        (object) "16",
        (object) "17",
        (object) "18",
        (object) "19",
        (object) "20",
        (object) "21",
        (object) "22",
        (object) "23",
        (object) "24",
        (object) "25",
        (object) "26",
        (object) "27",
        (object) "28",
        (object) "29",
        (object) "30",
        (object) "31",
        (object) "32",
        (object) "33",
        (object) "34",
        (object) "35",
        (object) "36",
        (object) "37",
        (object) "38",
        (object) "39",
        (object) "40",
        (object) "41",
        (object) "42",
        (object) "43",
        (object) "44",
        (object) "45",
        (object) "46",
        (object) "47",
        (object) "48",
        (object) "49",
        (object) "50",
        (object) "51",
        (object) "52",
        (object) "53",
        (object) "54",
        (object) "55",
        (object) "56",
        (object) "57",
        (object) "58",
        (object) "59",
        (object) "60",
        (object) "61",
        (object) "62",
        (object) "63"
            });
            this.comboBoxWalletBlock.Location = new Point(187, 58);
            this.comboBoxWalletBlock.Margin = new Padding(4);
            this.comboBoxWalletBlock.Name = "comboBoxWalletBlock";
            this.comboBoxWalletBlock.Size = new Size(85, 33);
            this.comboBoxWalletBlock.TabIndex = 20;
            this.textBoxValue.Font = new Font("SimSun", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.textBoxValue.ForeColor = Color.Black;
            this.textBoxValue.Location = new Point(397, 55);
            this.textBoxValue.Margin = new Padding(4);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(136, 36);
            this.textBoxValue.TabIndex = 18;
            this.textBoxValue.Text = "0";
            this.labelValue.AutoSize = true;
            this.labelValue.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelValue.ForeColor = Color.DodgerBlue;
            this.labelValue.Location = new Point(293, 61);
            this.labelValue.Margin = new Padding(4, 0, 4, 0);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new Size(93, 25);
            this.labelValue.TabIndex = 17;
            this.labelValue.Text = "数值：";
            this.labelWalletBlock.AutoSize = true;
            this.labelWalletBlock.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelWalletBlock.ForeColor = Color.DodgerBlue;
            this.labelWalletBlock.Location = new Point(19, 61);
            this.labelWalletBlock.Margin = new Padding(4, 0, 4, 0);
            this.labelWalletBlock.Name = "labelWalletBlock";
            this.labelWalletBlock.Size = new Size(149, 25);
            this.labelWalletBlock.TabIndex = 14;
            this.labelWalletBlock.Text = "块    号：";
            this.listBoxData.Dock = DockStyle.Fill;
            this.listBoxData.FormattingEnabled = true;
            this.listBoxData.ItemHeight = 15;
            this.listBoxData.Location = new Point(0, 0);
            this.listBoxData.Margin = new Padding(4);
            this.listBoxData.Name = "listBoxData";
            this.listBoxData.Size = new Size(1223, 164);
            this.listBoxData.TabIndex = 38;
            this.panel1.Controls.Add((Control)this.groupBoxSerial);
            this.panel1.Controls.Add((Control)this.groupBoxSetting);
            this.panel1.Controls.Add((Control)this.groupBoxWallet);
            this.panel1.Controls.Add((Control)this.groupBoxReadCard);
            this.panel1.Controls.Add((Control)this.groupBoxSave);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1223, 642);
            this.panel1.TabIndex = 20;
            this.panel2.Controls.Add((Control)this.listBoxData);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 642);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1223, 164);
            this.panel2.TabIndex = 21;
            this.timerTimeout.Interval = 1000;
            this.timerTimeout.Tick += new EventHandler(this.timerTimeout_Tick);
            this.timer2.Interval = 1000;
            this.timer2.Tick += new EventHandler(this.timer2_Tick_1);
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1223, 806);
            this.Controls.Add((Control)this.panel2);
            this.Controls.Add((Control)this.panel1);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Margin = new Padding(4);
            this.Name = nameof(FormMain);
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Y13R测试软件";
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new EventHandler(this.FormMain_Load);
            this.groupBoxSerial.ResumeLayout(false);
            this.groupBoxSerial.PerformLayout();
            this.groupBoxSetting.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBoxReadCard.ResumeLayout(false);
            this.groupBoxReadCard.PerformLayout();
            this.groupBoxSave.ResumeLayout(false);
            this.groupBoxSave.PerformLayout();
            this.groupBoxWallet.ResumeLayout(false);
            this.groupBoxWallet.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
