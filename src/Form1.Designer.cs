namespace WELRIFEN
{
    partial class Form1
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.lblXML = new System.Windows.Forms.Label();
            this.txtXML = new System.Windows.Forms.TextBox();
            this.btnXML = new System.Windows.Forms.Button();
            this.lblLogo = new System.Windows.Forms.Label();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.btnLogo = new System.Windows.Forms.Button();
            this.btnGenerar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblXML
            // 
            this.lblXML.AutoSize = true;
            this.lblXML.Location = new System.Drawing.Point(12, 15);
            this.lblXML.Name = "lblXML";
            this.lblXML.Size = new System.Drawing.Size(70, 13);
            this.lblXML.Text = "Archivo XML:";
            // 
            // txtXML
            // 
            this.txtXML.Location = new System.Drawing.Point(90, 12);
            this.txtXML.Name = "txtXML";
            this.txtXML.Size = new System.Drawing.Size(300, 20);
            // 
            // btnXML
            // 
            this.btnXML.Location = new System.Drawing.Point(396, 10);
            this.btnXML.Name = "btnXML";
            this.btnXML.Size = new System.Drawing.Size(30, 23);
            this.btnXML.Text = "...";
            this.btnXML.Click += new System.EventHandler(this.btnXML_Click);
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new System.Drawing.Point(12, 44);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(34, 13);
            this.lblLogo.Text = "Logo:";
            // 
            // txtLogo
            // 
            this.txtLogo.Location = new System.Drawing.Point(90, 41);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.Size = new System.Drawing.Size(300, 20);
            // 
            // btnLogo
            // 
            this.btnLogo.Location = new System.Drawing.Point(396, 39);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(30, 23);
            this.btnLogo.Text = "...";
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // btnGenerar
            // 
            this.btnGenerar.Location = new System.Drawing.Point(326, 72);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new System.Drawing.Size(100, 23);
            this.btnGenerar.Text = "Generar PDF";
            this.btnGenerar.Click += new System.EventHandler(this.btnGenerar_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(438, 107);
            this.Controls.Add(this.lblXML);
            this.Controls.Add(this.txtXML);
            this.Controls.Add(this.btnXML);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.txtLogo);
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.btnGenerar);
            this.Name = "Form1";
            this.Text = "XAP - CFDI de nómina a PDF";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblXML;
        private System.Windows.Forms.TextBox txtXML;
        private System.Windows.Forms.Button btnXML;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.Button btnGenerar;
    }
}
