/*
 * Runs one generation of the output file and shows a timestamped log of it in a list box. On load
 * it advances the daily and general sequence numbers held by Parametro. It then writes the file
 * through ArchivoRF from the detail table and total given to the constructor, and applies a
 * checksum if that option is on. If writing throws one of three handled exceptions, the sequences
 * and last-run date go back to the values read at the start. It ends by setting the output path
 * for the next run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Generador.Excepciones;
using System.Data;
using Generador.Modelo.RF;

namespace Generador.vista
{
	/// <summary>
	/// Descripción breve de frmLog.
	/// </summary>
	public class frmLog : System.Windows.Forms.Form
    {
        private ListBox listBox1;

        private System.ComponentModel.Container components = null;

        //Datatable que contiene la info a imprimir en el archivo
        private DataTable detalle;
        //Suma total del valor de los detalles
        private double suma;

        public frmLog(DataTable detalle, double suma)
		{
			InitializeComponent();
			this.detalle= detalle;
            this.suma = suma;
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

        //Log de la generacion del archivo
        public void log(string data)
        {
            // Each entry is prefixed with the current time, then cut into pieces of at most 62
            // characters, one list item each; e.g. a 130-character entry becomes items of 62, 62
            // and 6 characters.
            data = DateTime.Now.ToString() + " - " + data;
            while (data.Length > 62){
                listBox1.Items.Add(data.Substring(0, 62));
                data = data.Substring(62);

            }
            listBox1.Items.Add(data);

        }

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLog));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(512, 244);
            this.listBox1.TabIndex = 0;
            // 
            // frmLog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 15);
            this.ClientSize = new System.Drawing.Size(514, 242);
            this.Controls.Add(this.listBox1);
            this.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log de generación del archivo";
            this.Load += new System.EventHandler(this.frmLog_Load);
            this.ResumeLayout(false);

        }
		#endregion

        //Respaldo de los parametros, generacion del archivo, y log de la generacion
        private void frmLog_Load(object sender, System.EventArgs e)
        {

            // These original values are kept so the catch blocks below can restore them.
            string fechaUltCorri = Parametro.getFechaUltCorri();
            string secDiaria = Parametro.getSecuenciaDiaria();
            string secGeneral = Parametro.getSecuenciaGeneral();
            string fechaActual = Parametro.getFechaActual();

            // On the same day as the last run, the daily sequence goes up by one and is
            // zero-padded to three digits, e.g. "009" becomes "010"; Int32.Parse throws if the
            // stored value isn't numeric.
            if (fechaUltCorri.Equals(fechaActual))
            {
                int secDiariaInt = Int32.Parse(secDiaria);
                secDiariaInt = secDiariaInt + 1;
                Parametro.setSecuenciaDiaria(secDiariaInt.ToString().PadLeft(3, '0'));
                Parametro.setReciboOficial(false);
            }
            else
            {
                // On a new day the daily sequence restarts at "001". The output path is rebuilt
                // for today with sequence 001 unless ReciboOficial is set; in that case the path
                // chosen earlier is kept and the flag cleared.
                Parametro.setFechaUltCorri(fechaActual);
                Parametro.setSecuenciaDiaria("1".PadLeft(3, '0'));
                if (!Parametro.getReciboOficial())
                    Parametro.setArchivoDeSalida(frmGenerador.getDirectorioInstalacion() + "\\Archivos Generados\\RF" + Parametro.getNroConvenio() + Parametro.getModeloFactura() + Parametro.getFechaActual() + "1".PadLeft(3, '0') + ".txt");
                else
                    Parametro.setReciboOficial(false);
            }


            // The general sequence rises on every run and is padded to seven digits, e.g.
            // "0000041" becomes "0000042".
            int secGeneralInt = Int32.Parse(secGeneral);
            secGeneralInt = secGeneralInt + 1;
            Parametro.setSecuenciaGeneral(secGeneralInt.ToString().PadLeft(7, '0'));
            log("------ Iniciando el proceso ------");

            ArchivoRF archivorf = new ArchivoRF(this.detalle, suma);
            this.Show();
            //Escribe el archivo. En caso de error, resguarda los valores anteriores.
            try
            {
                archivorf.escribirRF();
                ulong checksum;
                // The checksum is applied only when its option is on and its key parses as an
                // unsigned 64-bit number.
                if (Parametro.getchkCheckSum() && UInt64.TryParse(Parametro.getClaveCheckSum(), out checksum))
                    Parametro.aplicarCheckSum(Parametro.getArchivoDeSalida());
                log("Cantidad de registros: " + detalle.Rows.Count.ToString());
                log("Importe Total: " + suma.ToString());
            }
            catch (ExcepcionDeEscritura excepcionescritura)
            {
                // Each handled failure restores the daily sequence, last-run date and general
                // sequence read at the start, so a failed run doesn't use up a number.
                Parametro.setSecuenciaDiaria(secDiaria);
                Parametro.setFechaUltCorri(fechaUltCorri);
                Parametro.setSecuenciaGeneral(secGeneral);
                log("Error de escritura del archivo PO - " + excepcionescritura.Message);
            }
            catch (ExcepcionClienteIncorrecto)
            {
                Parametro.setSecuenciaDiaria(secDiaria);
                Parametro.setFechaUltCorri(fechaUltCorri);
                Parametro.setSecuenciaGeneral(secGeneral);
                log("El cliente especificado en los parametros (" + Parametro.getConvenioActual() + ".xml) es incorrecto");
            }
            catch (ExcepcionErrorDeRegistro excepcionregistro)
            {
                Parametro.setSecuenciaDiaria(secDiaria);
                Parametro.setFechaUltCorri(fechaUltCorri);
                Parametro.setSecuenciaGeneral(secGeneral);
                log("Error: " + excepcionregistro.Message);
            }
            log("Ruta del archivo generado: ");
            log(Parametro.getArchivoDeSalida());
            log("------- Proceso finalizado -------");
            
            //Escribir el archivo como secuencial siguiente del actual
            int siguienteSecDiaria = Int32.Parse(Parametro.getSecuenciaDiaria()) + 1;
            // The next file name uses the stored daily sequence plus one, e.g. after run "004" it
            // ends in "005"; after a handled failure the restored value is used instead.
            Parametro.setArchivoDeSalida(frmGenerador.getDirectorioInstalacion() + "\\Archivos Generados\\RF" + Parametro.getNroConvenio() + Parametro.getModeloFactura() + Parametro.getFechaActual() + siguienteSecDiaria.ToString().PadLeft(3, '0') + ".txt");
        }
	}
}
