using System.Drawing;
using System.Windows.Forms;

namespace TcpTester
{
    partial class ConfigForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private NumericUpDown numAckTimeout;
        private NumericUpDown numUnlockTimeout;
        private NumericUpDown numMaxClient;
        private NumericUpDown numMaxRow;
        private NumericUpDown numMaxColumn;
        private CheckBox chkStartFormLoad;
        private CheckBox chkMode3E;
        private CheckBox chkIsLogOut;
        private ComboBox cboNetworkNo;
        private Button cmdOK;
        private Button cmdCancel;
        private Button btnClose;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows フォーム デザイナで生成されたコード "

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            numAckTimeout = new NumericUpDown();
            numUnlockTimeout = new NumericUpDown();
            numMaxClient = new NumericUpDown();
            numMaxRow = new NumericUpDown();
            numMaxColumn = new NumericUpDown();
            chkStartFormLoad = new CheckBox();
            chkMode3E = new CheckBox();
            chkIsLogOut = new CheckBox();
            cboNetworkNo = new ComboBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAckTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnlockTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxColumn)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(250, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "ACK待ちタイムアウト(ms)：";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numAckTimeout
            // 
            this.numAckTimeout.Location = new Point(268, 12);
            this.numAckTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numAckTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAckTimeout.Name = "numAckTimeout";
            this.numAckTimeout.Size = new Size(120, 23);
            this.numAckTimeout.TabIndex = 1;
            this.numAckTimeout.TextAlign = HorizontalAlignment.Right;
            this.numAckTimeout.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(250, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "ロック解除タイムアウト(ms)：";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numUnlockTimeout
            // 
            this.numUnlockTimeout.Location = new Point(268, 42);
            this.numUnlockTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numUnlockTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUnlockTimeout.Name = "numUnlockTimeout";
            this.numUnlockTimeout.Size = new Size(120, 23);
            this.numUnlockTimeout.TabIndex = 3;
            this.numUnlockTimeout.TextAlign = HorizontalAlignment.Right;
            this.numUnlockTimeout.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Location = new Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Size = new Size(250, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "最大クライアント接続数：";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numMaxClient
            // 
            this.numMaxClient.Location = new Point(268, 72);
            this.numMaxClient.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numMaxClient.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxClient.Name = "numMaxClient";
            this.numMaxClient.Size = new Size(120, 23);
            this.numMaxClient.TabIndex = 5;
            this.numMaxClient.TextAlign = HorizontalAlignment.Right;
            this.numMaxClient.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Location = new Point(12, 104);
            this.label4.Name = "label4";
            this.label4.Size = new Size(250, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "最大行数：";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numMaxRow
            // 
            this.numMaxRow.Location = new Point(268, 102);
            this.numMaxRow.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numMaxRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxRow.Name = "numMaxRow";
            this.numMaxRow.Size = new Size(120, 23);
            this.numMaxRow.TabIndex = 7;
            this.numMaxRow.TextAlign = HorizontalAlignment.Right;
            this.numMaxRow.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Location = new Point(12, 134);
            this.label5.Name = "label5";
            this.label5.Size = new Size(250, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "最大列数：";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numMaxColumn
            // 
            this.numMaxColumn.Location = new Point(268, 132);
            this.numMaxColumn.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numMaxColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxColumn.Name = "numMaxColumn";
            this.numMaxColumn.Size = new Size(120, 23);
            this.numMaxColumn.TabIndex = 9;
            this.numMaxColumn.TextAlign = HorizontalAlignment.Right;
            this.numMaxColumn.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.Location = new Point(12, 164);
            this.label6.Name = "label6";
            this.label6.Size = new Size(250, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "ネットワーク番号：";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cboNetworkNo
            // 
            this.cboNetworkNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboNetworkNo.FormattingEnabled = true;
            this.cboNetworkNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cboNetworkNo.Location = new Point(268, 162);
            this.cboNetworkNo.Name = "cboNetworkNo";
            this.cboNetworkNo.Size = new Size(120, 24);
            this.cboNetworkNo.TabIndex = 11;
            // 
            // chkStartFormLoad
            // 
            this.chkStartFormLoad.AutoSize = true;
            this.chkStartFormLoad.Location = new Point(268, 192);
            this.chkStartFormLoad.Name = "chkStartFormLoad";
            this.chkStartFormLoad.TabIndex = 12;
            this.chkStartFormLoad.Text = "起動時に開始する";
            this.chkStartFormLoad.UseVisualStyleBackColor = true;
            // 
            // chkMode3E
            // 
            this.chkMode3E.AutoSize = true;
            this.chkMode3E.Location = new Point(268, 218);
            this.chkMode3E.Name = "chkMode3E";
            this.chkMode3E.TabIndex = 13;
            this.chkMode3E.Text = "3Eフレームモード";
            this.chkMode3E.UseVisualStyleBackColor = true;
            // 
            // chkIsLogOut
            // 
            this.chkIsLogOut.AutoSize = true;
            this.chkIsLogOut.Location = new Point(268, 244);
            this.chkIsLogOut.Name = "chkIsLogOut";
            this.chkIsLogOut.TabIndex = 14;
            this.chkIsLogOut.Text = "ログを出力する";
            this.chkIsLogOut.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(48, 280);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(100, 30);
            this.cmdOK.TabIndex = 15;
            this.cmdOK.Text = "Ｏ Ｋ";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(158, 280);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(100, 30);
            this.cmdCancel.TabIndex = 16;
            this.cmdCancel.Text = "キャンセル";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(268, 280);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(420, 322);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numAckTimeout);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numUnlockTimeout);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numMaxClient);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numMaxRow);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numMaxColumn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboNetworkNo);
            this.Controls.Add(this.chkStartFormLoad);
            this.Controls.Add(this.chkMode3E);
            this.Controls.Add(this.chkIsLogOut);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "設定";
            ((System.ComponentModel.ISupportInitialize)(this.numAckTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUnlockTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxColumn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
