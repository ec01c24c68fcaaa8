namespace ExpressionsParser
{
    partial class AboutBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_NameLabel = new System.Windows.Forms.Label();
            this.m_OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_NameLabel
            // 
            this.m_NameLabel.AutoSize = true;
            this.m_NameLabel.Location = new System.Drawing.Point(12, 15);
            this.m_NameLabel.Name = "m_NameLabel";
            this.m_NameLabel.Size = new System.Drawing.Size(93, 13);
            this.m_NameLabel.TabIndex = 0;
            this.m_NameLabel.Text = "Expression Parser";
            // 
            // m_OkButton
            // 
            this.m_OkButton.Location = new System.Drawing.Point(105, 45);
            this.m_OkButton.Name = "m_OkButton";
            this.m_OkButton.Size = new System.Drawing.Size(75, 23);
            this.m_OkButton.TabIndex = 1;
            this.m_OkButton.Text = "OK";
            this.m_OkButton.UseVisualStyleBackColor = true;
            this.m_OkButton.Click += new System.EventHandler(this.m_OkButton_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.m_OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(192, 80);
            this.Controls.Add(this.m_NameLabel);
            this.Controls.Add(this.m_OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_NameLabel;
        private System.Windows.Forms.Button m_OkButton;
    }
}
