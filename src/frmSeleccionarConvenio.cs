using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Generador
{
    /// <summary>
    /// Formulario de selección de convenio.
    /// Version E#0.3.0: Permite eliminar un subconvenio.
    /// Elimina el convenido directamente, independientemente de el subconvenio
    /// seleccionado
    /// </summary>
    public partial class frmSeleccionarConvenio : Form
    {
        /** \fn  frmSeleccionarConvenio()
         * \brief Constructor del objeto.
         */
        public frmSeleccionarConvenio()
        {
            InitializeComponent();
        }
        #region Botones
        /** \fn   btnAceptar_Click(object sender, EventArgs e)
         *
         *  \brief Acciones al precionar botón aceptar.
         *  
         *  \param [in] object sender
         *  \param [in] EventArgs e
         *
         */
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The agreement name is the text before the first '-', so a name that itself contains
            // '-' would be cut short here.
            Parametro.setConvenioActual(cmbConvenio.Text.Split('-')[0].Trim());
            Parametro.setMostrarConveniosInicio(chkMostrar.Checked);
            Parametro.setArchivoDeEntrada("");
            this.Close();
        }
        #endregion
        #region Eventos

        /** \fn   frmConvenio_Load(object sender, EventArgs e)
         *
         *  \brief Asigna valores a los campos de texto.
         *  
         *  \param [in] object sender
         *  \param [in] EventArgs e
         *
         */
        private void frmConvenio_Load(object sender, EventArgs e)
        {
            // The checkbox mirrors the stored startup setting every time the form loads.
            if (Parametro.getMostrarConveniosInicio()) chkMostrar.Checked = true;
            else chkMostrar.Checked = false;
            actualizarCombo();
            
        }
        /** \fn   actualizarCombo()
         *
         *  \brief Actualiza el contenido del combobox de convenios.
         *  
         *  \param 
         *  \return void
         *
         */
        private void actualizarCombo()
        {
            cmbConvenio.Items.Clear();
            // This must use the same separator and field order as the list items, or the IndexOf
            // lookup at the end finds no match.
            cmbConvenio.Text = Parametro.getConvenioActual() + "   -   " + Parametro.getAdherente() +
                    "   -   " + Parametro.getNroConvenio() + "   -   " + Parametro.getModeloFactura();
            string[] convenios = Parametro.getConvenios();
            string convActual = Parametro.getConvenioActual();
            // The adherent, number and model getters read from the current agreement, so the loop
            // switches to each one in turn to build its line.
            for (int i = 0; i < convenios.Length; i++)
            {
                Parametro.setConvenioActual(convenios[i]);
                cmbConvenio.Items.Add(convenios[i] + "   -   " + Parametro.getAdherente() +
                    "   -   " + Parametro.getNroConvenio() + "   -   " + Parametro.getModeloFactura());
            }
            // The original agreement must be restored before the selection lookup and before
            // leaving, or the last one in the list stays active.
            Parametro.setConvenioActual(convActual);
            // If no item matches, IndexOf returns -1 and the selection is cleared.
            cmbConvenio.SelectedIndex = cmbConvenio.Items.IndexOf(Parametro.getConvenioActual() + "   -   "
                                    + Parametro.getAdherente() + "   -   " + Parametro.getNroConvenio()
                                    + "   -   " + Parametro.getModeloFactura());

        }

        /** \fn   btnEliminar_Click(object sender, EventArgs e)
         *
         *  \brief Acciones al precionar el boton eliminar.
         *  
         *  \param [in] object sender
         *  \param [in] EventArgs e
         *
         */
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (cmbConvenio.Items.Count > 0)
            {
                // This deletes by the name taken from the combo text, whether or not that text is
                // a list item.
                Parametro.eliminarConvenio(cmbConvenio.Text.Split('-')[0].Trim());
                // The first remaining agreement becomes the active one.
                Parametro.setConvenioActual(Parametro.getConvenios()[0]);
                // A single blank entry is what an empty agreement list looks like, so the active
                // agreement is cleared and the form closes.
                if (Parametro.getConvenios().Length == 1 && Parametro.getConvenios()[0].Trim().Equals(""))
                {
                    Parametro.setConvenioActual("");
                    MessageBox.Show("Se han eliminado todos los convenios, debe agregar un convenio para seguir trabajando",
                        "Advertencia");
                    cmbConvenio.Items.Clear();
                    cmbConvenio.Text = "";
                    this.Close();
                }
                else
                {
                    actualizarCombo();
                }


            }
        }
        #endregion

        /** \fn   cmbConvenio_Validating(object sender, CancelEventArgs e)
         *
         *  \brief Valida el texto ingresado en el combobox.
         *           
         *  \param [in] object sender
         *  \param [in] EventArgs e
         *
         */
        private void cmbConvenio_Validating(object sender, CancelEventArgs e)
        {
            #region COMBOBOX
            // Typed text that matches no item is replaced by the first item that sorts after it.
            // If none does, the text is kept as typed.
            if (cmbConvenio.Items.IndexOf(cmbConvenio.Text) == -1)
            {
                for (int i = 0; i < cmbConvenio.Items.Count; i++)
                {
                    if (cmbConvenio.Items[i].ToString().CompareTo(cmbConvenio.Text) > 0)
                    {
                        cmbConvenio.Text = cmbConvenio.Items[i].ToString();
                        break;
                    }
                }
            }
            #endregion
        }
    }
}
