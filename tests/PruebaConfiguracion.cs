using System.Reflection;
using System.Windows.Forms;
using Generador.vista;
using Xunit;

namespace Generador.Tests
{
    public class PruebaConfiguracion : Instalacion
    {
        [Fact]
        public void Opciones_MuestraLasGuardadasYGuardaConLaCadena()
        {
            Parametro.setComp2(true);
            Parametro.setComp3(true);
            Parametro.setComp5(true);
            Parametro.setFecha1(true);
            Parametro.setMarcaBaja(true);
            frmGenerador principal = Iniciar();

            ConDialogos(() => Menu(principal, "mnuOpciones"), opciones =>
            {
                Assert.True(Control<CheckBox>(opciones, "chkComp3").Checked);
                Assert.False(Control<CheckBox>(opciones, "chkComp4").Checked);
                Assert.False(Control<CheckBox>(opciones, "chkComp5").Enabled);
                Assert.True(Control<CheckBox>(opciones, "chkFecha2").Enabled);
                Assert.False(Control<CheckBox>(opciones, "chkFecha3").Enabled);
                Assert.True(Control<CheckBox>(opciones, "chkMarcaBaja").Checked);
                Control<CheckBox>(opciones, "chkComp4").Checked = true;
                Control<CheckBox>(opciones, "chkComp5").Checked = true;
                Control<CheckBox>(opciones, "chkFecha3").Checked = true;
                Control<CheckBox>(opciones, "chkMarcaBaja").Checked = false;
                Control<CheckBox>(opciones, "chkPeriodo").Checked = true;
                Control<Button>(opciones, "button1").PerformClick();
            });

            Assert.True(Parametro.getComp4() && Parametro.getComp5() && Parametro.getFecha1() && Parametro.getPeriodo());
            Assert.False(Parametro.getFecha2() || Parametro.getFecha3() || Parametro.getMarcaBaja());
        }

        [Fact]
        public void Parametros_GuardaSalidaYSecuencia()
        {
            frmGenerador principal = Iniciar();
            string salida = Generados + "/Mio.txt";

            ConDialogos(() => Menu(principal, "mnuParametros"), parametros =>
            {
                Assert.Equal("001", Control<TextBox>(parametros, "txtSecDiaria").Text);
                Control<TextBox>(parametros, "txtSalida").Text = salida;
                Control<TextBox>(parametros, "txtSecDiaria").Text = "007";
                Control<Button>(parametros, "btnAceptar").PerformClick();
            });

            Assert.Equal(salida, Parametro.getArchivoDeSalida());
            Assert.True(Parametro.getReciboOficial());
            Assert.Equal("006", Parametro.getSecuenciaDiaria());
            Assert.Equal(Parametro.getFechaActual(), Parametro.getFechaUltCorri());
        }

        [Fact]
        public void Parametros_MarcaSalidaSinCarpetaYSecuenciaNoNumerica()
        {
            frmGenerador principal = Iniciar();

            ConDialogos(() => Menu(principal, "mnuParametros"), parametros =>
            {
                ErrorProvider marcas = (ErrorProvider)typeof(frmParametros).GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(parametros);
                TextBox salida = Control<TextBox>(parametros, "txtSalida");
                Button aceptar = Control<Button>(parametros, "btnAceptar");

                salida.Text = Dir + "/NoExiste/RF.txt";
                Assert.False(aceptar.Enabled);
                Assert.Equal("No existe el directorio de salida indicado", marcas.GetError(salida));

                salida.Text = Generados + "/RF.txt";
                Assert.True(aceptar.Enabled);
                Assert.Equal("", marcas.GetError(salida));

                TextBox secuencia = Control<TextBox>(parametros, "txtSecDiaria");
                secuencia.Text = "abc";
                Assert.False(aceptar.Enabled);
                // Cada marca deja Aceptar deshabilitado aunque se corrija el otro campo.
                salida.Text = Generados + "/Otro.txt";
                Assert.False(aceptar.Enabled);
                secuencia.Text = "008";
                Assert.True(aceptar.Enabled);
                salida.Text = Dir + "/NoExiste/RF.txt";
                secuencia.Text = "009";
                Assert.False(aceptar.Enabled);
            });
        }

        [Fact]
        public void ValidarCUIT()
        {
            Assert.True(Parametro.validarCUIT("20-12345678-6"));
            Assert.False(Parametro.validarCUIT("20-12345678-5"));
            Assert.False(Parametro.validarCUIT("21-12345678-6"));
            // Con 20 el dígito da 10: el prefijo pasa a 23 y el dígito se calcula con él.
            Assert.False(Parametro.validarCUIT("20-12345676-9"));
            Assert.True(Parametro.validarCUIT("23-12345676-9"));
            // Con 33 el dígito también da 10: no hay dígito válido.
            Assert.False(Parametro.validarCUIT("33-12345673-9"));
            // Sin los dos guiones.
            Assert.False(Parametro.validarCUIT("20123456786"));
            Assert.False(Parametro.validarCUIT("20-123456786"));
        }
    }
}
