namespace CompactPumpe
{
    partial class DebugForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label233 = new System.Windows.Forms.Label();
            this.lblLastCommand1 = new System.Windows.Forms.Label();
            this.txtLastCommand1 = new System.Windows.Forms.TextBox();
            this.txtLastAnswer = new System.Windows.Forms.TextBox();
            this.label232 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.btnReadData = new System.Windows.Forms.Button();
            this.txtRequesData = new System.Windows.Forms.TextBox();
            this.label228 = new System.Windows.Forms.Label();
            this.txtBytes = new System.Windows.Forms.TextBox();
            this.label231 = new System.Windows.Forms.Label();
            this.txtAnswerLength = new System.Windows.Forms.TextBox();
            this.label229 = new System.Windows.Forms.Label();
            this.txtRequestLength = new System.Windows.Forms.TextBox();
            this.label227 = new System.Windows.Forms.Label();
            this.txtDataType = new System.Windows.Forms.TextBox();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label233);
            this.groupBox19.Controls.Add(this.lblLastCommand1);
            this.groupBox19.Controls.Add(this.txtLastCommand1);
            this.groupBox19.Controls.Add(this.txtLastAnswer);
            this.groupBox19.Controls.Add(this.label232);
            this.groupBox19.Location = new System.Drawing.Point(23, 163);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(333, 123);
            this.groupBox19.TabIndex = 0;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Last frame";
            // 
            // label233
            // 
            this.label233.AutoSize = true;
            this.label233.Location = new System.Drawing.Point(19, 59);
            this.label233.Name = "label233";
            this.label233.Size = new System.Drawing.Size(109, 17);
            this.label233.TabIndex = 0;
            this.label233.Text = "Answer from...";
            // 
            // lblLastCommand1
            // 
            this.lblLastCommand1.AutoSize = true;
            this.lblLastCommand1.Location = new System.Drawing.Point(19, 21);
            this.lblLastCommand1.Name = "lblLastCommand1";
            this.lblLastCommand1.Size = new System.Drawing.Size(85, 17);
            this.lblLastCommand1.TabIndex = 0;
            this.lblLastCommand1.Text = "Command to...";
            // 
            // txtLastCommand1
            // 
            this.txtLastCommand1.Location = new System.Drawing.Point(140, 18);
            this.txtLastCommand1.Name = "txtLastCommand1";
            this.txtLastCommand1.Size = new System.Drawing.Size(144, 22);
            this.txtLastCommand1.TabIndex = 1;
            // 
            // txtLastAnswer
            // 
            this.txtLastAnswer.Location = new System.Drawing.Point(140, 56);
            this.txtLastAnswer.Name = "txtLastAnswer";
            this.txtLastAnswer.Size = new System.Drawing.Size(144, 22);
            this.txtLastAnswer.TabIndex = 1;
            // 
            // label232
            // 
            this.label232.AutoSize = true;
            this.label232.Location = new System.Drawing.Point(19, 97);
            this.label232.Name = "label232";
            this.label232.Size = new System.Drawing.Size(110, 17);
            this.label232.TabIndex = 0;
            this.label232.Text = "Command mode";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.btnReadData);
            this.groupBox18.Controls.Add(this.txtRequesData);
            this.groupBox18.Controls.Add(this.label228);
            this.groupBox18.Controls.Add(this.txtBytes);
            this.groupBox18.Controls.Add(this.label231);
            this.groupBox18.Controls.Add(this.txtAnswerLength);
            this.groupBox18.Controls.Add(this.label229);
            this.groupBox18.Controls.Add(this.txtRequestLength);
            this.groupBox18.Controls.Add(this.label227);
            this.groupBox18.Controls.Add(this.txtDataType);
            this.groupBox18.Location = new System.Drawing.Point(23, 14);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(333, 137);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Current frame";
            // 
            // btnReadData
            // 
            this.btnReadData.Location = new System.Drawing.Point(262, 96);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(59, 28);
            this.btnReadData.TabIndex = 5;
            this.btnReadData.Text = "Read";
            this.btnReadData.UseVisualStyleBackColor = true;
            this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // txtRequesData
            // 
            this.txtRequesData.Location = new System.Drawing.Point(140, 13);
            this.txtRequesData.Name = "txtRequesData";
            this.txtRequesData.Size = new System.Drawing.Size(180, 22);
            this.txtRequesData.TabIndex = 3;
            this.txtRequesData.Text = "1 17 0 0   4 1 0 129   66";
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.Location = new System.Drawing.Point(19, 17);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(113, 17);
            this.label228.TabIndex = 2;
            this.label228.Text = "Request detail";
            // 
            // txtBytes
            // 
            this.txtBytes.Location = new System.Drawing.Point(140, 100);
            this.txtBytes.Name = "txtBytes";
            this.txtBytes.Size = new System.Drawing.Size(108, 22);
            this.txtBytes.TabIndex = 1;
            this.txtBytes.Text = "0";
            // 
            // label231
            // 
            this.label231.AutoSize = true;
            this.label231.Location = new System.Drawing.Point(19, 104);
            this.label231.Name = "label231";
            this.label231.Size = new System.Drawing.Size(103, 17);
            this.label231.TabIndex = 0;
            this.label231.Text = "Start address";
            // 
            // txtAnswerLength
            // 
            this.txtAnswerLength.Location = new System.Drawing.Point(140, 62);
            this.txtAnswerLength.Name = "txtAnswerLength";
            this.txtAnswerLength.Size = new System.Drawing.Size(109, 22);
            this.txtAnswerLength.TabIndex = 1;
            this.txtAnswerLength.Text = "0";
            // 
            // label229
            // 
            this.label229.AutoSize = true;
            this.label229.Location = new System.Drawing.Point(19, 66);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(116, 17);
            this.label229.TabIndex = 0;
            this.label229.Text = "Answer length";
            // 
            // txtRequestLength
            // 
            this.txtRequestLength.Location = new System.Drawing.Point(140, 100);
            this.txtRequestLength.Name = "txtRequestLength";
            this.txtRequestLength.Size = new System.Drawing.Size(108, 22);
            this.txtRequestLength.TabIndex = 1;
            this.txtRequestLength.Text = "0";
            // 
            // label227
            // 
            this.label227.AutoSize = true;
            this.label227.Location = new System.Drawing.Point(936, 47);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(7, 17);
            this.label227.TabIndex = 0;
            this.label227.Text = "\r\n";
            // 
            // txtDataType
            // 
            this.txtDataType.Location = new System.Drawing.Point(140, 100);
            this.txtDataType.Name = "txtDataType";
            this.txtDataType.Size = new System.Drawing.Size(108, 22);
            this.txtDataType.TabIndex = 1;
            this.txtDataType.Text = "0";
            this.txtDataType.Visible = false;
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 305);
            this.Controls.Add(this.groupBox19);
            this.Controls.Add(this.groupBox18);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DebugForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Debug";
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label233;
        private System.Windows.Forms.Label lblLastCommand1;
        private System.Windows.Forms.TextBox txtLastCommand1;
        private System.Windows.Forms.TextBox txtLastAnswer;
        private System.Windows.Forms.Label label232;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Button btnReadData;
        private System.Windows.Forms.TextBox txtRequesData;
        private System.Windows.Forms.Label label228;
        private System.Windows.Forms.TextBox txtBytes;
        private System.Windows.Forms.Label label231;
        private System.Windows.Forms.TextBox txtAnswerLength;
        private System.Windows.Forms.Label label229;
        private System.Windows.Forms.TextBox txtRequestLength;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.TextBox txtDataType;

    }
}
