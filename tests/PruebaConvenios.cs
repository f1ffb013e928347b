/*
 * Drives the main window and its convenio dialogs through menu items and buttons, then checks how
 * convenios are listed, selected, added and deleted, and how Parametro, the label and the cfg
 * folder reflect each change. The assertions assume each run starts with only the Ejemplo convenio
 * (12345, 1001, 1). Actions that open dialogs go through ConDialogos, whose callback receives each
 * dialog form so its controls, looked up by name with Control, can be read or filled in.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Generador.vista;
using Xunit;

namespace Generador.Tests
{
    public class PruebaConvenios : Instalacion
    {
        /// <summary>
        /// Returns the cmbConvenio texts in list order; each joins name, number and the two code
        /// fields with three spaces, a hyphen and three spaces.
        /// </summary>
        static string[] Items(Form seleccion)
        {
            return Control<ComboBox>(seleccion, "cmbConvenio").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void Seleccionar_ListaTodosYGuardaElElegido()
        {
            // An input file is set first so the later check can show that choosing a convenio
            // clears it back to an empty string.
            Parametro.setArchivoDeEntrada("entrada.txt");
            frmGenerador principal = Iniciar();
            Agregar(principal, "Otro", "999", "2002", "5");

            string[] items = null;
            ConDialogos(() => Menu(principal, "mnuSeleccionarConvenio"), seleccion =>
            {
                items = Items(seleccion);
                // Index 0 is Ejemplo, since the items follow the order in which the convenios were
                // added.
                Control<ComboBox>(seleccion, "cmbConvenio").SelectedIndex = 0;
                Control<CheckBox>(seleccion, "chkMostrar").Checked = true;
                Control<Button>(seleccion, "btnAceptar").PerformClick();
            });

            Assert.Equal(new[] { "Ejemplo   -   12345   -   1001   -   1", "Otro   -   999   -   2002   -   5" }, items);
            Assert.Equal("Ejemplo", Parametro.getConvenioActual());
            Assert.True(Parametro.getMostrarConveniosInicio());
            Assert.Equal("", Parametro.getArchivoDeEntrada());
            Assert.Equal(items[0], Control<Label>(principal, "lblConvenioActual").Text);
        }

        [Fact]
        public void Eliminar_QuitaElConvenioYAlUltimoDejaElMarcador()
        {
            frmGenerador principal = Iniciar();
            Agregar(principal, "Otro", "999", "2002", "5");

            string[] quedan = null;
            var dialogos = ConDialogos(() => Menu(principal, "mnuSeleccionarConvenio"), seleccion =>
            {
                // The callback receives every dialog the action opens, including the final
                // warning, so only the selection form is driven.
                if (!(seleccion is frmSeleccionarConvenio))
                    return;
                // The first delete removes Otro, which the add left current, and Ejemplo becomes
                // current again; the second delete removes the last convenio and its cfg file.
                Control<Button>(seleccion, "btnEliminar").PerformClick();
                quedan = Items(seleccion);
                Assert.Equal(new[] { "Ejemplo" }, Parametro.getConvenios());
                Assert.Equal("Ejemplo", Parametro.getConvenioActual());
                Assert.False(File.Exists(Path.Combine(Dir, "cfg", "Otro.xml")));
                Control<Button>(seleccion, "btnEliminar").PerformClick();
            });

            Assert.Equal(new[] { "Ejemplo   -   12345   -   1001   -   1" }, quedan);
            Assert.Equal("Advertencia", dialogos.Last().Text);
            // After the last deletion the list keeps a single blank marker entry, compared after
            // Trim, and Generar is disabled.
            Assert.Equal(new[] { "" }, Parametro.getConvenios().Select(c => c.Trim()));
            Assert.Equal("", Parametro.getConvenioActual().Trim());
            Assert.False(File.Exists(Path.Combine(Dir, "cfg", "Ejemplo.xml")));
            Assert.False(Control<Button>(principal, "btnGenerar").Enabled);
        }

        [Fact]
        public void Agregar_CreaElConvenioQueSeleccionYGeneracionUsan()
        {
            frmGenerador principal = Iniciar();
            // A valid add is expected to open exactly one dialog and to make the new convenio
            // current.
            Assert.Single(Agregar(principal, "Agua", "777", "2002", "3"));

            Assert.Equal(new[] { "Ejemplo", "Agua" }, Parametro.getConvenios());
            Assert.Equal("Agua", Parametro.getConvenioActual());
            Assert.Equal("Agua   -   777   -   2002   -   3", Control<Label>(principal, "lblConvenioActual").Text);
            string[] items = null;
            ConDialogos(() => Menu(principal, "mnuSeleccionarConvenio"), seleccion => items = Items(seleccion));
            Assert.Contains("Agua   -   777   -   2002   -   3", items);

            string entrada = Path.Combine(Dir, "entrada.txt");
            // One 35-field record: FD in field 0, eighteen separators reach field 18, which holds
            // the amount 10, and sixteen more make 34 separators.
            File.WriteAllText(entrada, "FD" + new string(';', 18) + "10" + new string(';', 16));
            Parametro.setArchivoDeEntrada(entrada);
            ConDialogos(Control<Button>(principal, "btnGenerar").PerformClick);
            string hoy = Parametro.getFechaActual();
            // The output name joins the two code fields 2002 and 3 with today and daily sequence
            // 001, and the header carries the number 777 padded with zeros to seven digits.
            Assert.StartsWith("FHRF0000777" + hoy + "001", File.ReadAllLines(Path.Combine(Generados, "RF20023" + hoy + "001.txt"))[0]);
        }

        [Fact]
        public void Agregar_RechazaNombreOParRepetidosYNoNumericos()
        {
            frmGenerador principal = Iniciar();
            // Each row must end in an Error dialog: a name differing from Ejemplo only in case, an
            // empty name, a name with a hyphen, codes 01001 and 01 equal numerically to Ejemplo's
            // 1001 and 1, and a non-numeric last field.
            foreach (string[] datos in new[] {
                new[] { "ejemplo", "1", "7", "7" },
                new[] { "", "56", "5005", "1" },
                new[] { "Agua-Sur", "60", "6006", "1" },
                new[] { "Otro", "1", "01001", "01" },
                new[] { "Otro", "1", "7", "x" } })
            {
                var dialogos = Agregar(principal, datos[0], datos[1], datos[2], datos[3]);
                Assert.Equal("Error", dialogos.Last().Text);
            }

            Assert.Equal(new[] { "Ejemplo" }, Parametro.getConvenios());
            Assert.Equal("Ejemplo", Parametro.getConvenioActual());
            // Rejected adds must leave no new cfg file; names are lowercased only to fix the
            // comparison order.
            Assert.Equal(new[] { "convenios.xml", "ebcdic.properties", "Ejemplo.xml" },
                Directory.GetFiles(Path.Combine(Dir, "cfg")).Select(Path.GetFileName).OrderBy(n => n.ToLower()));

            // Un convenio guardado con número no numérico hace fallar la comparación, que deja
            // actual al que lo era.
            Agregar(principal, "Agua", "777", "2002", "3");
            // The number is written while Ejemplo is current, and Agua is made current again, so
            // the check after the throw shows the failed add left Agua rather than Luz.
            Parametro.setConvenioActual("Ejemplo");
            Parametro.setNroConvenio("abc");
            Parametro.setConvenioActual("Agua");
            Assert.Throws<FormatException>(() => Agregar(principal, "Luz", "55", "3003", "1"));
            Assert.Equal("Agua", Parametro.getConvenioActual());
        }

        [Fact]
        public void SinConvenio_AlIniciarPideElAltaQueOcupaElMarcador()
        {
            Parametro.eliminarConvenio("Ejemplo");
            Parametro.setConvenioActual("");
            Parametro.setMostrarConveniosInicio(true);

            // With no convenio and the start-up option on, showing the form is expected to open
            // only the add dialog, not the selection one; Completar fills it and the new convenio
            // takes the marker's place.
            frmGenerador principal = new frmGenerador();
            var dialogos = ConDialogos(principal.Show, alta => Completar(alta, "Luz", "55", "3003", "1"));

            Assert.IsType<frmAltaConvenio>(Assert.Single(dialogos));
            Assert.Equal(new[] { "Luz" }, Parametro.getConvenios());
            Assert.Equal("Luz   -   55   -   3003   -   1", Control<Label>(principal, "lblConvenioActual").Text);
            Assert.True(Control<Button>(principal, "btnGenerar").Enabled);
        }
    }
}
