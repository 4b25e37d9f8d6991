using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRIFEN
{
    /// <summary>
    /// The window that Program.Main opens without arguments. "Generar PDF" does what the one- and
    /// two-argument command lines do: the PDF goes beside the XML and is opened.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btnXML_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Archivos XML (*.xml)|*.xml";
            if (dialogo.ShowDialog() == DialogResult.OK) txtXML.Text = dialogo.FileName;
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Imágenes (*.png;*.jpg;*.jpeg)|*.png;*.jpg;*.jpeg";
            if (dialogo.ShowDialog() == DialogResult.OK) txtLogo.Text = dialogo.FileName;
        }

        private void btnGenerar_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtXML.Text))
            {
                MessageBox.Show("Ruta del archivo XML no se encuentra");
                return;
            }
            Image logo = null;
            if (txtLogo.Text != "") logo = Image.FromFile(txtLogo.Text);
            CreaPDF xpdf = new CreaPDF(txtXML.Text, Path.ChangeExtension(txtXML.Text, ".pdf"), logo, true);
        }
    }
}
