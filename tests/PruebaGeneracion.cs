/*
 * Writes semicolon-separated input records, presses Generar on the main window and checks the
 * fixed-width RF output file, the sequence counters kept in Parametro, the log window and the
 * optional checksum trailer. Registro and EscribirEntrada build and register the input, Generar
 * collects the titles of the dialogs it shows, and Archivo names the expected output for the
 * Ejemplo codes 1001 and 1. Checksum recomputes the trailer value on its own from
 * cfg\ebcdic.properties so the generated value can be compared against it.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Generador.vista;
using Xunit;

namespace Generador.Tests
{
    public class PruebaGeneracion : Instalacion
    {
        /// <summary>
        /// Taken once, in the yyyyMMdd form that output names and headers use.
        /// </summary>
        static readonly string Hoy = DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// Un registro de entrada: 35 campos separados por ';'.
        /// </summary>
        static string Registro(string cliente, string importe, string emision, string vencimiento)
        {
            // Unset fields stay null, which string.Join writes as empty, so every record has 34
            // separators.
            string[] campos = new string[35];
            campos[0] = "FD";
            campos[1] = cliente;
            campos[5] = "4551234";
            campos[11] = emision;
            campos[12] = vencimiento;
            campos[18] = importe;
            return string.Join(";", campos);
        }

        static string EscribirEntrada(params string[] registros)
        {
            string entrada = Path.Combine(Dir, "entrada.txt");
            File.WriteAllLines(entrada, registros);
            Parametro.setArchivoDeEntrada(entrada);
            return entrada;
        }

        /// <summary>
        /// Pulsa Generar en la ventana principal; devuelve los mensajes que se mostraron.
        /// </summary>
        static string[] Generar(frmGenerador principal)
        {
            // An empty result means generation finished without any message box.
            return ConDialogos(Control<Button>(principal, "btnGenerar").PerformClick).Select(f => f.Text).ToArray();
        }

        static string Archivo(string secuencia)
        {
            return Path.Combine(Generados, "RF10011" + Hoy + secuencia + ".txt");
        }

        [Fact]
        public void Generar_EscribeArchivoRFYAvanzaSecuencias()
        {
            EscribirEntrada(Registro("CLI1", "1234,5", "05/03/2024", "31/12/2024"), "", Registro("CLI2", "10,25", "", ""));
            frmGenerador principal = Iniciar();
            Assert.Empty(Generar(principal));

            // Splitting on both line endings and expecting exactly 4 parts shows header, two
            // records and trailer, with the blank input line skipped and no trailing newline.
            string[] lineas = File.ReadAllText(Archivo("001")).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            Assert.Equal(4, lineas.Length);
            Assert.StartsWith("FHRF0012345" + Hoy + "001", lineas[0]);
            Assert.Equal("0000001COBROPOSITI0001001" + Hoy + "0000001", lineas[0].Substring(28, 40));
            Assert.Equal("ADH0012345", lineas[0].Substring(82, 10));
            Assert.StartsWith("FDCLI1" + new string(' ', 21), lineas[1]);
            // Dates given as dd/MM/yyyy come out as yyyyMMdd, so 05/03/2024 becomes 20240305,
            // followed by eight blanks.
            Assert.Contains("20240305" + "20241231" + "        ", lineas[1]);
            // Amounts with a comma decimal are written in 15 digits with two implied decimals:
            // 1234,5 gives 000000000123450 and 10,25 gives 000000000001025.
            Assert.Contains("000000000123450", lineas[1]);
            Assert.Contains(new string(' ', 24), lineas[2]);
            Assert.Contains("000000000001025", lineas[2]);
            Assert.Equal(lineas[1].Length, lineas[2].Length);
            // Trailer: the total 1234,50 + 10,25 = 1244,75 as 124475 padded to 25 digits, the
            // count 4 (the file's line count) in 10 digits, and 40 blanks, 77 characters in all.
            Assert.Equal("FT" + "124475".PadLeft(25, '0') + "0000000004" + new string(' ', 40), lineas[3]);
            Assert.True(new FileInfo(Archivo("001")).IsReadOnly);

            Assert.Equal("001", Parametro.getSecuenciaDiaria());
            Assert.Equal("0000001", Parametro.getSecuenciaGeneral());
            Assert.Equal(Hoy, Parametro.getFechaUltCorri());
            // After a run the daily and general sequences advance and the next output name already
            // points at sequence 002; backslashes are normalized before comparing.
            Assert.Equal(Archivo("002"), Parametro.getArchivoDeSalida().Replace('\\', '/'));
            ListBox log = Control<ListBox>(Application.OpenForms.OfType<frmLog>().Single(), "listBox1");
            string texto = string.Concat(log.Items.Cast<string>());
            Assert.Contains("Cantidad de registros: 2", texto);
            Assert.Contains("Importe Total: 1244,75", texto);

            // Otra generación el mismo día usa la secuencia diaria siguiente.
            Generar(principal);
            Assert.StartsWith("FHRF0012345" + Hoy + "002", File.ReadAllLines(Archivo("002"))[0]);
            Assert.Equal("0000002", Parametro.getSecuenciaGeneral());

            // De nuevo a la salida 001, que quedó de solo lectura: se reescribe.
            Parametro.setArchivoDeSalida(Archivo("001"));
            Generar(principal);
            // The name comes from the configured output file while the header takes the next daily
            // sequence, so file 001 now holds sequence 003.
            Assert.StartsWith("FHRF0012345" + Hoy + "003", File.ReadAllLines(Archivo("001"))[0]);
        }

        [Fact]
        public void Generar_SinArchivoOIlegible_AvisaYNoGenera()
        {
            frmGenerador principal = Iniciar();
            Assert.Equal(new[] { "Advertencia" }, Generar(principal));

            EscribirEntrada(Registro("CLI1", "10", "32/13/2024", ""));
            // An impossible date 32/13/2024 makes the input unreadable: an Error dialog, no log
            // window, no output file, and the daily sequence stays at 000.
            Assert.Equal(new[] { "Error" }, Generar(principal));
            Assert.Empty(Application.OpenForms.OfType<frmLog>());
            Assert.Empty(Directory.GetFiles(Generados));
            Assert.Equal("000", Parametro.getSecuenciaDiaria());
        }

        [Fact]
        public void Generar_SinCarpetaDeSalida_VuelveAtrasLasSecuencias()
        {
            EscribirEntrada(Registro("CLI1", "10", "", ""));
            // An old last-run date makes it visible whether the failed write left the stored date
            // untouched.
            Parametro.setFechaUltCorri("20200101");
            // With the output folder gone the write fails, and the sequences and the date must end
            // at their earlier values.
            Directory.Delete(Generados);
            Generar(Iniciar());

            Assert.Equal("000", Parametro.getSecuenciaDiaria());
            Assert.Equal("0000000", Parametro.getSecuenciaGeneral());
            Assert.Equal("20200101", Parametro.getFechaUltCorri());
        }

        /// <summary>
        /// El checksum calculado aparte con cfg\ebcdic.properties: por cada línea, la suma del valor
        /// EBCDIC de cada carácter por su posición, por el número de línea y por la clave; el
        /// acumulado se lleva a 8 dígitos.
        /// </summary>
        static string Checksum(string[] lineas, ulong clave)
        {
            // Maps each trimmed key of the properties file to its numeric value; lines without
            // exactly one '=' are ignored.
            Hashtable ebcdic = new Hashtable();
            foreach (string[] par in File.ReadAllLines(Path.Combine(Dir, "cfg", "ebcdic.properties")).Select(l => l.Split('=')).Where(p => p.Length == 2))
                ebcdic[par[0].Trim()] = ulong.Parse(par[1]);
            ulong checksum = 0;
            for (int i = 0; i < lineas.Length; i++)
            {
                ulong linea = 0;
                for (int j = 0; j < lineas[i].Length; j++)
                    linea += (ulong)(ebcdic[lineas[i][j].ToString().Trim()] ?? 0UL) * (ulong)(j + 1);
                // Only the last 8 digits of line value times line number times key plus the
                // running value are kept; for example 123456789012 keeps 56789012.
                string texto = (linea * (ulong)(i + 1) * clave + checksum).ToString();
                texto = ulong.Parse(texto.Substring(Math.Max(0, texto.Length - 8))).ToString();
                // Shorter results are left-padded with the start of 1234567 up to 8 digits: 500
                // becomes 12345500 and 0 becomes 12345670.
                checksum = ulong.Parse("1234567".Substring(0, 8 - texto.Length) + texto);
            }
            return checksum.ToString();
        }

        [Fact]
        public void Generar_ConChecksum_LoEscribeEnLaUltimaLinea()
        {
            EscribirEntrada(Registro("CLI1", "1234,5", "05/03/2024", ""), Registro("CLI2", "7", "", ""));
            Parametro.setchkCheckSum(true);
            Parametro.setClaveCheckSum("7");
            Generar(Iniciar());

            string[] lineas = File.ReadAllText(Archivo("001")).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            string ft = lineas[3];
            Assert.Equal(77, ft.Length);
            // The checksum is computed over the file with the trailer's last 40 characters
            // blanked, and the generated trailer holds its 8 digits at offset 37 followed by 32
            // blanks.
            lineas[3] = ft.Substring(0, 37) + new string(' ', 40);
            Assert.Equal(Checksum(lineas, 7) + new string(' ', 32), ft.Substring(37));
            Assert.True(new FileInfo(Archivo("001")).IsReadOnly);
        }
    }
}
