/*
 * A modal confirmation box shown before a setting that changes how the form must reach the module;
 * consent travels back through the FormMain passed in, not through a return value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Y13R
{
    /// <summary>
    /// Asked before the module's address is changed. Only 确定 sets the form's IsRun, so closing
    /// the box any other way leaves it false and nothing is sent.
    /// </summary>
    public class Tip : Form
    {
        /// <summary>
        /// Protected so TipBaud can put its own warning here after this constructor has written the
        /// address text.
        /// </summary>
        protected Label labelTip;
        private Button buttonOK;
        private Button buttonCancel;
        private FormMain form;
        private IContainer components = null;

        public Tip(string address, FormMain form)
        {
            this.InitializeComponent();
            this.form = form;
            this.labelTip.Text = "模块现在的地址是 " + address + "。\n设置地址以后，所有命令都要用新地址，\n请把通信地址改成新地址！";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Set before Close, so the flag is in place when the modal box returns.
            this.form.IsRun = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e) => this.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTip = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelTip.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.labelTip.ForeColor = Color.DodgerBlue;
            this.labelTip.Location = new Point(12, 12);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new Size(520, 100);
            this.labelTip.TabIndex = 0;
            this.buttonOK.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonOK.ForeColor = Color.DodgerBlue;
            this.buttonOK.Location = new Point(150, 124);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(110, 36);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Font = new Font("KaiTi", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.buttonCancel.ForeColor = Color.DodgerBlue;
            this.buttonCancel.Location = new Point(284, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(110, 36);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 176);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(Tip);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
    }
}
