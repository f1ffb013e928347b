/*
 * Checks that showing the main window opens the convenio selection dialog only when
 * MostrarConveniosInicio is set, and that otherwise no dialog appears and the label shows Ejemplo
 * with its number and codes.
 */
using System.Linq;
using System.Windows.Forms;
using Generador.vista;
using Xunit;

namespace Generador.Tests
{
    public class PruebaInicio : Instalacion
    {
        [Fact]
        public void Inicio_AbreSeleccionSoloSiEstaConfigurado()
        {
            Parametro.setMostrarConveniosInicio(true);
            var dialogos = ConDialogos(() => new frmGenerador().Show());
            Assert.IsType<frmSeleccionarConvenio>(Assert.Single(dialogos));

            Parametro.setMostrarConveniosInicio(false);
            frmGenerador principal = new frmGenerador();
            dialogos = ConDialogos(principal.Show);
            Assert.Empty(dialogos);
            Assert.Equal("Ejemplo   -   12345   -   1001   -   1", Control<Label>(principal, "lblConvenioActual").Text);
        }
    }
}
