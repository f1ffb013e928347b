/*
 * Writes the RF output file as a header line, the detail records and a totals line, to the path
 * returned by Parametro.getArchivoDeSalida. The constructor builds all three parts up front from
 * the detail table and the amount sum, so escribirRF only serializes and writes them. The sum and
 * the record count are stored as strings, passed to TotalesRF and also returned by the two
 * getters. After writing, the file is marked read-only unless the checksum option is on and its
 * key parses as an unsigned integer.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Generador.Excepciones;


namespace Generador.Modelo.RF
{
    public class ArchivoRF
    {
        DataSet unDataset;
        private CabeceraRF cabecera;
        private DetalleRF detalle;
        private TotalesRF totales;
        private string suma;
        private string cantidad;

        public ArchivoRF(DataTable detalle, double suma)
        {
            cabecera = new CabeceraRF();
            this.detalle = new DetalleRF(detalle);
            // double.ToString follows the current culture, so the decimal separator in the totals
            // depends on the machine's settings.
            this.suma = suma.ToString();
            // Every row of the table counts, including rows whose cells are empty.
            cantidad = detalle.Rows.Count.ToString();
            totales = new TotalesRF(this.suma, cantidad);
        }


        public void escribirRF()
        {
            // A path with no directory part, such as a bare file name, gives an empty directory
            // name; Directory.Exists reports that as missing, so such a path is rejected here as
            // well.
            if (!Parametro.getArchivoDeSalida().Trim().Equals("") && !Directory.Exists(Path.GetDirectoryName(Parametro.getArchivoDeSalida())))
            {
                throw new ExcepcionDeEscritura("EL directorio indicado en los parámetros no existe");
            }
            else
            {
                try //Intenta escribir el archivo
                {
                    // A file left read-only by an earlier run to the same path is overwritten.
                    if (File.Exists(Parametro.getArchivoDeSalida()))
                        new FileInfo(Parametro.getArchivoDeSalida()).IsReadOnly = false;
                    StreamWriter archivo = new StreamWriter(Parametro.getArchivoDeSalida(), false, System.Text.Encoding.Default);
                    // The header text ends in "\n", which is cut off so that WriteLine ends the
                    // line with the system newline instead.
                    archivo.WriteLine((cabecera.ToString()).Substring(0, cabecera.ToString().Length - 1));
                    // Detail rows already end in "\r\n", so Write is used; an empty table writes
                    // nothing and the totals follow the header directly.
                    archivo.Write(detalle.ToString());
                    archivo.Write((totales.ToString()).Substring(0, totales.ToString().Length - 1));
                    archivo.Close();

                    ulong verificadorSeguridad;   // CHECKSUM
                    // The file stays writable only when the checksum option is on and its key
                    // parses as a ulong.
                    if (!Parametro.getchkCheckSum() || !ulong.TryParse(Parametro.getClaveCheckSum(), out verificadorSeguridad))
                    {
                        System.IO.FileInfo infoArchivo = new System.IO.FileInfo(Parametro.getArchivoDeSalida());
                        infoArchivo.IsReadOnly = true;
                    }
                }
                catch (Exception e)
                {
                    // Only the message of the inner exception is passed on.
                    throw new ExcepcionDeEscritura(e.Message);
                }
            }
        }

        public string getSumaImportes()
        {
            return suma;
        }

        public string getCantidadRegistros()
        {
            return cantidad;
        }
    }
}
