namespace TS_500PC
{
    partial class frmLineMonitor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineMonitor));
            this.btnReturn = new System.Windows.Forms.Button();
            this.gpbBorad1 = new System.Windows.Forms.GroupBox();
            this.lbline4 = new System.Windows.Forms.Label();
            this.lbline3 = new System.Windows.Forms.Label();
            this.lbline2 = new System.Windows.Forms.Label();
            this.lbline1 = new System.Windows.Forms.Label();
            this.btnCountMonitor = new System.Windows.Forms.Button();
            this.btnLineMonitor = new System.Windows.Forms.Button();
            this.gpbBorad2 = new System.Windows.Forms.GroupBox();
            this.lbline8 = new System.Windows.Forms.Label();
            this.lbline7 = new System.Windows.Forms.Label();
            this.lbline6 = new System.Windows.Forms.Label();
            this.lbline5 = new System.Windows.Forms.Label();
            this.gpbBorad4 = new System.Windows.Forms.GroupBox();
            this.lbline16 = new System.Windows.Forms.Label();
            this.lbline15 = new System.Windows.Forms.Label();
            this.lbline14 = new System.Windows.Forms.Label();
            this.lbline13 = new System.Windows.Forms.Label();
            this.gpbBorad3 = new System.Windows.Forms.GroupBox();
            this.lbline12 = new System.Windows.Forms.Label();
            this.lbline11 = new System.Windows.Forms.Label();
            this.lbline10 = new System.Windows.Forms.Label();
            this.lbline9 = new System.Windows.Forms.Label();
            this.gpbBorad6 = new System.Windows.Forms.GroupBox();
            this.lbline24 = new System.Windows.Forms.Label();
            this.lbline23 = new System.Windows.Forms.Label();
            this.lbline22 = new System.Windows.Forms.Label();
            this.lbline21 = new System.Windows.Forms.Label();
            this.gpbBorad5 = new System.Windows.Forms.GroupBox();
            this.lbline20 = new System.Windows.Forms.Label();
            this.lbline19 = new System.Windows.Forms.Label();
            this.lbline18 = new System.Windows.Forms.Label();
            this.lbline17 = new System.Windows.Forms.Label();
            this.gpbBorad8 = new System.Windows.Forms.GroupBox();
            this.lbline32 = new System.Windows.Forms.Label();
            this.lbline31 = new System.Windows.Forms.Label();
            this.lbline30 = new System.Windows.Forms.Label();
            this.lbline29 = new System.Windows.Forms.Label();
            this.gpbBorad7 = new System.Windows.Forms.GroupBox();
            this.lbline28 = new System.Windows.Forms.Label();
            this.lbline27 = new System.Windows.Forms.Label();
            this.lbline26 = new System.Windows.Forms.Label();
            this.lbline25 = new System.Windows.Forms.Label();
            this.gpbMachineInfo = new System.Windows.Forms.GroupBox();
            this.lblTimer = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblModeLabel = new System.Windows.Forms.Label();
            this.lblDataName = new System.Windows.Forms.Label();
            this.lblDataNameLabel = new System.Windows.Forms.Label();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.lblMachineNamelbel = new System.Windows.Forms.Label();
            this.gpbBorad1.SuspendLayout();
            this.gpbBorad2.SuspendLayout();
            this.gpbBorad4.SuspendLayout();
            this.gpbBorad3.SuspendLayout();
            this.gpbBorad6.SuspendLayout();
            this.gpbBorad5.SuspendLayout();
            this.gpbBorad8.SuspendLayout();
            this.gpbBorad7.SuspendLayout();
            this.gpbMachineInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(652, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 11;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // gpbBorad1
            // 
            this.gpbBorad1.Controls.Add(this.lbline4);
            this.gpbBorad1.Controls.Add(this.lbline3);
            this.gpbBorad1.Controls.Add(this.lbline2);
            this.gpbBorad1.Controls.Add(this.lbline1);
            this.gpbBorad1.Location = new System.Drawing.Point(55, 63);
            this.gpbBorad1.Name = "gpbBorad1";
            this.gpbBorad1.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad1.TabIndex = 2;
            this.gpbBorad1.TabStop = false;
            this.gpbBorad1.Text = "回線ボード1";
            // 
            // lbline4
            // 
            this.lbline4.BackColor = System.Drawing.SystemColors.Control;
            this.lbline4.Location = new System.Drawing.Point(231, 19);
            this.lbline4.Name = "lbline4";
            this.lbline4.Size = new System.Drawing.Size(52, 56);
            this.lbline4.TabIndex = 3;
            // 
            // lbline3
            // 
            this.lbline3.BackColor = System.Drawing.SystemColors.Control;
            this.lbline3.Location = new System.Drawing.Point(161, 19);
            this.lbline3.Name = "lbline3";
            this.lbline3.Size = new System.Drawing.Size(52, 56);
            this.lbline3.TabIndex = 2;
            // 
            // lbline2
            // 
            this.lbline2.BackColor = System.Drawing.SystemColors.Control;
            this.lbline2.Location = new System.Drawing.Point(91, 19);
            this.lbline2.Name = "lbline2";
            this.lbline2.Size = new System.Drawing.Size(52, 56);
            this.lbline2.TabIndex = 1;
            // 
            // lbline1
            // 
            this.lbline1.BackColor = System.Drawing.SystemColors.Control;
            this.lbline1.Location = new System.Drawing.Point(21, 19);
            this.lbline1.Name = "lbline1";
            this.lbline1.Size = new System.Drawing.Size(52, 56);
            this.lbline1.TabIndex = 0;
            // 
            // btnCountMonitor
            // 
            this.btnCountMonitor.BackColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_件数モニタ02;
            this.btnCountMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCountMonitor.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.FlatAppearance.BorderSize = 0;
            this.btnCountMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCountMonitor.Location = new System.Drawing.Point(190, 8);
            this.btnCountMonitor.Name = "btnCountMonitor";
            this.btnCountMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnCountMonitor.TabIndex = 1;
            this.btnCountMonitor.UseVisualStyleBackColor = false;
            this.btnCountMonitor.Click += new System.EventHandler(this.btnCountMonitor_Click);
            this.btnCountMonitor.MouseEnter += new System.EventHandler(this.btnCountMonitor_MouseEnter);
            this.btnCountMonitor.MouseLeave += new System.EventHandler(this.btnCountMonitor_MouseLeave);
            // 
            // btnLineMonitor
            // 
            this.btnLineMonitor.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線モニタ;
            this.btnLineMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineMonitor.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.FlatAppearance.BorderSize = 0;
            this.btnLineMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineMonitor.Image = global::TS_500PC.Properties.Resources.TS500上部タブ_回線モニタ;
            this.btnLineMonitor.Location = new System.Drawing.Point(30, 8);
            this.btnLineMonitor.Name = "btnLineMonitor";
            this.btnLineMonitor.Size = new System.Drawing.Size(150, 34);
            this.btnLineMonitor.TabIndex = 0;
            this.btnLineMonitor.UseVisualStyleBackColor = false;
            // 
            // gpbBorad2
            // 
            this.gpbBorad2.Controls.Add(this.lbline8);
            this.gpbBorad2.Controls.Add(this.lbline7);
            this.gpbBorad2.Controls.Add(this.lbline6);
            this.gpbBorad2.Controls.Add(this.lbline5);
            this.gpbBorad2.Location = new System.Drawing.Point(386, 63);
            this.gpbBorad2.Name = "gpbBorad2";
            this.gpbBorad2.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad2.TabIndex = 3;
            this.gpbBorad2.TabStop = false;
            this.gpbBorad2.Text = "回線ボード2";
            // 
            // lbline8
            // 
            this.lbline8.BackColor = System.Drawing.SystemColors.Control;
            this.lbline8.Location = new System.Drawing.Point(231, 19);
            this.lbline8.Name = "lbline8";
            this.lbline8.Size = new System.Drawing.Size(52, 56);
            this.lbline8.TabIndex = 3;
            // 
            // lbline7
            // 
            this.lbline7.BackColor = System.Drawing.SystemColors.Control;
            this.lbline7.Location = new System.Drawing.Point(161, 19);
            this.lbline7.Name = "lbline7";
            this.lbline7.Size = new System.Drawing.Size(52, 56);
            this.lbline7.TabIndex = 2;
            // 
            // lbline6
            // 
            this.lbline6.BackColor = System.Drawing.SystemColors.Control;
            this.lbline6.Location = new System.Drawing.Point(91, 19);
            this.lbline6.Name = "lbline6";
            this.lbline6.Size = new System.Drawing.Size(52, 56);
            this.lbline6.TabIndex = 1;
            // 
            // lbline5
            // 
            this.lbline5.BackColor = System.Drawing.SystemColors.Control;
            this.lbline5.Location = new System.Drawing.Point(21, 19);
            this.lbline5.Name = "lbline5";
            this.lbline5.Size = new System.Drawing.Size(52, 56);
            this.lbline5.TabIndex = 0;
            // 
            // gpbBorad4
            // 
            this.gpbBorad4.Controls.Add(this.lbline16);
            this.gpbBorad4.Controls.Add(this.lbline15);
            this.gpbBorad4.Controls.Add(this.lbline14);
            this.gpbBorad4.Controls.Add(this.lbline13);
            this.gpbBorad4.Location = new System.Drawing.Point(386, 165);
            this.gpbBorad4.Name = "gpbBorad4";
            this.gpbBorad4.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad4.TabIndex = 5;
            this.gpbBorad4.TabStop = false;
            this.gpbBorad4.Text = "回線ボード4";
            // 
            // lbline16
            // 
            this.lbline16.BackColor = System.Drawing.SystemColors.Control;
            this.lbline16.Location = new System.Drawing.Point(231, 19);
            this.lbline16.Name = "lbline16";
            this.lbline16.Size = new System.Drawing.Size(52, 56);
            this.lbline16.TabIndex = 3;
            // 
            // lbline15
            // 
            this.lbline15.BackColor = System.Drawing.SystemColors.Control;
            this.lbline15.Location = new System.Drawing.Point(161, 19);
            this.lbline15.Name = "lbline15";
            this.lbline15.Size = new System.Drawing.Size(52, 56);
            this.lbline15.TabIndex = 2;
            // 
            // lbline14
            // 
            this.lbline14.BackColor = System.Drawing.SystemColors.Control;
            this.lbline14.Location = new System.Drawing.Point(91, 19);
            this.lbline14.Name = "lbline14";
            this.lbline14.Size = new System.Drawing.Size(52, 56);
            this.lbline14.TabIndex = 1;
            // 
            // lbline13
            // 
            this.lbline13.BackColor = System.Drawing.SystemColors.Control;
            this.lbline13.Location = new System.Drawing.Point(21, 19);
            this.lbline13.Name = "lbline13";
            this.lbline13.Size = new System.Drawing.Size(52, 56);
            this.lbline13.TabIndex = 0;
            // 
            // gpbBorad3
            // 
            this.gpbBorad3.Controls.Add(this.lbline12);
            this.gpbBorad3.Controls.Add(this.lbline11);
            this.gpbBorad3.Controls.Add(this.lbline10);
            this.gpbBorad3.Controls.Add(this.lbline9);
            this.gpbBorad3.Location = new System.Drawing.Point(55, 165);
            this.gpbBorad3.Name = "gpbBorad3";
            this.gpbBorad3.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad3.TabIndex = 4;
            this.gpbBorad3.TabStop = false;
            this.gpbBorad3.Text = "回線ボード3";
            // 
            // lbline12
            // 
            this.lbline12.BackColor = System.Drawing.SystemColors.Control;
            this.lbline12.Location = new System.Drawing.Point(231, 19);
            this.lbline12.Name = "lbline12";
            this.lbline12.Size = new System.Drawing.Size(52, 56);
            this.lbline12.TabIndex = 3;
            // 
            // lbline11
            // 
            this.lbline11.BackColor = System.Drawing.SystemColors.Control;
            this.lbline11.Location = new System.Drawing.Point(161, 19);
            this.lbline11.Name = "lbline11";
            this.lbline11.Size = new System.Drawing.Size(52, 56);
            this.lbline11.TabIndex = 2;
            // 
            // lbline10
            // 
            this.lbline10.BackColor = System.Drawing.SystemColors.Control;
            this.lbline10.Location = new System.Drawing.Point(91, 19);
            this.lbline10.Name = "lbline10";
            this.lbline10.Size = new System.Drawing.Size(52, 56);
            this.lbline10.TabIndex = 1;
            // 
            // lbline9
            // 
            this.lbline9.BackColor = System.Drawing.SystemColors.Control;
            this.lbline9.Location = new System.Drawing.Point(21, 19);
            this.lbline9.Name = "lbline9";
            this.lbline9.Size = new System.Drawing.Size(52, 56);
            this.lbline9.TabIndex = 0;
            // 
            // gpbBorad6
            // 
            this.gpbBorad6.Controls.Add(this.lbline24);
            this.gpbBorad6.Controls.Add(this.lbline23);
            this.gpbBorad6.Controls.Add(this.lbline22);
            this.gpbBorad6.Controls.Add(this.lbline21);
            this.gpbBorad6.Location = new System.Drawing.Point(386, 267);
            this.gpbBorad6.Name = "gpbBorad6";
            this.gpbBorad6.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad6.TabIndex = 7;
            this.gpbBorad6.TabStop = false;
            this.gpbBorad6.Text = "回線ボード6";
            // 
            // lbline24
            // 
            this.lbline24.BackColor = System.Drawing.SystemColors.Control;
            this.lbline24.Location = new System.Drawing.Point(231, 19);
            this.lbline24.Name = "lbline24";
            this.lbline24.Size = new System.Drawing.Size(52, 56);
            this.lbline24.TabIndex = 3;
            // 
            // lbline23
            // 
            this.lbline23.BackColor = System.Drawing.SystemColors.Control;
            this.lbline23.Location = new System.Drawing.Point(161, 19);
            this.lbline23.Name = "lbline23";
            this.lbline23.Size = new System.Drawing.Size(52, 56);
            this.lbline23.TabIndex = 2;
            // 
            // lbline22
            // 
            this.lbline22.BackColor = System.Drawing.SystemColors.Control;
            this.lbline22.Location = new System.Drawing.Point(91, 19);
            this.lbline22.Name = "lbline22";
            this.lbline22.Size = new System.Drawing.Size(52, 56);
            this.lbline22.TabIndex = 1;
            // 
            // lbline21
            // 
            this.lbline21.BackColor = System.Drawing.SystemColors.Control;
            this.lbline21.Location = new System.Drawing.Point(21, 19);
            this.lbline21.Name = "lbline21";
            this.lbline21.Size = new System.Drawing.Size(52, 56);
            this.lbline21.TabIndex = 0;
            // 
            // gpbBorad5
            // 
            this.gpbBorad5.Controls.Add(this.lbline20);
            this.gpbBorad5.Controls.Add(this.lbline19);
            this.gpbBorad5.Controls.Add(this.lbline18);
            this.gpbBorad5.Controls.Add(this.lbline17);
            this.gpbBorad5.Location = new System.Drawing.Point(55, 267);
            this.gpbBorad5.Name = "gpbBorad5";
            this.gpbBorad5.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad5.TabIndex = 6;
            this.gpbBorad5.TabStop = false;
            this.gpbBorad5.Text = "回線ボード5";
            // 
            // lbline20
            // 
            this.lbline20.BackColor = System.Drawing.SystemColors.Control;
            this.lbline20.Location = new System.Drawing.Point(231, 19);
            this.lbline20.Name = "lbline20";
            this.lbline20.Size = new System.Drawing.Size(52, 56);
            this.lbline20.TabIndex = 3;
            // 
            // lbline19
            // 
            this.lbline19.BackColor = System.Drawing.SystemColors.Control;
            this.lbline19.Location = new System.Drawing.Point(161, 19);
            this.lbline19.Name = "lbline19";
            this.lbline19.Size = new System.Drawing.Size(52, 56);
            this.lbline19.TabIndex = 2;
            // 
            // lbline18
            // 
            this.lbline18.BackColor = System.Drawing.SystemColors.Control;
            this.lbline18.Location = new System.Drawing.Point(91, 19);
            this.lbline18.Name = "lbline18";
            this.lbline18.Size = new System.Drawing.Size(52, 56);
            this.lbline18.TabIndex = 1;
            // 
            // lbline17
            // 
            this.lbline17.BackColor = System.Drawing.SystemColors.Control;
            this.lbline17.Location = new System.Drawing.Point(21, 19);
            this.lbline17.Name = "lbline17";
            this.lbline17.Size = new System.Drawing.Size(52, 56);
            this.lbline17.TabIndex = 0;
            // 
            // gpbBorad8
            // 
            this.gpbBorad8.Controls.Add(this.lbline32);
            this.gpbBorad8.Controls.Add(this.lbline31);
            this.gpbBorad8.Controls.Add(this.lbline30);
            this.gpbBorad8.Controls.Add(this.lbline29);
            this.gpbBorad8.Location = new System.Drawing.Point(386, 369);
            this.gpbBorad8.Name = "gpbBorad8";
            this.gpbBorad8.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad8.TabIndex = 9;
            this.gpbBorad8.TabStop = false;
            this.gpbBorad8.Text = "回線ボード8";
            // 
            // lbline32
            // 
            this.lbline32.BackColor = System.Drawing.SystemColors.Control;
            this.lbline32.Location = new System.Drawing.Point(231, 19);
            this.lbline32.Name = "lbline32";
            this.lbline32.Size = new System.Drawing.Size(52, 56);
            this.lbline32.TabIndex = 3;
            // 
            // lbline31
            // 
            this.lbline31.BackColor = System.Drawing.SystemColors.Control;
            this.lbline31.Location = new System.Drawing.Point(161, 19);
            this.lbline31.Name = "lbline31";
            this.lbline31.Size = new System.Drawing.Size(52, 56);
            this.lbline31.TabIndex = 2;
            // 
            // lbline30
            // 
            this.lbline30.BackColor = System.Drawing.SystemColors.Control;
            this.lbline30.Location = new System.Drawing.Point(91, 19);
            this.lbline30.Name = "lbline30";
            this.lbline30.Size = new System.Drawing.Size(52, 56);
            this.lbline30.TabIndex = 1;
            // 
            // lbline29
            // 
            this.lbline29.BackColor = System.Drawing.SystemColors.Control;
            this.lbline29.Location = new System.Drawing.Point(21, 19);
            this.lbline29.Name = "lbline29";
            this.lbline29.Size = new System.Drawing.Size(52, 56);
            this.lbline29.TabIndex = 0;
            // 
            // gpbBorad7
            // 
            this.gpbBorad7.Controls.Add(this.lbline28);
            this.gpbBorad7.Controls.Add(this.lbline27);
            this.gpbBorad7.Controls.Add(this.lbline26);
            this.gpbBorad7.Controls.Add(this.lbline25);
            this.gpbBorad7.Location = new System.Drawing.Point(55, 369);
            this.gpbBorad7.Name = "gpbBorad7";
            this.gpbBorad7.Size = new System.Drawing.Size(305, 90);
            this.gpbBorad7.TabIndex = 8;
            this.gpbBorad7.TabStop = false;
            this.gpbBorad7.Text = "回線ボード7";
            // 
            // lbline28
            // 
            this.lbline28.BackColor = System.Drawing.SystemColors.Control;
            this.lbline28.Location = new System.Drawing.Point(231, 19);
            this.lbline28.Name = "lbline28";
            this.lbline28.Size = new System.Drawing.Size(52, 56);
            this.lbline28.TabIndex = 3;
            // 
            // lbline27
            // 
            this.lbline27.BackColor = System.Drawing.SystemColors.Control;
            this.lbline27.Location = new System.Drawing.Point(161, 19);
            this.lbline27.Name = "lbline27";
            this.lbline27.Size = new System.Drawing.Size(52, 56);
            this.lbline27.TabIndex = 2;
            // 
            // lbline26
            // 
            this.lbline26.BackColor = System.Drawing.SystemColors.Control;
            this.lbline26.Location = new System.Drawing.Point(91, 19);
            this.lbline26.Name = "lbline26";
            this.lbline26.Size = new System.Drawing.Size(52, 56);
            this.lbline26.TabIndex = 1;
            // 
            // lbline25
            // 
            this.lbline25.BackColor = System.Drawing.SystemColors.Control;
            this.lbline25.Location = new System.Drawing.Point(21, 19);
            this.lbline25.Name = "lbline25";
            this.lbline25.Size = new System.Drawing.Size(52, 56);
            this.lbline25.TabIndex = 0;
            // 
            // gpbMachineInfo
            // 
            this.gpbMachineInfo.Controls.Add(this.lblTimer);
            this.gpbMachineInfo.Controls.Add(this.lblStatus);
            this.gpbMachineInfo.Controls.Add(this.lblMode);
            this.gpbMachineInfo.Controls.Add(this.lblModeLabel);
            this.gpbMachineInfo.Controls.Add(this.lblDataName);
            this.gpbMachineInfo.Controls.Add(this.lblDataNameLabel);
            this.gpbMachineInfo.Controls.Add(this.lblMachineName);
            this.gpbMachineInfo.Controls.Add(this.lblMachineNamelbel);
            this.gpbMachineInfo.Location = new System.Drawing.Point(55, 478);
            this.gpbMachineInfo.Name = "gpbMachineInfo";
            this.gpbMachineInfo.Size = new System.Drawing.Size(636, 90);
            this.gpbMachineInfo.TabIndex = 10;
            this.gpbMachineInfo.TabStop = false;
            this.gpbMachineInfo.Text = "装置情報";
            // 
            // lblTimer
            // 
            this.lblTimer.AutoSize = true;
            this.lblTimer.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTimer.ForeColor = System.Drawing.Color.Black;
            this.lblTimer.Location = new System.Drawing.Point(522, 29);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(0, 13);
            this.lblTimer.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(422, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 4;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(295, 30);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(0, 12);
            this.lblMode.TabIndex = 3;
            // 
            // lblModeLabel
            // 
            this.lblModeLabel.AutoSize = true;
            this.lblModeLabel.Location = new System.Drawing.Point(231, 30);
            this.lblModeLabel.Name = "lblModeLabel";
            this.lblModeLabel.Size = new System.Drawing.Size(63, 12);
            this.lblModeLabel.TabIndex = 2;
            this.lblModeLabel.Text = "動作モード：";
            // 
            // lblDataName
            // 
            this.lblDataName.AutoSize = true;
            this.lblDataName.Location = new System.Drawing.Point(96, 58);
            this.lblDataName.Name = "lblDataName";
            this.lblDataName.Size = new System.Drawing.Size(0, 12);
            this.lblDataName.TabIndex = 7;
            this.lblDataName.Visible = false;
            // 
            // lblDataNameLabel
            // 
            this.lblDataNameLabel.AutoSize = true;
            this.lblDataNameLabel.Location = new System.Drawing.Point(32, 58);
            this.lblDataNameLabel.Name = "lblDataNameLabel";
            this.lblDataNameLabel.Size = new System.Drawing.Size(51, 12);
            this.lblDataNameLabel.TabIndex = 6;
            this.lblDataNameLabel.Text = "データ名：";
            this.lblDataNameLabel.Visible = false;
            // 
            // lblMachineName
            // 
            this.lblMachineName.AutoSize = true;
            this.lblMachineName.Location = new System.Drawing.Point(96, 30);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(0, 12);
            this.lblMachineName.TabIndex = 1;
            // 
            // lblMachineNamelbel
            // 
            this.lblMachineNamelbel.AutoSize = true;
            this.lblMachineNamelbel.Location = new System.Drawing.Point(32, 30);
            this.lblMachineNamelbel.Name = "lblMachineNamelbel";
            this.lblMachineNamelbel.Size = new System.Drawing.Size(47, 12);
            this.lblMachineNamelbel.TabIndex = 0;
            this.lblMachineNamelbel.Text = "装置名：";
            // 
            // frmLineMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(764, 649);
            this.Controls.Add(this.gpbMachineInfo);
            this.Controls.Add(this.gpbBorad8);
            this.Controls.Add(this.gpbBorad7);
            this.Controls.Add(this.gpbBorad6);
            this.Controls.Add(this.gpbBorad5);
            this.Controls.Add(this.gpbBorad4);
            this.Controls.Add(this.gpbBorad2);
            this.Controls.Add(this.gpbBorad3);
            this.Controls.Add(this.btnCountMonitor);
            this.Controls.Add(this.btnLineMonitor);
            this.Controls.Add(this.gpbBorad1);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 687);
            this.Name = "frmLineMonitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "モニター";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLineMonitor_FormClosing);
            this.Load += new System.EventHandler(this.frmLineMonitor_Load);
            this.Shown += new System.EventHandler(this.frmLineMonitor_Shown);
            this.gpbBorad1.ResumeLayout(false);
            this.gpbBorad2.ResumeLayout(false);
            this.gpbBorad4.ResumeLayout(false);
            this.gpbBorad3.ResumeLayout(false);
            this.gpbBorad6.ResumeLayout(false);
            this.gpbBorad5.ResumeLayout(false);
            this.gpbBorad8.ResumeLayout(false);
            this.gpbBorad7.ResumeLayout(false);
            this.gpbMachineInfo.ResumeLayout(false);
            this.gpbMachineInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.GroupBox gpbBorad1;
        private System.Windows.Forms.Label lbline4;
        private System.Windows.Forms.Label lbline3;
        private System.Windows.Forms.Label lbline2;
        private System.Windows.Forms.Label lbline1;
        private System.Windows.Forms.Button btnCountMonitor;
        private System.Windows.Forms.Button btnLineMonitor;
        private System.Windows.Forms.GroupBox gpbBorad2;
        private System.Windows.Forms.Label lbline8;
        private System.Windows.Forms.Label lbline7;
        private System.Windows.Forms.Label lbline6;
        private System.Windows.Forms.Label lbline5;
        private System.Windows.Forms.GroupBox gpbBorad4;
        private System.Windows.Forms.Label lbline16;
        private System.Windows.Forms.Label lbline15;
        private System.Windows.Forms.Label lbline14;
        private System.Windows.Forms.Label lbline13;
        private System.Windows.Forms.GroupBox gpbBorad3;
        private System.Windows.Forms.Label lbline12;
        private System.Windows.Forms.Label lbline11;
        private System.Windows.Forms.Label lbline10;
        private System.Windows.Forms.Label lbline9;
        private System.Windows.Forms.GroupBox gpbBorad6;
        private System.Windows.Forms.Label lbline24;
        private System.Windows.Forms.Label lbline23;
        private System.Windows.Forms.Label lbline22;
        private System.Windows.Forms.Label lbline21;
        private System.Windows.Forms.GroupBox gpbBorad5;
        private System.Windows.Forms.Label lbline20;
        private System.Windows.Forms.Label lbline19;
        private System.Windows.Forms.Label lbline18;
        private System.Windows.Forms.Label lbline17;
        private System.Windows.Forms.GroupBox gpbBorad8;
        private System.Windows.Forms.Label lbline32;
        private System.Windows.Forms.Label lbline31;
        private System.Windows.Forms.Label lbline30;
        private System.Windows.Forms.Label lbline29;
        private System.Windows.Forms.GroupBox gpbBorad7;
        private System.Windows.Forms.Label lbline28;
        private System.Windows.Forms.Label lbline27;
        private System.Windows.Forms.Label lbline26;
        private System.Windows.Forms.Label lbline25;
        private System.Windows.Forms.GroupBox gpbMachineInfo;
        private System.Windows.Forms.Label lblMachineNamelbel;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblModeLabel;
        private System.Windows.Forms.Label lblDataName;
        private System.Windows.Forms.Label lblDataNameLabel;
    }
}
