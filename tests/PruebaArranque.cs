using System.Windows.Forms;
using Xunit;

namespace Generador.Tests
{
    public class PruebaArranque
    {
        [Fact]
        public void AbreVentanas()
        {
            using (Form f = new Generador.vista.frmParametros()) { Assert.NotNull(f.Icon); }
            using (Form f = new Generador.vista.frmLog(new System.Data.DataTable(), 0)) { Assert.NotNull(f.Icon); }
            using (Form f = new Generador.Vista.frmOpciones()) { Assert.NotNull(f.Icon); }
            using (Form f = new Generador.frmSeleccionarConvenio()) { Assert.NotNull(f.Icon); }
        }
    }
}
