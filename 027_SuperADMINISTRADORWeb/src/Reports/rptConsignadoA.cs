/*
 * Prints one block per ConsignadoA record in an ActiveReports report, with a header title above
 * them. Most detail text boxes fill themselves from DataField paths, while the three contact lines
 * are filled in code. On each detail Format event the handler reads the bound Id, finds the
 * matching object in the report's DataSource, and writes its contacts into slots chosen by their
 * Orden value. The DataSource must therefore be a List<object> holding ConsignadoA items.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Web;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptConsignadoA : DataDynamics.ActiveReports.ActiveReport
    {
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.TextBox txtTipoSAT;
		private DataDynamics.ActiveReports.TextBox txtRFC;
		private DataDynamics.ActiveReports.TextBox txtDireccion;
		private DataDynamics.ActiveReports.TextBox txtEntreCalle;
		private DataDynamics.ActiveReports.TextBox txtTelefono;
		private DataDynamics.ActiveReports.TextBox txtInternet;
		private DataDynamics.ActiveReports.TextBox txtCURP;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.TextBox txtCliente;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox txtContacto1;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox txtContacto2;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox txtContacto3;
		private DataDynamics.ActiveReports.TextBox txtId;
		private DataDynamics.ActiveReports.TextBox textBox8;
        public rptConsignadoA()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}

        public rptConsignadoA(string titulo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This must follow InitializeComponent, which creates txtCliente; the title replaces
            // the default header text "Cliente".
            txtCliente.Text = titulo;

        }

        private void detail_Format(object sender, EventArgs e)
        {           
            // txtId is bound to the Id field, so here it holds the current record's key;
            // Convert.ToInt32 returns 0 for null text and throws on non-numeric text.
            int id = Convert.ToInt32(txtId.Text);
            ConsignadoA persona = obtenerPersonaEmbarcaPorId(id);

            // Cleared for each record so that a record with fewer contacts shows no leftovers from
            // the previous one.
            txtContacto1.Text = "";
            txtContacto2.Text = "";
            txtContacto3.Text = "";

            if (persona.Contactos != null)
            {
                foreach (Contacto con in persona.Contactos)
                {
                    DataDynamics.ActiveReports.TextBox txt = new DataDynamics.ActiveReports.TextBox();
                    // Orden 1 to 3 picks a slot; any other value leaves txt as the unattached box
                    // created above, so that contact is not printed. A repeated Orden overwrites
                    // the earlier one.
                    switch (con.Orden)
                    {
                        case 1:
                            txt = txtContacto1;
                            break;
                        case 2:
                            txt = txtContacto2;
                            break;
                        case 3:
                            txt = txtContacto3;
                            break;
                    }
                    txt.Text = con.ContactoFormatoReporte;
                }
            }
        }

        /// <summary>
        /// Linear scan that returns the first item with a matching Id, or a new ConsignadoA rather
        /// than null when nothing matches.
        /// </summary>
        private ConsignadoA obtenerPersonaEmbarcaPorId(int id)
        {
            ConsignadoA persona = new ConsignadoA();
            // Throws InvalidCastException if DataSource is not a List<object> or holds items that
            // are not ConsignadoA.
            List<object> lista = (List<object>)DataSource;
            foreach (ConsignadoA m in lista)
            {
                if (m.Id == id)
                {
                    persona = m;
                    break;
                }
            }
            return persona;
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		/// <summary>
		/// Sections print in the order they are added here: header, detail, footer.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptConsignadoA));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtTipoSAT = new DataDynamics.ActiveReports.TextBox();
			this.txtRFC = new DataDynamics.ActiveReports.TextBox();
			this.txtDireccion = new DataDynamics.ActiveReports.TextBox();
			this.txtEntreCalle = new DataDynamics.ActiveReports.TextBox();
			this.txtTelefono = new DataDynamics.ActiveReports.TextBox();
			this.txtInternet = new DataDynamics.ActiveReports.TextBox();
			this.txtCURP = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.txtContacto1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.txtContacto2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.txtContacto3 = new DataDynamics.ActiveReports.TextBox();
			this.txtId = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.txtCliente = new DataDynamics.ActiveReports.TextBox();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoSAT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRFC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntreCalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtInternet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCURP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContacto1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContacto2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContacto3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.txtClave,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.txtNombre,
            this.txtTipoSAT,
            this.txtRFC,
            this.txtDireccion,
            this.txtEntreCalle,
            this.txtTelefono,
            this.txtInternet,
            this.txtCURP,
            this.textBox7,
            this.txtContacto1,
            this.textBox9,
            this.txtContacto2,
            this.textBox11,
            this.txtContacto3,
            this.txtId,
            this.textBox8});
			this.detail.Height = 1.122166F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.13F;
			this.textBox1.Left = 0.05F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox1.Text = "Clave:";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.854F;
			// 
			// txtClave
			// 
			this.txtClave.DataField = "Clave";
			this.txtClave.Height = 0.13F;
			this.txtClave.Left = 0.906F;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtClave.Text = null;
			this.txtClave.Top = 0F;
			this.txtClave.Width = 0.51F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.13F;
			this.textBox2.Left = 0.05200024F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox2.Text = "TipoSAT:";
			this.textBox2.Top = 0.11F;
			this.textBox2.Width = 0.854F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.13F;
			this.textBox3.Left = 1.416F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox3.Text = "Nombre:";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.51F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.13F;
			this.textBox4.Left = 2.916F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox4.Text = "RFC:";
			this.textBox4.Top = 0.11F;
			this.textBox4.Width = 0.5F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.13F;
			this.textBox5.Left = 4.374001F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox5.Text = "CURP:";
			this.textBox5.Top = 0.11F;
			this.textBox5.Width = 0.51F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.13F;
			this.textBox6.Left = 0.052F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox6.Text = "Dirección:\r\n";
			this.textBox6.Top = 0.23F;
			this.textBox6.Width = 0.854F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.13F;
			this.textBox12.Left = 0.052F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox12.Text = "Referencia:";
			this.textBox12.Top = 0.34F;
			this.textBox12.Width = 0.854F;
			// 
			// textBox13
			// 
			this.textBox13.Height = 0.13F;
			this.textBox13.Left = 0.052F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox13.Text = "Telefono:";
			this.textBox13.Top = 0.46F;
			this.textBox13.Width = 0.854F;
			// 
			// textBox14
			// 
			this.textBox14.Height = 0.13F;
			this.textBox14.Left = 0.052F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox14.Text = "Internet:";
			this.textBox14.Top = 0.5700001F;
			this.textBox14.Width = 0.854F;
			// 
			// txtNombre
			// 
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.13F;
			this.txtNombre.Left = 1.926F;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0F;
			this.txtNombre.Width = 5.991F;
			// 
			// txtTipoSAT
			// 
			this.txtTipoSAT.DataField = "TipoSAT.Nombre";
			this.txtTipoSAT.Height = 0.13F;
			this.txtTipoSAT.Left = 0.9060003F;
			this.txtTipoSAT.Name = "txtTipoSAT";
			this.txtTipoSAT.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtTipoSAT.Text = null;
			this.txtTipoSAT.Top = 0.11F;
			this.txtTipoSAT.Width = 2.01F;
			// 
			// txtRFC
			// 
			this.txtRFC.DataField = "RFC";
			this.txtRFC.Height = 0.13F;
			this.txtRFC.Left = 3.43F;
			this.txtRFC.Name = "txtRFC";
			this.txtRFC.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtRFC.Text = null;
			this.txtRFC.Top = 0.11F;
			this.txtRFC.Width = 0.958F;
			// 
			// txtDireccion
			// 
			this.txtDireccion.DataField = "Direccion.DireccionFormatoReporte";
			this.txtDireccion.Height = 0.13F;
			this.txtDireccion.Left = 0.906F;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtDireccion.Text = null;
			this.txtDireccion.Top = 0.23F;
			this.txtDireccion.Width = 7.011F;
			// 
			// txtEntreCalle
			// 
			this.txtEntreCalle.DataField = "Direccion.EntreCalle";
			this.txtEntreCalle.Height = 0.13F;
			this.txtEntreCalle.Left = 0.906F;
			this.txtEntreCalle.Name = "txtEntreCalle";
			this.txtEntreCalle.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtEntreCalle.Text = null;
			this.txtEntreCalle.Top = 0.34F;
			this.txtEntreCalle.Width = 7.011F;
			// 
			// txtTelefono
			// 
			this.txtTelefono.DataField = "Direccion.Telefono";
			this.txtTelefono.Height = 0.13F;
			this.txtTelefono.Left = 0.906F;
			this.txtTelefono.Name = "txtTelefono";
			this.txtTelefono.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtTelefono.Text = null;
			this.txtTelefono.Top = 0.46F;
			this.txtTelefono.Width = 7.011F;
			// 
			// txtInternet
			// 
			this.txtInternet.DataField = "Direccion.Internet";
			this.txtInternet.Height = 0.13F;
			this.txtInternet.Left = 0.906F;
			this.txtInternet.Name = "txtInternet";
			this.txtInternet.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtInternet.Text = null;
			this.txtInternet.Top = 0.5700001F;
			this.txtInternet.Width = 7.011F;
			// 
			// txtCURP
			// 
			this.txtCURP.DataField = "CURP";
			this.txtCURP.Height = 0.13F;
			this.txtCURP.Left = 4.884F;
			this.txtCURP.Name = "txtCURP";
			this.txtCURP.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtCURP.Text = null;
			this.txtCURP.Top = 0.11F;
			this.txtCURP.Width = 3.033F;
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.13F;
			this.textBox7.Left = 0.052F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox7.Text = "Contacto 1:";
			this.textBox7.Top = 0.6900001F;
			this.textBox7.Width = 0.854F;
			// 
			// txtContacto1
			// 
			this.txtContacto1.Height = 0.13F;
			this.txtContacto1.Left = 0.906F;
			this.txtContacto1.Name = "txtContacto1";
			this.txtContacto1.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtContacto1.Text = null;
			this.txtContacto1.Top = 0.6900001F;
			this.txtContacto1.Width = 7.011F;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.13F;
			this.textBox9.Left = 0.052F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox9.Text = "Contacto 2:";
			this.textBox9.Top = 0.8F;
			this.textBox9.Width = 0.854F;
			// 
			// txtContacto2
			// 
			this.txtContacto2.Height = 0.13F;
			this.txtContacto2.Left = 0.906F;
			this.txtContacto2.Name = "txtContacto2";
			this.txtContacto2.Style = "font-family: Courier New; font-size: 8.25pt; ddo-char-set: 0";
			this.txtContacto2.Text = null;
			this.txtContacto2.Top = 0.8F;
			this.txtContacto2.Width = 7.011F;
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.13F;
			this.textBox11.Left = 0.052F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.textBox11.Text = "Contacto 3:";
			this.textBox11.Top = 0.92F;
			this.textBox11.Width = 0.854F;
			// 
			// txtContacto3
			// 
			this.txtContacto3.Height = 0.13F;
			this.txtContacto3.Left = 0.906F;
			this.txtContacto3.Name = "txtContacto3";
			this.txtContacto3.Style = "font-family: Courier New; font-size: 8.25pt; ddo-char-set: 0";
			this.txtContacto3.Text = null;
			this.txtContacto3.Top = 0.92F;
			this.txtContacto3.Width = 7.011F;
			// 
			// txtId
			// 
			this.txtId.DataField = "Id";
			this.txtId.Height = 0.148F;
			this.txtId.Left = 0.05000019F;
			this.txtId.Name = "txtId";
			this.txtId.Style = "font-family: Courier New; font-size: 8.25pt; ddo-char-set: 0";
			this.txtId.Text = null;
			this.txtId.Top = 1.62F;
			this.txtId.Width = 0.8559999F;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.06F;
			this.textBox8.Left = 0.052F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Courier New; font-size: 8.25pt; ddo-char-set: 0";
			this.textBox8.Text = null;
			this.textBox8.Top = 1.048F;
			this.textBox8.Width = 7.865F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCliente});
			this.reportHeader1.Height = 0.14F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// txtCliente
			// 
			this.txtCliente.Height = 0.13F;
			this.txtCliente.Left = 0F;
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.txtCliente.Text = "Cliente";
			this.txtCliente.Top = 0F;
			this.txtCliente.Width = 7.917F;
			// 
			// reportFooter1
			// 
			this.reportFooter1.Height = 0F;
			this.reportFooter1.Name = "reportFooter1";
			// 
			// rptConsignadoA
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.06F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoSAT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRFC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntreCalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtInternet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCURP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContacto1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContacto2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContacto3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
    }
}
