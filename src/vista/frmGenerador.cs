using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Generador.vista
{
	/// <summary>
	/// Ventana principal: muestra el convenio actual y el archivo de entrada, abre las ventanas de
	/// convenios, parámetros y opciones, y genera el archivo RF.
	/// </summary>
	public class frmGenerador : System.Windows.Forms.Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuConvenio;
        private ToolStripMenuItem mnuSeleccionarConvenio;
        private ToolStripMenuItem mnuAgregarConvenio;
        private ToolStripMenuItem mnuConfiguracion;
        private ToolStripMenuItem mnuParametros;
        private ToolStripMenuItem mnuOpciones;
        private Label lblConvenio;
        private Label lblConvenioActual;
        private Label lblEntrada;
        private TextBox txtEntrada;
        private Button btnEntrada;
        private Button btnGenerar;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Columnas de fecha del detalle (ver DetalleRF). En el archivo de entrada se escriben
        /// dd/MM/yyyy; vacías quedan DBNull.
        /// </summary>
        private static readonly int[] columnasFecha = { 11, 12, 13, 17, 19, 21, 24 };

		public frmGenerador()
		{
			InitializeComponent();
		}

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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuConvenio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeleccionarConvenio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAgregarConvenio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfiguracion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParametros = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpciones = new System.Windows.Forms.ToolStripMenuItem();
            this.lblConvenio = new System.Windows.Forms.Label();
            this.lblConvenioActual = new System.Windows.Forms.Label();
            this.lblEntrada = new System.Windows.Forms.Label();
            this.txtEntrada = new System.Windows.Forms.TextBox();
            this.btnEntrada = new System.Windows.Forms.Button();
            this.btnGenerar = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuConvenio,
            this.mnuConfiguracion});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(496, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuConvenio
            // 
            this.mnuConvenio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSeleccionarConvenio,
            this.mnuAgregarConvenio});
            this.mnuConvenio.Name = "mnuConvenio";
            this.mnuConvenio.Text = "Convenio";
            // 
            // mnuSeleccionarConvenio
            // 
            this.mnuSeleccionarConvenio.Name = "mnuSeleccionarConvenio";
            this.mnuSeleccionarConvenio.Text = "Seleccionar Convenio";
            this.mnuSeleccionarConvenio.Click += new System.EventHandler(this.mnuSeleccionarConvenio_Click);
            // 
            // mnuAgregarConvenio
            // 
            this.mnuAgregarConvenio.Name = "mnuAgregarConvenio";
            this.mnuAgregarConvenio.Text = "Agregar Convenio";
            this.mnuAgregarConvenio.Click += new System.EventHandler(this.mnuAgregarConvenio_Click);
            // 
            // mnuConfiguracion
            // 
            this.mnuConfiguracion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuParametros,
            this.mnuOpciones});
            this.mnuConfiguracion.Name = "mnuConfiguracion";
            this.mnuConfiguracion.Text = "Configuración";
            // 
            // mnuParametros
            // 
            this.mnuParametros.Name = "mnuParametros";
            this.mnuParametros.Text = "Parámetros";
            this.mnuParametros.Click += new System.EventHandler(this.mnuParametros_Click);
            // 
            // mnuOpciones
            // 
            this.mnuOpciones.Name = "mnuOpciones";
            this.mnuOpciones.Text = "Opciones";
            this.mnuOpciones.Click += new System.EventHandler(this.mnuOpciones_Click);
            // 
            // lblConvenio
            // 
            this.lblConvenio.AutoSize = true;
            this.lblConvenio.Location = new System.Drawing.Point(12, 40);
            this.lblConvenio.Name = "lblConvenio";
            this.lblConvenio.Size = new System.Drawing.Size(52, 13);
            this.lblConvenio.TabIndex = 1;
            this.lblConvenio.Text = "Convenio";
            // 
            // lblConvenioActual
            // 
            this.lblConvenioActual.AutoSize = true;
            this.lblConvenioActual.Location = new System.Drawing.Point(104, 40);
            this.lblConvenioActual.Name = "lblConvenioActual";
            this.lblConvenioActual.Size = new System.Drawing.Size(0, 13);
            this.lblConvenioActual.TabIndex = 2;
            // 
            // lblEntrada
            // 
            this.lblEntrada.AutoSize = true;
            this.lblEntrada.Location = new System.Drawing.Point(12, 69);
            this.lblEntrada.Name = "lblEntrada";
            this.lblEntrada.Size = new System.Drawing.Size(83, 13);
            this.lblEntrada.TabIndex = 3;
            this.lblEntrada.Text = "Archivo Entrada";
            // 
            // txtEntrada
            // 
            this.txtEntrada.Location = new System.Drawing.Point(104, 66);
            this.txtEntrada.Name = "txtEntrada";
            this.txtEntrada.ReadOnly = true;
            this.txtEntrada.Size = new System.Drawing.Size(326, 20);
            this.txtEntrada.TabIndex = 4;
            // 
            // btnEntrada
            // 
            this.btnEntrada.Location = new System.Drawing.Point(436, 65);
            this.btnEntrada.Name = "btnEntrada";
            this.btnEntrada.Size = new System.Drawing.Size(48, 22);
            this.btnEntrada.TabIndex = 5;
            this.btnEntrada.Text = "...";
            this.btnEntrada.Click += new System.EventHandler(this.btnEntrada_Click);
            // 
            // btnGenerar
            // 
            this.btnGenerar.Location = new System.Drawing.Point(12, 100);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new System.Drawing.Size(472, 24);
            this.btnGenerar.TabIndex = 6;
            this.btnGenerar.Text = "Generar";
            this.btnGenerar.Click += new System.EventHandler(this.btnGenerar_Click);
            // 
            // frmGenerador
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 136);
            this.Controls.Add(this.btnGenerar);
            this.Controls.Add(this.btnEntrada);
            this.Controls.Add(this.txtEntrada);
            this.Controls.Add(this.lblEntrada);
            this.Controls.Add(this.lblConvenioActual);
            this.Controls.Add(this.lblConvenio);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmGenerador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generador de archivos RF";
            this.Load += new System.EventHandler(this.frmGenerador_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Directorio de instalación del programa, el que contiene cfg\ y "Archivos Generados\".
        /// </summary>
        public static string getDirectorioInstalacion()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Sin convenio actual (se eliminó el último) pide dar de alta uno; si no, abre primero la
        /// selección de convenio cuando así está configurado.
        /// </summary>
        private void frmGenerador_Load(object sender, EventArgs e)
        {
            if (Parametro.getConvenioActual().Trim().Equals(""))
                new frmAltaConvenio().ShowDialog(this);
            else if (Parametro.getMostrarConveniosInicio())
                new frmSeleccionarConvenio().ShowDialog(this);
            actualizarDatos();
        }

        /// <summary>
        /// Vuelve a leer el convenio actual y el archivo de entrada. Sin convenio actual no lee
        /// ningún parámetro del convenio y solo deja dar de alta uno.
        /// </summary>
        private void actualizarDatos()
        {
            bool hayConvenio = !Parametro.getConvenioActual().Trim().Equals("");
            mnuSeleccionarConvenio.Enabled = hayConvenio;
            mnuConfiguracion.Enabled = hayConvenio;
            btnEntrada.Enabled = hayConvenio;
            btnGenerar.Enabled = hayConvenio;
            lblConvenioActual.Text = "";
            txtEntrada.Text = "";
            if (hayConvenio)
            {
                lblConvenioActual.Text = Parametro.getConvenioActual() + "   -   " + Parametro.getAdherente() +
                    "   -   " + Parametro.getNroConvenio() + "   -   " + Parametro.getModeloFactura();
                txtEntrada.Text = Parametro.getArchivoDeEntrada();
            }
        }

        private void mnuSeleccionarConvenio_Click(object sender, EventArgs e)
        {
            new frmSeleccionarConvenio().ShowDialog(this);
            actualizarDatos();
        }

        private void mnuAgregarConvenio_Click(object sender, EventArgs e)
        {
            new frmAltaConvenio().ShowDialog(this);
            actualizarDatos();
        }

        private void mnuParametros_Click(object sender, EventArgs e)
        {
            new frmParametros().ShowDialog(this);
            actualizarDatos();
        }

        private void mnuOpciones_Click(object sender, EventArgs e)
        {
            new Vista.frmOpciones().ShowDialog(this);
            actualizarDatos();
        }

        private void btnEntrada_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Archivos de Texto (*.txt)|*.txt|Todos los archivos (*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Parametro.setArchivoDeEntrada(openFileDialog.FileName);
                actualizarDatos();
            }
            openFileDialog.Dispose();
        }

        /// <summary>
        /// Lee el archivo de entrada, un registro por línea con los 35 campos del detalle separados
        /// por ';', y abre el log que genera el archivo RF con el detalle y la suma de los importes
        /// del primer vencimiento.
        /// </summary>
        private void btnGenerar_Click(object sender, EventArgs e)
        {
            string entrada = Parametro.getArchivoDeEntrada();
            if (entrada.Trim().Equals(""))
            {
                MessageBox.Show("Debe seleccionar el archivo de entrada", "Advertencia");
                return;
            }

            DataTable detalle = new DataTable("detalle");
            double suma = 0;
            for (int columna = 0; columna < 35; columna++)
                detalle.Columns.Add("", Array.IndexOf(columnasFecha, columna) >= 0 ? typeof(DateTime) : typeof(string));
            try
            {
                foreach (string linea in File.ReadAllLines(entrada, System.Text.Encoding.Default))
                {
                    if (linea.Trim().Equals(""))
                        continue;
                    string[] campos = linea.Split(';');
                    DataRow fila = detalle.NewRow();
                    for (int columna = 0; columna < campos.Length; columna++)
                    {
                        if (Array.IndexOf(columnasFecha, columna) < 0)
                            fila[columna] = campos[columna];
                        else if (!campos[columna].Trim().Equals(""))
                            fila[columna] = DateTime.ParseExact(campos[columna].Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }
                    detalle.Rows.Add(fila);
                    suma += double.Parse(campos[18]);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("No se pudo leer el archivo de entrada " + entrada, "Error");
                return;
            }
            new frmLog(detalle, suma).Show();
        }
	}
}
