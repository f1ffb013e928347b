/*
 * Renders the detail DataTable it is given as fixed-width text records, one per row, each ending
 * in "\r\n". Each cell is formatted by its column position, not its name, so the table's columns
 * must come in the expected order. Text fields are trimmed and padded with spaces to a set width,
 * dates become eight digits as year, month and day, and amounts become fifteen digits whose last
 * two are the decimals. Columns 0, 4, 14, 16, 33 and 34, and any beyond 34, are written as their
 * plain string value.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Generador.Modelo.RF
{
    public class DetalleRF
    {
        DataTable dataTableDetalleRF;

        public DetalleRF(DataTable detalle)
        {
            // Holds a reference to the caller's table, not a copy, so changes made to it before
            // ToString is called appear in the output.
            dataTableDetalleRF = detalle;
        }

        public override string ToString()
        {
            string detalle = "";

            for (int fila = 0; fila < dataTableDetalleRF.Rows.Count; fila++) 
            {
                for (int columna = 0; columna < dataTableDetalleRF.Rows[fila].ItemArray.Length; columna++) 
                {

                    // A DBNull cell gives an empty string, which the padding cases then fill to
                    // full width.
                    string aux = dataTableDetalleRF.Rows[fila][columna].ToString();

                    DateTime fechaAux;
                    string importeA;
                    string decimalA;

                    switch (columna) 
                    {
                        //"ID REGISTRO
                        case 0:
                            // Passed through as is, with no trimming or padding, so its width is
                            // whatever the source value has.
                            break;
                        //ID RECEPCIONISTA
                        case 1:
                            // Trimmed and left-aligned to 25 characters. PadRight never shortens,
                            // so a longer value keeps its length and pushes every later field out
                            // of position; the same holds for every padded field below.
                            aux = aux.Trim();
                            aux = aux.PadRight(25, ' ');
                            break;
                        //CUENTA RECEPCIONISTA
                        case 2:
                            aux = aux.Trim();
                            aux = aux.PadRight(25, ' ');
                            break;
                        //CLIENTE RECEPCIONISTA
                        case 3:
                            aux = aux.Trim();
                            aux = aux.PadRight(60, ' ');
                            break;
                        //CATEGORIA
                        case 4:
                            break;
                        //TELEFONO
                        case 5:
                            aux = aux.Trim();
                            // Right-aligned and zero-filled to 11 digits; for example, "4551234"
                            // becomes "00004551234".
                            aux = aux.PadLeft(11, '0');
                            break;

                        //OTROS DATOS
                        //CPA
                        case 6:
                            // Columns 6 to 10 are all left-aligned text fields of 25 characters.
                            aux = aux.Trim();
                            aux = aux.PadRight(25, ' ');
                            break;
                        //CAMPO 1
                        case 7:
                            aux = aux.Trim();
                            aux = aux.PadRight(25, ' ');
                            break;
                        //CAMPO 2
                        case 8:
                            aux = aux.Trim();
                            aux = aux.PadRight(25, ' ');
                            break;
                        //CAMPO 3
                        case 9:
                            aux = aux.Trim();
                            aux = aux.PadRight(25, ' ');
                            break;
                        //CAMPO 4
                        case 10:
                            aux = aux.Trim();
                            aux = aux.PadRight(25, ' ');
                            break;
                        //FECHA EMISION
                        case 11:
                            try
                            {
                                // The cell is cast, not parsed, so a DBNull or a string value
                                // throws here and ends up in the catch. Otherwise the year is
                                // padded to four digits and the month and day to two each, giving
                                // eight digits with no separators.
                                fechaAux = (DateTime)dataTableDetalleRF.Rows[fila][columna];
                                aux = fechaAux.Year.ToString().PadLeft(4, '0') + fechaAux.Month.ToString().PadLeft(2, '0') + fechaAux.Day.ToString().PadLeft(2, '0');
                            }
                            catch (Exception)
                            {
                                // Eight spaces keep the width of the missing date, so the fields
                                // after it stay in place. Every date column below uses the same
                                // rule.
                                aux = "        ";
                            }
                            break;
                        //FECHA VENCIMIENTO
                        case 12:
                            try
                            {
                                fechaAux = (DateTime)dataTableDetalleRF.Rows[fila][columna];
                                aux = fechaAux.Year.ToString().PadLeft(4, '0') + fechaAux.Month.ToString().PadLeft(2, '0') + fechaAux.Day.ToString().PadLeft(2, '0');
                            }
                            catch (Exception)
                            {
                                aux = "        ";
                            }
                            break;
                        //FECHA VENCIMIENTO 1
                        case 13:
                            try
                            {
                                fechaAux = (DateTime)dataTableDetalleRF.Rows[fila][columna];
                                aux = fechaAux.Year.ToString().PadLeft(4, '0') + fechaAux.Month.ToString().PadLeft(2, '0') + fechaAux.Day.ToString().PadLeft(2, '0');
                            }
                            catch (Exception)
                            {
                                aux = "        ";
                            }
                            break;
                        //ESPACIO-EN-BLANCO
                        case 14:
                            // Columns 14 and 16 are written unchanged from the source.
                            break;
                        //ESPACIO-CON-INFORMACION
                        case 15:
                            aux = aux.Trim();
                            // Unlike the earlier text fields, this one is right-aligned, with
                            // spaces on the left.
                            aux = aux.PadLeft(25, ' ');
                            break;
                        //ESPACIO-EN-BLANCO
                        case 16:
                            break;
                        //FECHA VENCIMIENTO 3
                        case 17:
                            try
                            {
                                fechaAux = (DateTime)dataTableDetalleRF.Rows[fila][columna];
                                aux = fechaAux.Year.ToString().PadLeft(4, '0') + fechaAux.Month.ToString().PadLeft(2, '0') + fechaAux.Day.ToString().PadLeft(2, '0');
                            }
                            catch (Exception)
                            {
                                aux = "        ";
                            }
                            break;
                        //IMPORTES PRIMER VTO
                        case 18:
                            // The trimmed text is split on commas: the part before the first comma
                            // is the whole number and the part after it holds the decimals,
                            // trimmed to two digits. A value with no comma gets "00". For example,
                            // "1234,5" gives "0000000001234" plus "50", which is
                            // "000000000123450". Extra decimals are cut, not rounded, so "1,239"
                            // ends in "23". A whole part longer than 13 characters keeps only its
                            // first 13.
                            importeA = aux.Trim().Split(',')[0];
                            decimalA = "00";
                            if (aux.Trim().Split(',').Length > 1)
                            {
                                decimalA = aux.Trim().Split(',')[1];
                            }
                            if (decimalA.Length > 2) decimalA = decimalA.Substring(0, 2);
                            if (importeA.Length > 13) importeA = importeA.Remove(13);
                            aux = importeA.PadLeft(13, '0') + decimalA.PadRight(2, '0');
                            break;
                        //FECHA VENCIMIENTO 2
                        case 19:
                            try
                            {
                                fechaAux = (DateTime)dataTableDetalleRF.Rows[fila][columna];
                                aux = fechaAux.Year.ToString().PadLeft(4, '0') + fechaAux.Month.ToString().PadLeft(2, '0') + fechaAux.Day.ToString().PadLeft(2, '0');
                            }
                            catch (Exception)
                            {
                                aux = "        ";
                            }
                            break;
                        //IMPORTES SEGUNDO VTO
                        case 20:
                            // Formatted exactly like the first-due amount: 13 digits for the whole
                            // part and 2 for the decimals.
                            importeA = aux.Trim().Split(',')[0];
                            decimalA = "00";
                            if (aux.Trim().Split(',').Length > 1)
                            {
                                decimalA = aux.Trim().Split(',')[1];
                            }
                            if (decimalA.Length > 2) decimalA = decimalA.Substring(0, 2);
                            if (importeA.Length > 13) importeA = importeA.Remove(13);
                            aux = importeA.PadLeft(13, '0') + decimalA.PadRight(2, '0');                            
                            break;
                        //FECHA VENCIMIENTO 4
                        case 21:
                            try
                            {
                                fechaAux = (DateTime)dataTableDetalleRF.Rows[fila][columna];
                                aux = fechaAux.Year.ToString().PadLeft(4, '0') + fechaAux.Month.ToString().PadLeft(2, '0') + fechaAux.Day.ToString().PadLeft(2, '0');
                            }
                            catch (Exception)
                            {
                                aux = "        ";
                            }
                            break;
                        //IMPORTES TERCER VTO
                        case 22:
                            // Same 15-character amount rule as column 18.
                            importeA = aux.Trim().Split(',')[0];
                            decimalA = "00";
                            if (aux.Trim().Split(',').Length > 1)
                            {
                                decimalA = aux.Trim().Split(',')[1];
                            }
                            if (decimalA.Length > 2) decimalA = decimalA.Substring(0, 2);
                            if (importeA.Length > 13) importeA = importeA.Remove(13);
                            aux = importeA.PadLeft(13, '0') + decimalA.PadRight(2, '0');
                            break;
                        //IMPORTES FACTURA VENCIDA
                        case 23:
                            // Same 15-character amount rule as column 18.
                            importeA = aux.Trim().Split(',')[0];
                            decimalA = "00";
                            if (aux.Trim().Split(',').Length > 1)
                            {
                                decimalA = aux.Trim().Split(',')[1];
                            }
                            if (decimalA.Length > 2) decimalA = decimalA.Substring(0, 2);
                            if (importeA.Length > 13) importeA = importeA.Remove(13);
                            aux = importeA.PadLeft(13, '0') + decimalA.PadRight(2, '0');
                            break;
                        //FECHA EXPIRACION
                        case 24:
                            try
                            {
                                fechaAux = (DateTime)dataTableDetalleRF.Rows[fila][columna];
                                aux = fechaAux.Year.ToString().PadLeft(4, '0') + fechaAux.Month.ToString().PadLeft(2, '0') + fechaAux.Day.ToString().PadLeft(2, '0');
                            }
                            catch (Exception)
                            {
                                aux = "        ";
                            }
                            break;
                        //REFERENCIA INTERNA
                        case 25:
                            aux = aux.Trim();
                            // Columns 25 to 30 and 32 are right-aligned with spaces, at widths 25,
                            // 25, 60, 35, 80, 3 and 79.
                            aux = aux.PadLeft(25, ' ');
                            break;
                        //FACTURA VENCIDA
                        case 26:
                            aux = aux.Trim();
                            aux = aux.PadLeft(25, ' ');
                            break;
                        //DIRECCION
                        case 27:
                            aux = aux.Trim();
                            aux = aux.PadLeft(60, ' ');
                            break;
                        //LOCALIDAD
                        case 28:
                            aux = aux.Trim();
                            aux = aux.PadLeft(35, ' ');
                            break;
                        //POSTAL
                        case 29:
                            aux = aux.Trim();
                            aux = aux.PadLeft(80, ' ');
                            break;
                        //OPERARIO DOMICILIO
                        case 30:
                            aux = aux.Trim();
                            aux = aux.PadLeft(3, ' ');
                            break;
                        //MEDIDOR
                        case 31:
                            aux = aux.Trim();
                            // A width of one changes only an empty value, which becomes "N"; any
                            // value with one or more characters is written as it is.
                            aux = aux.PadLeft(1, 'N');
                            break;
                        //CONTRATO
                        case 32:
                            aux = aux.Trim();
                            aux = aux.PadLeft(79, ' ');
                            break;
                        //CAMPO AFIP
                        case 33:
                            // Columns 33 and 34 are written unchanged from the source.
                            break;
                        //ESPACIO EN BLANCO
                        case 34:
                            break;
                    }
               
                    // Fields are joined with no separator, so each field's width alone marks its
                    // position in the record.
                    detalle += aux;
                }
                // Every row ends in "\r\n", including the last, so the totals text written by
                // ArchivoRF starts on its own line.
                detalle += "\r\n";
            }
            return detalle;
        }
    }
}
