namespace Settings
{
    partial class Form1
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
            this.labelBlocked = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelProtection = new System.Windows.Forms.Label();
            this.labelUpdate = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonUninstall = new System.Windows.Forms.Button();
            this.labelPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelBlocked
            // 
            this.labelBlocked.AutoSize = true;
            this.labelBlocked.Location = new System.Drawing.Point(12, 12);
            this.labelBlocked.Name = "labelBlocked";
            this.labelBlocked.Text = "";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 40);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Text = "Version:";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(12, 62);
            this.labelType.Name = "labelType";
            this.labelType.Text = "Product type:";
            // 
            // labelProtection
            // 
            this.labelProtection.AutoSize = true;
            this.labelProtection.Location = new System.Drawing.Point(12, 90);
            this.labelProtection.Name = "labelProtection";
            this.labelProtection.Text = "Protection status: unknown";
            // 
            // labelUpdate
            // 
            this.labelUpdate.AutoSize = true;
            this.labelUpdate.Location = new System.Drawing.Point(12, 112);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Text = "Updates: unknown";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(12, 146);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            // 
            // buttonUninstall
            // 
            this.buttonUninstall.Location = new System.Drawing.Point(224, 144);
            this.buttonUninstall.Name = "buttonUninstall";
            this.buttonUninstall.Size = new System.Drawing.Size(90, 24);
            this.buttonUninstall.Text = "Uninstall";
            this.buttonUninstall.Click += new System.EventHandler(this.buttonUninstall_Click);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 176);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Enter the password to uninstall.";
            // 
            // Form1
            // 
            this.AcceptButton = this.buttonUninstall;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 210);
            this.Controls.Add(this.labelBlocked);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelProtection);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.buttonUninstall);
            this.Controls.Add(this.labelPassword);
            this.Name = "Form1";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelBlocked;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelProtection;
        private System.Windows.Forms.Label labelUpdate;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonUninstall;
        private System.Windows.Forms.Label labelPassword;
    }
}
