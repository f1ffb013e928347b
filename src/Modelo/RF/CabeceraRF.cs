/*
 * Builds the single header record of the RF file from values read through Parametro, and renders
 * it as one fixed-width line whose fields are joined with no separators.
 */
using System.Data;

namespace Generador.Modelo.RF
{
    public class CabeceraRF
    {
        /// <summary>
        /// Used only as an ordered list of twelve fields holding one row.
        /// </summary>
        DataTable dataTableCabeceraRF;

        public CabeceraRF()
        {
            dataTableCabeceraRF = new DataTable("dataTableCabeceraRF");

            dataTableCabeceraRF.Columns.Add("Registro ID");
            dataTableCabeceraRF.Columns.Add("Id de Archivo");
            dataTableCabeceraRF.Columns.Add("Hora de creación del archivo");
            dataTableCabeceraRF.Columns.Add("Nro. secuencial del archivo p/adherente");
            dataTableCabeceraRF.Columns.Add("Identificación de archivo");
            dataTableCabeceraRF.Columns.Add("Nro de Convenio");
            dataTableCabeceraRF.Columns.Add("Fecha del lote");
            dataTableCabeceraRF.Columns.Add("Modelo de factura a recaudar");
            dataTableCabeceraRF.Columns.Add("Espacio en blanco 1");
            dataTableCabeceraRF.Columns.Add("Informante");
            dataTableCabeceraRF.Columns.Add("Nro de Informante");
            dataTableCabeceraRF.Columns.Add("Espacio en blanco 2");

            // Numeric values are zero-padded on the left; for example, an adherent "123" becomes
            // "0000123", so the file id reads "RF", then "0000123", then the current date and a
            // three-digit daily sequence. PadLeft never truncates, so a longer value keeps its
            // full length and shifts every later field. The two blank fields are 14 and 80 spaces
            // wide.
            dataTableCabeceraRF.Rows.Add("FH",
                                           "RF" + Parametro.getAdherente().PadLeft(7, '0') + Parametro.getFechaActual() + Parametro.getSecuenciaDiaria().PadLeft(3, '0'),
                                           Parametro.getHoraActual(),
                                           Parametro.getSecuenciaGeneral().PadLeft(7, '0'),
                                           "COBROPOSITI",
                                           Parametro.getNroConvenio().PadLeft(7, '0'),
                                           Parametro.getFechaActual(),
                                           Parametro.getModeloFactura().PadLeft(7, '0'),
                                           "".PadRight(14, ' '),
                                           "ADH",
                                           Parametro.getAdherente().PadLeft(7, '0'),
                                           "".PadRight(80, ' '));
        }

        public override string ToString() 
        {
            string cabecera = "";
            // Every column is appended in order; "\n" follows each row, and ArchivoRF removes that
            // last character before writing.
            for (int fila = 0; fila < dataTableCabeceraRF.Rows.Count; fila++) 
            {
                for (int columna = 0; columna < dataTableCabeceraRF.Rows[fila].ItemArray.Length; columna++) 
                {
                    cabecera += dataTableCabeceraRF.Rows[fila][columna].ToString();
                }
                cabecera += "\n";
            }
            return cabecera;
        }
    }
}
