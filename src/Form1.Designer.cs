namespace EthernetControl
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.DeviceTable = new System.Windows.Forms.DataGridView();
            this.clmIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmClientIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMACAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmApplicationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRelay1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRelay2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRelay3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRelay4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceTable)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Baglan";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // DeviceTable
            // 
            this.DeviceTable.AllowUserToAddRows = false;
            this.DeviceTable.AllowUserToDeleteRows = false;
            this.DeviceTable.AllowUserToResizeColumns = false;
            this.DeviceTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DeviceTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DeviceTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DeviceTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmIPAddress,
            this.clmClientIPAddress,
            this.clmMACAddress,
            this.clmApplicationName,
            this.clmRelay1,
            this.clmRelay2,
            this.clmRelay3,
            this.clmRelay4,
            this.clmTemp,
            this.clmHum});
            this.DeviceTable.Location = new System.Drawing.Point(13, 42);
            this.DeviceTable.Name = "DeviceTable";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DeviceTable.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DeviceTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DeviceTable.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DeviceTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DeviceTable.Size = new System.Drawing.Size(803, 195);
            this.DeviceTable.TabIndex = 1;
            this.DeviceTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DeviceTable_CellClick);
            // 
            // clmIPAddress
            // 
            this.clmIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmIPAddress.DefaultCellStyle = dataGridViewCellStyle5;
            this.clmIPAddress.HeaderText = "IP Adresi";
            this.clmIPAddress.Name = "clmIPAddress";
            this.clmIPAddress.ReadOnly = true;
            this.clmIPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmClientIPAddress
            // 
            this.clmClientIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmClientIPAddress.DefaultCellStyle = dataGridViewCellStyle6;
            this.clmClientIPAddress.HeaderText = "Client IP Adresi";
            this.clmClientIPAddress.Name = "clmClientIPAddress";
            this.clmClientIPAddress.ReadOnly = true;
            this.clmClientIPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmClientIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmMACAddress
            // 
            this.clmMACAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmMACAddress.DefaultCellStyle = dataGridViewCellStyle7;
            this.clmMACAddress.HeaderText = "MAC Adresi";
            this.clmMACAddress.Name = "clmMACAddress";
            this.clmMACAddress.ReadOnly = true;
            this.clmMACAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmMACAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmApplicationName
            // 
            this.clmApplicationName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmApplicationName.DefaultCellStyle = dataGridViewCellStyle8;
            this.clmApplicationName.HeaderText = "Uygulama İsmi";
            this.clmApplicationName.Name = "clmApplicationName";
            this.clmApplicationName.ReadOnly = true;
            this.clmApplicationName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmApplicationName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmApplicationName.Width = 200;
            // 
            // clmRelay1
            // 
            this.clmRelay1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmRelay1.HeaderText = "Röle 1";
            this.clmRelay1.Name = "clmRelay1";
            this.clmRelay1.ReadOnly = true;
            this.clmRelay1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRelay1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRelay1.Width = 50;
            // 
            // clmRelay2
            // 
            this.clmRelay2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmRelay2.HeaderText = "Röle 2";
            this.clmRelay2.Name = "clmRelay2";
            this.clmRelay2.ReadOnly = true;
            this.clmRelay2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRelay2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRelay2.Width = 50;
            // 
            // clmRelay3
            // 
            this.clmRelay3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmRelay3.HeaderText = "Röle 3";
            this.clmRelay3.Name = "clmRelay3";
            this.clmRelay3.ReadOnly = true;
            this.clmRelay3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRelay3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRelay3.Width = 50;
            // 
            // clmRelay4
            // 
            this.clmRelay4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmRelay4.HeaderText = "Röle 4";
            this.clmRelay4.Name = "clmRelay4";
            this.clmRelay4.ReadOnly = true;
            this.clmRelay4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRelay4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRelay4.Width = 50;
            // 
            // clmTemp
            // 
            this.clmTemp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmTemp.HeaderText = "Sıcaklık";
            this.clmTemp.Name = "clmTemp";
            this.clmTemp.ReadOnly = true;
            this.clmTemp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmTemp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTemp.Width = 50;
            // 
            // clmHum
            // 
            this.clmHum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmHum.HeaderText = "Nem";
            this.clmHum.Name = "clmHum";
            this.clmHum.ReadOnly = true;
            this.clmHum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmHum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmHum.Width = 50;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 249);
            this.Controls.Add(this.DeviceTable);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Ethernet Control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.DeviceTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView DeviceTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmClientIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMACAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmApplicationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRelay1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRelay2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRelay3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRelay4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHum;
    }
}
