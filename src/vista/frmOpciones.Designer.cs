namespace Generador.Vista
{
    partial class frmOpciones
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpciones));
            this.chk2daRef = new System.Windows.Forms.CheckBox();
            this.chkComp2 = new System.Windows.Forms.CheckBox();
            this.chkComp3 = new System.Windows.Forms.CheckBox();
            this.chkComp4 = new System.Windows.Forms.CheckBox();
            this.chkComp5 = new System.Windows.Forms.CheckBox();
            this.chkFecEmision = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.chkFecVigencia = new System.Windows.Forms.CheckBox();
            this.chkPeriodo = new System.Windows.Forms.CheckBox();
            this.chkFecha1 = new System.Windows.Forms.CheckBox();
            this.chkFecha2 = new System.Windows.Forms.CheckBox();
            this.chkFecha3 = new System.Windows.Forms.CheckBox();
            this.chkImporteMin = new System.Windows.Forms.CheckBox();
            this.chkFechaProxVto = new System.Windows.Forms.CheckBox();
            this.chkMarcaBaja = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chk2daRef
            // 
            this.chk2daRef.AutoSize = true;
            this.chk2daRef.Location = new System.Drawing.Point(13, 15);
            this.chk2daRef.Name = "chk2daRef";
            this.chk2daRef.Size = new System.Drawing.Size(213, 17);
            this.chk2daRef.TabIndex = 0;
            this.chk2daRef.Text = "2da Referencia a Deudor según el ente";
            this.chk2daRef.UseVisualStyleBackColor = true;
            // 
            // chkComp2
            // 
            this.chkComp2.AutoSize = true;
            this.chkComp2.Location = new System.Drawing.Point(13, 38);
            this.chkComp2.Name = "chkComp2";
            this.chkComp2.Size = new System.Drawing.Size(180, 17);
            this.chkComp2.TabIndex = 3;
            this.chkComp2.Text = "2da Referencia de Comprobante";
            this.chkComp2.UseVisualStyleBackColor = true;
            this.chkComp2.CheckedChanged += new System.EventHandler(this.chkComp2_CheckedChanged);
            // 
            // chkComp3
            // 
            this.chkComp3.AutoSize = true;
            this.chkComp3.Location = new System.Drawing.Point(13, 61);
            this.chkComp3.Name = "chkComp3";
            this.chkComp3.Size = new System.Drawing.Size(177, 17);
            this.chkComp3.TabIndex = 4;
            this.chkComp3.Text = "3ra Referencia de Comprobante";
            this.chkComp3.UseVisualStyleBackColor = true;
            this.chkComp3.CheckedChanged += new System.EventHandler(this.chkComp3_CheckedChanged);
            // 
            // chkComp4
            // 
            this.chkComp4.AutoSize = true;
            this.chkComp4.Location = new System.Drawing.Point(13, 84);
            this.chkComp4.Name = "chkComp4";
            this.chkComp4.Size = new System.Drawing.Size(177, 17);
            this.chkComp4.TabIndex = 5;
            this.chkComp4.Text = "4ta Referencia de Comprobante";
            this.chkComp4.UseVisualStyleBackColor = true;
            this.chkComp4.CheckedChanged += new System.EventHandler(this.chkComp4_CheckedChanged);
            // 
            // chkComp5
            // 
            this.chkComp5.AutoSize = true;
            this.chkComp5.Location = new System.Drawing.Point(13, 107);
            this.chkComp5.Name = "chkComp5";
            this.chkComp5.Size = new System.Drawing.Size(177, 17);
            this.chkComp5.TabIndex = 6;
            this.chkComp5.Text = "5ta Referencia de Comprobante";
            this.chkComp5.UseVisualStyleBackColor = true;
            // 
            // chkFecEmision
            // 
            this.chkFecEmision.AutoSize = true;
            this.chkFecEmision.Location = new System.Drawing.Point(13, 130);
            this.chkFecEmision.Name = "chkFecEmision";
            this.chkFecEmision.Size = new System.Drawing.Size(231, 17);
            this.chkFecEmision.TabIndex = 7;
            this.chkFecEmision.Text = "Fecha de emisión o de facturación del Ente";
            this.chkFecEmision.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(2, 176);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(491, 44);
            this.button1.TabIndex = 20;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkFecVigencia
            // 
            this.chkFecVigencia.AutoSize = true;
            this.chkFecVigencia.Location = new System.Drawing.Point(13, 153);
            this.chkFecVigencia.Name = "chkFecVigencia";
            this.chkFecVigencia.Size = new System.Drawing.Size(196, 17);
            this.chkFecVigencia.TabIndex = 8;
            this.chkFecVigencia.Text = "Fecha de vigencia del comprobante";
            this.chkFecVigencia.UseVisualStyleBackColor = true;
            // 
            // chkPeriodo
            // 
            this.chkPeriodo.AutoSize = true;
            this.chkPeriodo.Location = new System.Drawing.Point(252, 15);
            this.chkPeriodo.Name = "chkPeriodo";
            this.chkPeriodo.Size = new System.Drawing.Size(168, 17);
            this.chkPeriodo.TabIndex = 11;
            this.chkPeriodo.Text = "Período o cuota que se cobra";
            this.chkPeriodo.UseVisualStyleBackColor = true;
            // 
            // chkFecha1
            // 
            this.chkFecha1.AutoSize = true;
            this.chkFecha1.Location = new System.Drawing.Point(252, 38);
            this.chkFecha1.Name = "chkFecha1";
            this.chkFecha1.Size = new System.Drawing.Size(102, 17);
            this.chkFecha1.TabIndex = 13;
            this.chkFecha1.Text = "1er Vencimiento";
            this.chkFecha1.UseVisualStyleBackColor = true;
            this.chkFecha1.CheckedChanged += new System.EventHandler(this.chkFecha1_CheckedChanged);
            // 
            // chkFecha2
            // 
            this.chkFecha2.AutoSize = true;
            this.chkFecha2.Location = new System.Drawing.Point(252, 61);
            this.chkFecha2.Name = "chkFecha2";
            this.chkFecha2.Size = new System.Drawing.Size(105, 17);
            this.chkFecha2.TabIndex = 14;
            this.chkFecha2.Text = "2do Vencimiento";
            this.chkFecha2.UseVisualStyleBackColor = true;
            this.chkFecha2.CheckedChanged += new System.EventHandler(this.chkFecha2_CheckedChanged);
            // 
            // chkFecha3
            // 
            this.chkFecha3.AutoSize = true;
            this.chkFecha3.Location = new System.Drawing.Point(252, 84);
            this.chkFecha3.Name = "chkFecha3";
            this.chkFecha3.Size = new System.Drawing.Size(102, 17);
            this.chkFecha3.TabIndex = 15;
            this.chkFecha3.Text = "3er Vencimiento";
            this.chkFecha3.UseVisualStyleBackColor = true;
            // 
            // chkImporteMin
            // 
            this.chkImporteMin.AutoSize = true;
            this.chkImporteMin.Location = new System.Drawing.Point(252, 107);
            this.chkImporteMin.Name = "chkImporteMin";
            this.chkImporteMin.Size = new System.Drawing.Size(137, 17);
            this.chkImporteMin.TabIndex = 16;
            this.chkImporteMin.Text = "Importe mínimo a pagar";
            this.chkImporteMin.UseVisualStyleBackColor = true;
            // 
            // chkFechaProxVto
            // 
            this.chkFechaProxVto.AutoSize = true;
            this.chkFechaProxVto.Location = new System.Drawing.Point(252, 130);
            this.chkFechaProxVto.Name = "chkFechaProxVto";
            this.chkFechaProxVto.Size = new System.Drawing.Size(170, 17);
            this.chkFechaProxVto.TabIndex = 17;
            this.chkFechaProxVto.Text = "Fecha de próximo vencimiento";
            this.chkFechaProxVto.UseVisualStyleBackColor = true;
            // 
            // chkMarcaBaja
            // 
            this.chkMarcaBaja.AutoSize = true;
            this.chkMarcaBaja.Location = new System.Drawing.Point(252, 153);
            this.chkMarcaBaja.Name = "chkMarcaBaja";
            this.chkMarcaBaja.Size = new System.Drawing.Size(94, 17);
            this.chkMarcaBaja.TabIndex = 18;
            this.chkMarcaBaja.Text = "Marca de baja";
            this.chkMarcaBaja.UseVisualStyleBackColor = true;
            // 
            // frmOpciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 223);
            this.Controls.Add(this.chkMarcaBaja);
            this.Controls.Add(this.chkFechaProxVto);
            this.Controls.Add(this.chkImporteMin);
            this.Controls.Add(this.chkFecha3);
            this.Controls.Add(this.chkFecha2);
            this.Controls.Add(this.chkFecha1);
            this.Controls.Add(this.chkPeriodo);
            this.Controls.Add(this.chkFecVigencia);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkFecEmision);
            this.Controls.Add(this.chkComp5);
            this.Controls.Add(this.chkComp4);
            this.Controls.Add(this.chkComp3);
            this.Controls.Add(this.chkComp2);
            this.Controls.Add(this.chk2daRef);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOpciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opciones";
            this.Load += new System.EventHandler(this.frmOpciones_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chk2daRef;
        private System.Windows.Forms.CheckBox chkComp2;
        private System.Windows.Forms.CheckBox chkComp3;
        private System.Windows.Forms.CheckBox chkComp4;
        private System.Windows.Forms.CheckBox chkComp5;
        private System.Windows.Forms.CheckBox chkFecEmision;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox chkFecVigencia;
        private System.Windows.Forms.CheckBox chkPeriodo;
        private System.Windows.Forms.CheckBox chkFecha1;
        private System.Windows.Forms.CheckBox chkFecha2;
        private System.Windows.Forms.CheckBox chkFecha3;
        private System.Windows.Forms.CheckBox chkImporteMin;
        private System.Windows.Forms.CheckBox chkFechaProxVto;
        private System.Windows.Forms.CheckBox chkMarcaBaja;
    }
}
