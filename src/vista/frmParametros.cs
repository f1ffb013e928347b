/*
 * Lets the user view and override the output file path and the next daily sequence number before a
 * run. On load it shows the values the next run would use, computed from Parametro, and keeps
 * copies of them as a baseline. Aceptar writes back only the fields whose trimmed text differs
 * from that baseline. Two TextChanged handlers check the path's directory and the sequence's
 * number format through one ErrorProvider, and Aceptar is enabled only while neither field carries
 * an error mark. The folder button fills the path from a file dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Generador.Excepciones;

namespace Generador.vista
{
	/// <summary>
	/// Ventana de parametros para guardar las secuenciales, el archivo de salida, etc
	/// </summary>
	public class frmParametros : System.Windows.Forms.Form
    {
        private ErrorProvider errorProvider1;

        private Button btnAceptar;
        private Button btnCancelar;
        private TextBox txtSalida;
        private Label lblSalida;
        private Button btnSalida;
        private TextBox txtSecDiaria;
        private Label lblSecDiaria;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This is a baseline of the text shown at load, and Aceptar compares the fields against
        /// it.
        /// </summary>
        string salidaAnterior = "";
        string secAnterior = "";
        string fUltiCorri = "";
        string fActual = "";
		public frmParametros()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParametros));
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblSalida = new System.Windows.Forms.Label();
            this.txtSalida = new System.Windows.Forms.TextBox();
            this.btnSalida = new System.Windows.Forms.Button();
            this.txtSecDiaria = new System.Windows.Forms.TextBox();
            this.lblSecDiaria = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(252, 93);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(232, 24);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(12, 93);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(232, 23);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblSalida
            // 
            this.lblSalida.AutoSize = true;
            this.lblSalida.Location = new System.Drawing.Point(62, 19);
            this.lblSalida.Name = "lblSalida";
            this.lblSalida.Size = new System.Drawing.Size(75, 13);
            this.lblSalida.TabIndex = 12;
            this.lblSalida.Text = "Archivo Salida";
            // 
            // txtSalida
            // 
            this.txtSalida.Location = new System.Drawing.Point(146, 12);
            this.txtSalida.Name = "txtSalida";
            this.txtSalida.Size = new System.Drawing.Size(268, 20);
            this.txtSalida.TabIndex = 0;
            this.txtSalida.TextChanged += new System.EventHandler(this.txtSalida_TextChanged);
            // 
            // btnSalida
            // 
            this.btnSalida.Image = ((System.Drawing.Image)(resources.GetObject("btnSalida.Image")));
            this.btnSalida.Location = new System.Drawing.Point(436, 11);
            this.btnSalida.Name = "btnSalida";
            this.btnSalida.Size = new System.Drawing.Size(40, 20);
            this.btnSalida.TabIndex = 1;
            this.btnSalida.Click += new System.EventHandler(this.btnSalida_Click);
            // 
            // txtSecDiaria
            // 
            this.txtSecDiaria.Location = new System.Drawing.Point(146, 38);
            this.txtSecDiaria.Name = "txtSecDiaria";
            this.txtSecDiaria.Size = new System.Drawing.Size(330, 20);
            this.txtSecDiaria.TabIndex = 2;
            this.txtSecDiaria.TextChanged += new System.EventHandler(this.txtSecDiaria_TextChanged);
            // 
            // lblSecDiaria
            // 
            this.lblSecDiaria.AutoSize = true;
            this.lblSecDiaria.Location = new System.Drawing.Point(22, 45);
            this.lblSecDiaria.Name = "lblSecDiaria";
            this.lblSecDiaria.Size = new System.Drawing.Size(115, 13);
            this.lblSecDiaria.TabIndex = 11;
            this.lblSecDiaria.Text = "Prox. Secuencia Diaria";
            // 
            // frmParametros
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 124);
            this.Controls.Add(this.txtSecDiaria);
            this.Controls.Add(this.lblSecDiaria);
            this.Controls.Add(this.btnSalida);
            this.Controls.Add(this.txtSalida);
            this.Controls.Add(this.lblSalida);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmParametros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parámetros";
            this.Load += new System.EventHandler(this.frmParametrosEspecificos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Obtension de los valores desde el archivo de parametros
        /// </summary>
        private void frmParametrosEspecificos_Load(object sender, System.EventArgs e)
        {
            try
            {
                fUltiCorri = Parametro.getFechaUltCorri();
                fActual = Parametro.getFechaActual();
                // On the same day as the last run, the field shows the stored sequence plus one,
                // e.g. "004" shows "005"; a stored value that won't parse leaves the field empty.
                if (fUltiCorri.Equals(fActual))
                {
                    txtSalida.Text = Parametro.getArchivoDeSalida();
                    try
                    {
                        int secDiaria = Int32.Parse(Parametro.getSecuenciaDiaria()) + 1;
                        txtSecDiaria.Text = secDiaria.ToString().PadLeft(3, '0');
                    }
                    catch (Exception)
                    {
                        txtSecDiaria.Text = "";

                    }
                }
                else
                {
                    // On a new day the form shows the default path for today with sequence 001,
                    // which matches what frmLog builds on a new day.
                    txtSalida.Text = frmGenerador.getDirectorioInstalacion() + "\\Archivos Generados\\RF" + Parametro.getNroConvenio() + Parametro.getModeloFactura() + Parametro.getFechaActual() + "1".PadLeft(3, '0') + ".txt";
                    txtSecDiaria.Text = "001";
                }
                salidaAnterior = txtSalida.Text;
                secAnterior = txtSecDiaria.Text;

            }
            catch (Exception)
            {
                MessageBox.Show("Error al intentar leer archivo de parametros");
            }
        }

        /// <summary>
        /// Guardar la info cargada. En el caso de modificarse alguna, escribir la nueva en el archivo de parametors
        /// </summary>
        private void btnAceptar_Click(object sender, System.EventArgs e)
        {
            //En caso de modificar la salida, marca el cambio para que no lo cambie automaticamente en el log
            if (!salidaAnterior.Trim().Equals(txtSalida.Text.Trim()))
            {
                // Setting ReciboOficial makes frmLog's new-day branch keep this path instead of
                // replacing it with the default one.
                Parametro.setReciboOficial(true);
                Parametro.setArchivoDeSalida(txtSalida.Text);
            }
            if (!secAnterior.Trim().Equals(txtSecDiaria.Text.Trim()))
            {
                // The entered value is stored minus one because frmLog adds one on a same-day run,
                // and setting the date to today arranges that. For example, entering "005" stores
                // "004", and the run then uses "005".
                Parametro.setFechaUltCorri(Parametro.getFechaActual());
                Parametro.setSecuenciaDiaria((Int32.Parse(txtSecDiaria.Text) - 1).ToString().PadLeft(3, '0'));
            }
            this.Close();
        }

        private void txtSalida_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // An empty or malformed path either throws in GetDirectoryName or names no
                // existing directory; both cases end with the error mark set and Aceptar disabled.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(txtSalida.Text)))
                {
                    this.errorProvider1.SetError(this.txtSalida, "No existe el directorio de salida indicado");
                    btnAceptar.Enabled = false;
                }
                else
                {
                    // Aceptar stays disabled while the sequence is marked as non-numeric.
                    this.errorProvider1.SetError(this.txtSalida, "");
                    btnAceptar.Enabled = this.errorProvider1.GetError(this.txtSecDiaria).Equals("");

                }
            }
            catch (Exception)
            {
                this.errorProvider1.SetError(this.txtSalida, "No existe el directorio de salida indicado");
                btnAceptar.Enabled = false;
            }
        }

        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// A non-numeric sequence disables Aceptar, since saving would parse it as a number. A
        /// numeric one enables it only while the output path has no error mark.
        /// </summary>
        private void txtSecDiaria_TextChanged(object sender, System.EventArgs e)
        {
            int x;
            // TryParse here and Int32.Parse on Aceptar follow the same default integer rules, so
            // text accepted here also parses there.
            if (!int.TryParse(txtSecDiaria.Text, out x))
            {
                this.errorProvider1.SetError(this.txtSecDiaria, "El valor ingresado debe ser numérico");
                btnAceptar.Enabled = false;
            }
            else
            {
                this.errorProvider1.SetError(this.txtSecDiaria, "");
                btnAceptar.Enabled = this.errorProvider1.GetError(this.txtSalida).Equals("");

            }
        }

        private void btnSalida_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new
            System.Windows.Forms.OpenFileDialog();
            // Path methods can throw on malformed text; the dialog then just opens without a
            // preset name or folder.
            try
            {
                openFileDialog.FileName = System.IO.Path.GetFileName(txtSalida.Text);
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(txtSalida.Text);
            }
            catch (Exception)
            { }
            openFileDialog.Filter = "Archivos de Texto (*.txt)|*.txt";
            openFileDialog.RestoreDirectory = true;
            // A file that doesn't exist yet may be picked, because the path names the output to be
            // written. RestoreDirectory sets the process's current directory back after the dialog
            // closes.
            openFileDialog.CheckFileExists = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtSalida.Text = openFileDialog.FileName;
            }
            openFileDialog.Dispose();
        }
	}
}
