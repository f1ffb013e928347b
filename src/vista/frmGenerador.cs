using System;
using System.Windows.Forms;

namespace Generador.vista
{
	/// <summary>
	/// Ventana principal del generador.
	/// </summary>
	public class frmGenerador : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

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
            this.SuspendLayout();
            // 
            // frmGenerador
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 124);
            this.Name = "frmGenerador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generador";
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Directorio de instalación del programa, el que contiene cfg\ y "Archivos Generados\".
        /// </summary>
        public static string getDirectorioInstalacion()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }
	}
}
