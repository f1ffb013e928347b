/*
 * Edits the option flags kept by Parametro using check boxes, in a dialog. The Load handler reads
 * each flag from Parametro into its box, and the OK button writes every box back before closing
 * the form. Two groups work as chains: comprobante references 2 to 5, and due dates 1 to 3. A link
 * in a chain can only be enabled or saved as true while the link before it is checked. The
 * CheckedChanged handlers keep the chains consistent while the dialog is open, and Load and the OK
 * click apply the same rule to the stored values.
 */
using System;
using System.Windows.Forms;

namespace Generador.Vista
{
    public partial class frmOpciones : Form
    {
        /// <summary>
        /// Only builds the controls. Their checked and enabled states are set later by
        /// frmOpciones_Load, after the designer has wired the CheckedChanged handlers.
        /// </summary>
        public frmOpciones()
        {
            InitializeComponent();
        }

        #region Controladores de eventos

        //CLICK DEL BOTON
        //Solo actualizo el modelo con los valores de los controles
        private void button1_Click(object sender, EventArgs e)
        {
            // Flags outside the chains are copied one to one from their boxes.
            if (chk2daRef.Checked) Parametro.set2daRef(true); else Parametro.set2daRef(false);
            // The nesting lets each reference reach Parametro as true only when every earlier
            // reference is checked. For example, with Comp2 checked and Comp3 unchecked, Comp3,
            // Comp4 and Comp5 are all stored false, whatever the later boxes show.
            if (chkComp2.Checked)
            {
                 Parametro.setComp2(true);
                 if (chkComp3.Checked)
                 {
                     Parametro.setComp3(true);
                     if (chkComp4.Checked)
                     {
                         Parametro.setComp4(true);
                         if (chkComp5.Checked)
                         {
                             Parametro.setComp5(true);
                         }
                         else
                             Parametro.setComp5(false);
                     }
                     else
                     {
                         Parametro.setComp4(false);
                         Parametro.setComp5(false);
                     }
                 }
                 else
                 {
                     Parametro.setComp3(false);
                     Parametro.setComp4(false);
                     Parametro.setComp5(false);
                 }
            }
            else
            {
                Parametro.setComp2(false);
                Parametro.setComp3(false);
                Parametro.setComp4(false);
                Parametro.setComp5(false);
            }
            if (chkFecEmision.Checked) Parametro.setFechaEmision(true); else Parametro.setFechaEmision(false);
            if (chkFecVigencia.Checked) Parametro.setFechaVigencia(true); else Parametro.setFechaVigencia(false);
            if (chkPeriodo.Checked) Parametro.setPeriodo(true); else Parametro.setPeriodo(false);
            // The due dates follow the same chain rule as the references. Fecha2 is saved true
            // only with Fecha1 checked, and Fecha3 only with both.
            if (chkFecha1.Checked)
            {
                Parametro.setFecha1(true);
            if (chkFecha2.Checked)
            {
                Parametro.setFecha2(true);
                if (chkFecha3.Checked)
                {
                    Parametro.setFecha3(true);
                }
                else
                    Parametro.setFecha3(false);
            }
            else
            {
                Parametro.setFecha2(false);
                Parametro.setFecha3(false);
            }
            }
            else
            {
                Parametro.setFecha1(false);
                Parametro.setFecha2(false);
                Parametro.setFecha3(false);
            }
            if (chkImporteMin.Checked) Parametro.setImporteMin(true); else Parametro.setImporteMin(false);
            if (chkFechaProxVto.Checked) Parametro.setFechaProxVto(true); else Parametro.setFechaProxVto(false);
            if (chkMarcaBaja.Checked) Parametro.setMarcaBaja(true); else Parametro.setMarcaBaja(false);
            
            // Parametro is written only on this path. Closing the window any other way leaves the
            // flags as frmOpciones_Load left them.
            this.Close();
        }

        //CARGA DEL FORMULARIO
        //Actualizo los controles según los valores leídos del modelo
        private void frmOpciones_Load(object sender, EventArgs e)
        {
            // Assigning Checked here can raise the CheckedChanged handlers, which also change
            // Enabled. The explicit Enabled assignments below give the same final state either
            // way.
            chk2daRef.Checked = Parametro.get2daRef(); 
            chkComp2.Checked = Parametro.getComp2();
            // All dependent references start disabled, and each is turned on only once the value
            // before it is known to be true.
            chkComp3.Enabled = false;
            chkComp4.Enabled = false;
            chkComp5.Enabled = false;
            if (chkComp2.Checked)
            {
                chkComp3.Enabled = true;
                chkComp3.Checked = Parametro.getComp3();

                if (chkComp3.Checked)
                {
                    chkComp4.Enabled = true;
                    chkComp4.Checked = Parametro.getComp4();

                    if (chkComp4.Checked)
                    {
                        chkComp5.Enabled = true;
                        chkComp5.Checked = Parametro.getComp5();
                    }
                    else
                    {
                        chkComp5.Enabled = false;
                        // Load also writes corrections back to Parametro, so stored values that
                        // break the chain are cleared even if the user never presses OK. For
                        // example, with Comp2 false and Comp3 true stored, Comp3 to Comp5 are
                        // reset to false.
                        Parametro.setComp4(false);
                        Parametro.setComp5(false);
                    }
                }
                else
                {
                    chkComp4.Enabled = false;
                    chkComp5.Enabled = false;
                    Parametro.setComp3(false);
                    Parametro.setComp4(false);
                    Parametro.setComp5(false);
                }
            }
            else
            {
                chkComp3.Enabled = false;
                chkComp4.Enabled = false;
                chkComp5.Enabled = false;
                Parametro.setComp2(false);
                Parametro.setComp3(false);
                Parametro.setComp4(false);
                Parametro.setComp5(false);
            }
            chkFecEmision.Checked = Parametro.getFechaEmision();
            chkFecVigencia.Checked = Parametro.getFechaVigencia();
            chkPeriodo.Checked = Parametro.getPeriodo();
            // This applies the same chain logic to the three due dates, and clears stored Fecha2
            // and Fecha3 whenever an earlier date is unchecked.
            chkFecha1.Checked = Parametro.getFecha1();
            if (chkFecha1.Checked)
            {
                chkFecha2.Enabled = true;
                chkFecha2.Checked = Parametro.getFecha2();
                if (chkFecha2.Checked)
                {
                    chkFecha3.Enabled = true;
                    chkFecha3.Checked = Parametro.getFecha3();
                }
                else
                {
                    chkFecha3.Enabled = false;
                    Parametro.setFecha3(false);
                }
            }
            else
            {
                chkFecha2.Enabled = false;
            Parametro.setFecha2(false);
                chkFecha3.Enabled = false;
                Parametro.setFecha3(false);
            }
            chkImporteMin.Checked = Parametro.getImporteMin();
            chkFechaProxVto.Checked = Parametro.getFechaProxVto();
            chkMarcaBaja.Checked = Parametro.getMarcaBaja();
        }

        //CLICK EN CHECK BOX DE COMP2
        //Según esté seleccionado o no el checkBox hijo, habilito el control siguiente
        private void chkComp2_CheckedChanged(object sender, EventArgs e)
        {
            // Checking a box only enables the next one, without checking it. Unchecking clears
            // every later box. If chkComp3 was checked, clearing it here also raises
            // chkComp3_CheckedChanged, which repeats the reset further down the chain.
            if (chkComp2.Checked)
            {
                chkComp3.Enabled = true;
            }
            else
            {
                chkComp3.Enabled = false;
                chkComp4.Enabled = false;
                chkComp5.Enabled = false;
                chkComp3.Checked = false;
                chkComp4.Checked = false;
                chkComp5.Checked = false;
            }
        }

        //CLICK EN CHECK BOX DE COMP3
        //Según esté seleccionado o no el checkBox hijo, habilito el control siguiente
        private void chkComp3_CheckedChanged(object sender, EventArgs e)
        {
            // This is the middle link of the reference chain. It enables or resets Comp4 and
            // Comp5, but never touches Comp2.
            if (chkComp3.Checked)
            {
                chkComp4.Enabled = true;
            }
            else
            {
                chkComp4.Enabled = false;
                chkComp5.Enabled = false;
                chkComp4.Checked = false;
                chkComp5.Checked = false;
            }
        }

        //CLICK EN CHECK BOX DE COMP4
        //Según esté seleccionado o no el checkBox hijo, habilito el control siguiente
        private void chkComp4_CheckedChanged(object sender, EventArgs e)
        {
            // Comp5 is the last link, so it has no handler of its own.
            if (chkComp4.Checked)
            {
                chkComp5.Enabled = true;
            }
            else
            {
                chkComp5.Enabled = false;
                chkComp5.Checked = false;
            }
        }

        //CLICK EN CHECK BOX DE FECH1
        //Según esté seleccionado o no el checkBox hijo, habilito el control siguiente
        private void chkFecha1_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking Fecha1 clears Fecha2. If Fecha2 was checked, that raises
            // chkFecha2_CheckedChanged, which clears Fecha3.
            if (chkFecha1.Checked)
            {
                chkFecha2.Enabled = true;
            }
            else
            {
                chkFecha2.Enabled = false;
                chkFecha2.Checked = false;
                chkFecha3.Enabled = false;
                chkFecha3.Enabled = false;
            }
        }

        //CLICK EN CHECK BOX DE FECH2
        //Según esté seleccionado o no el checkBox hijo, habilito el control siguiente
        private void chkFecha2_CheckedChanged(object sender, EventArgs e)
        {
            // Fecha3 is the last date link. Only this handler and chkFecha1_CheckedChanged change
            // its Enabled state while the form is open.
            if (chkFecha2.Checked)
            {
                chkFecha3.Enabled = true;
            }
            else
            {
                chkFecha3.Enabled = false;
                chkFecha3.Checked = false;
            }
        }

        #endregion
    }
}
