/*
 * Builds one fixed-width totals record from an amount string and a record count, stored as a
 * single row in a DataTable. ToString then joins every field of that row, in column order, into
 * one string.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Generador
{
    public class TotalesRF
    {
        #region Atributos

        private DataTable dataTableTotalesRF;

        #endregion

        #region Constructor
        public TotalesRF(string sumaImportes, string cantRegistros)
        {

            // Creating a new table for total values
            dataTableTotalesRF = new DataTable("dataTableTotalesPO");
            dataTableTotalesRF.Columns.Add("Registro ID");
            dataTableTotalesRF.Columns.Add("Total de importes a pagar");
            dataTableTotalesRF.Columns.Add("Total de registros del archivo");
            dataTableTotalesRF.Columns.Add("Espacio en blanco");

            String[] arreglo = new string[4];

            arreglo[0] = "FT";

            // The amount is split on a comma. The integer part is cut to 13 digits and zero-padded
            // on the left, and the decimals are cut or padded on the right to 2. For "1234,5" this
            // gives "000000000123450", which is then padded to 25 characters.
            String entera = sumaImportes.Trim().Split(',')[0];
            String decimales = "00";
            if (sumaImportes.Trim().Split(',').Length > 1)
            {
                decimales = (sumaImportes.Trim().Split(',')[1]);
            }
            if (decimales.Length > 2) decimales = decimales.Substring(0, 2);

            if (entera.Length > 13) entera = entera.Remove(13);

            sumaImportes = (entera.PadLeft(13, '0') + decimales.PadRight(2, '0'));

            arreglo[1] = sumaImportes.PadLeft(25, '0');
            // The count is parsed as unsigned and increased by 2, so "8" becomes "0000000010". A
            // non-numeric or negative count throws here.
            arreglo[2] = (ulong.Parse(cantRegistros) + 2).ToString().PadLeft(10, '0');
            arreglo[3] = "".PadRight(41, ' ');

            
            dataTableTotalesRF.Rows.Add(arreglo);

        }
        #endregion

        #region Métodos
        public override string ToString()
        {
            String aux = "";
            for (int i = 0; i < dataTableTotalesRF.Rows.Count; i++)
            {
                for (int j = 0; j < dataTableTotalesRF.Rows[i].ItemArray.Length; j++)
                {
                    aux += dataTableTotalesRF.Rows[i][j].ToString();
                }
            }
            return aux;
        }


        #endregion
    }
}
