namespace Boomer_Network_Scan
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            progressBar1 = new ProgressBar();
            btScanNetwork = new Button();
            tbLocalIp = new TextBox();
            tbLocalSubnet = new TextBox();
            tbLocalGateway = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            tbIpCount = new TextBox();
            label5 = new Label();
            tbUserName = new TextBox();
            label6 = new Label();
            tbUserDirectory = new TextBox();
            label7 = new Label();
            tbDNS = new TextBox();
            btSaveAsExcel = new Button();
            SuspendLayout();
            // 
            // listView1
            // 
            listView1.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            listView1.Location = new Point(174, 12);
            listView1.Name = "listView1";
            listView1.Size = new Size(413, 426);
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "IP Address";
            columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "HOST";
            columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "IP State";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(21, 37);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(125, 23);
            progressBar1.TabIndex = 1;
            // 
            // btScanNetwork
            // 
            btScanNetwork.BackColor = Color.LightGreen;
            btScanNetwork.Location = new Point(21, 12);
            btScanNetwork.Name = "btScanNetwork";
            btScanNetwork.Size = new Size(125, 23);
            btScanNetwork.TabIndex = 2;
            btScanNetwork.Text = "Scan Network";
            btScanNetwork.UseVisualStyleBackColor = false;
            btScanNetwork.Click += btScanNetwork_Click;
            // 
            // tbLocalIp
            // 
            tbLocalIp.Location = new Point(21, 138);
            tbLocalIp.Name = "tbLocalIp";
            tbLocalIp.Size = new Size(125, 23);
            tbLocalIp.TabIndex = 3;
            // 
            // tbLocalSubnet
            // 
            tbLocalSubnet.Location = new Point(21, 182);
            tbLocalSubnet.Name = "tbLocalSubnet";
            tbLocalSubnet.Size = new Size(125, 23);
            tbLocalSubnet.TabIndex = 4;
            // 
            // tbLocalGateway
            // 
            tbLocalGateway.Location = new Point(21, 226);
            tbLocalGateway.Name = "tbLocalGateway";
            tbLocalGateway.Size = new Size(125, 23);
            tbLocalGateway.TabIndex = 5;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = SystemColors.Control;
            label1.Location = new Point(21, 120);
            label1.Name = "label1";
            label1.Size = new Size(93, 15);
            label1.TabIndex = 6;
            label1.Text = "Local IP Address";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = SystemColors.Control;
            label2.Location = new Point(21, 164);
            label2.Name = "label2";
            label2.Size = new Size(75, 15);
            label2.TabIndex = 7;
            label2.Text = "Subnet Mask";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = SystemColors.Control;
            label3.Location = new Point(21, 208);
            label3.Name = "label3";
            label3.Size = new Size(93, 15);
            label3.TabIndex = 8;
            label3.Text = "Default Gateway";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = SystemColors.Control;
            label4.Location = new Point(21, 73);
            label4.Name = "label4";
            label4.Size = new Size(53, 15);
            label4.TabIndex = 10;
            label4.Text = "IP Count";
            // 
            // tbIpCount
            // 
            tbIpCount.Location = new Point(21, 91);
            tbIpCount.Name = "tbIpCount";
            tbIpCount.Size = new Size(53, 23);
            tbIpCount.TabIndex = 9;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = SystemColors.Control;
            label5.Location = new Point(21, 299);
            label5.Name = "label5";
            label5.Size = new Size(108, 15);
            label5.TabIndex = 12;
            label5.Text = "Current User Name";
            // 
            // tbUserName
            // 
            tbUserName.Location = new Point(21, 317);
            tbUserName.Name = "tbUserName";
            tbUserName.Size = new Size(125, 23);
            tbUserName.TabIndex = 11;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = SystemColors.Control;
            label6.Location = new Point(21, 346);
            label6.Name = "label6";
            label6.Size = new Size(124, 15);
            label6.TabIndex = 14;
            label6.Text = "Current User Directory";
            // 
            // tbUserDirectory
            // 
            tbUserDirectory.Location = new Point(21, 366);
            tbUserDirectory.Name = "tbUserDirectory";
            tbUserDirectory.Size = new Size(125, 23);
            tbUserDirectory.TabIndex = 13;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = SystemColors.Control;
            label7.Location = new Point(21, 252);
            label7.Name = "label7";
            label7.Size = new Size(74, 15);
            label7.TabIndex = 16;
            label7.Text = "Primary DNS";
            // 
            // tbDNS
            // 
            tbDNS.Location = new Point(21, 270);
            tbDNS.Name = "tbDNS";
            tbDNS.Size = new Size(125, 23);
            tbDNS.TabIndex = 15;
            // 
            // btSaveAsExcel
            // 
            btSaveAsExcel.BackColor = Color.LightGreen;
            btSaveAsExcel.Location = new Point(21, 415);
            btSaveAsExcel.Name = "btSaveAsExcel";
            btSaveAsExcel.Size = new Size(125, 23);
            btSaveAsExcel.TabIndex = 17;
            btSaveAsExcel.Text = "Export List to Excel";
            btSaveAsExcel.UseVisualStyleBackColor = false;
            btSaveAsExcel.Click += btSaveAsExcel_Click;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.MidnightBlue;
            ClientSize = new Size(598, 450);
            Controls.Add(btSaveAsExcel);
            Controls.Add(label7);
            Controls.Add(tbDNS);
            Controls.Add(label6);
            Controls.Add(tbUserDirectory);
            Controls.Add(label5);
            Controls.Add(tbUserName);
            Controls.Add(label4);
            Controls.Add(tbIpCount);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(tbLocalGateway);
            Controls.Add(tbLocalSubnet);
            Controls.Add(tbLocalIp);
            Controls.Add(btScanNetwork);
            Controls.Add(progressBar1);
            Controls.Add(listView1);
            Name = "Form1";
            Text = "Boomer Network Scan";
            Load += Form1_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ListView listView1;
        private ProgressBar progressBar1;
        private Button btScanNetwork;
        private TextBox tbLocalIp;
        private TextBox tbLocalSubnet;
        private TextBox tbLocalGateway;
        private Label label1;
        private Label label2;
        private Label label3;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label4;
        private TextBox tbIpCount;
        private Label label5;
        private TextBox tbUserName;
        private Label label6;
        private TextBox tbUserDirectory;
        private Label label7;
        private TextBox tbDNS;
        private Button btSaveAsExcel;
    }
}
