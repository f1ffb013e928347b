using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Generador.vista;
using Xunit;

// Todas las pruebas comparten la carpeta de instalación: corren de a una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Generador.Tests
{
    /// <summary>
    /// Deja la instalación como se entrega antes de cada prueba (cfg\ copiado de nuevo, "Archivos
    /// Generados" vacía) y cierra las ventanas que quedaron abiertas al terminar.
    /// </summary>
    public abstract class Instalacion : IDisposable
    {
        protected static readonly string Dir = frmGenerador.getDirectorioInstalacion();
        protected static readonly string Generados = Path.Combine(Dir, "Archivos Generados");

        protected Instalacion()
        {
            if (Directory.Exists(Path.Combine(Dir, "cfg")))
                Directory.Delete(Path.Combine(Dir, "cfg"), true);
            foreach (string archivo in Directory.GetFiles(Path.Combine(Dir, "cfgOriginal"), "*", SearchOption.AllDirectories))
            {
                string destino = Path.Combine(Dir, "cfg", archivo.Substring(Path.Combine(Dir, "cfgOriginal").Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(destino));
                File.Copy(archivo, destino);
            }
            if (Directory.Exists(Generados))
                Directory.Delete(Generados, true);
            Directory.CreateDirectory(Generados);
        }

        public void Dispose()
        {
            foreach (Form ventana in Application.OpenForms.Cast<Form>().ToList())
                ventana.Dispose();
        }

        protected static T Control<T>(Control ventana, string nombre) where T : Control
        {
            return (T)ventana.Controls.Find(nombre, true)[0];
        }

        /// <summary>
        /// Ejecuta la acción y, por cada ventana modal que se abre mientras tanto (diálogo o
        /// MessageBox), llama a alAbrir y la cierra si sigue abierta. Devuelve las ventanas en orden.
        /// </summary>
        protected static List<Form> ConDialogos(Action accion, Action<Form> alAbrir = null)
        {
            List<Form> abiertos = new List<Form>();
            Exception fallo = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !abiertos.Contains(f));
                if (dialogo == null)
                    return;
                abiertos.Add(dialogo);
                // Fuera del Tick, para que el timer siga cerrando los mensajes que abra alAbrir.
                dialogo.BeginInvoke((MethodInvoker)delegate
                {
                    try { alAbrir?.Invoke(dialogo); }
                    catch (Exception e) { fallo = fallo ?? e; }
                    if (dialogo.Visible)
                        dialogo.Close();
                });
            };
            timer.Start();
            try { accion(); }
            finally { timer.Dispose(); }
            if (fallo != null)
                ExceptionDispatchInfo.Capture(fallo).Throw();
            return abiertos;
        }

        protected static void Menu(frmGenerador principal, string nombre)
        {
            principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .Single(item => item.Name == nombre).PerformClick();
        }

        /// <summary>
        /// Da de alta un convenio desde el menú de la ventana principal; devuelve las ventanas que
        /// se abrieron (el alta y, si la rechaza, su mensaje).
        /// </summary>
        protected static List<Form> Agregar(frmGenerador principal, string nombre, string adherente, string convenio, string modelo)
        {
            return ConDialogos(() => Menu(principal, "mnuAgregarConvenio"), dialogo => Completar(dialogo, nombre, adherente, convenio, modelo));
        }

        protected static void Completar(Form alta, string nombre, string adherente, string convenio, string modelo)
        {
            if (!(alta is frmAltaConvenio))
                return;
            Control<TextBox>(alta, "txtNombre").Text = nombre;
            Control<TextBox>(alta, "txtAdherente").Text = adherente;
            Control<TextBox>(alta, "txtConvenio").Text = convenio;
            Control<TextBox>(alta, "txtModelo").Text = modelo;
            Control<Button>(alta, "btnAceptar").PerformClick();
        }

        /// <summary>
        /// Abre la ventana principal como la abre el programa.
        /// </summary>
        protected static frmGenerador Iniciar(Action<Form> alAbrir = null)
        {
            frmGenerador principal = new frmGenerador();
            ConDialogos(principal.Show, alAbrir);
            return principal;
        }
    }
}
