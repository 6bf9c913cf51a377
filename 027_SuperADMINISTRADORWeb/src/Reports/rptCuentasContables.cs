/*
 * Prints a catalogue of accounting accounts by filling the detail text boxes by hand, one account
 * per FetchData event. FetchData reads the report's DataSource as an IList<Object> of
 * CuentaContable items and walks it with the counter i. On the first row it loads the type-4
 * EstructuraNivel through the NHibernate session and keeps it for the rest of the run. Each row's
 * key is built with RenderEspacios and RenderCeros. When the counter passes the end of the list,
 * the footer total gets the row count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Reporte del catálogo de cuentas contables.
    /// </summary>
    public class rptCuentasContables : ActiveReport
    {
        /// <summary>
        /// Session supplied by the caller and used only for the one structure query; it is not
        /// closed by this class.
        /// </summary>
        private NHibernate.ISession db;
        /// <summary>
        /// Index of the next DataSource item, and also the final row count shown in the footer;
        /// never reset, so an instance serves one run.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// True until the first row loads est, so the query runs once per instance.
        /// </summary>
        private bool buscarEstructura = true;
        /// <summary>
        /// Level structure whose NombresNiveles give the digit count for each level's key.
        /// </summary>
        private EstructuraNivel est;

        public rptCuentasContables(NHibernate.ISession db)
        {
            InitializeComponent();
            this.db = db;
        }

        #region ActiveReports Designer generated code
        private PageHeader pageHeader = null;
        private Detail detail = null;
        private PageFooter pageFooter = null;
        private GroupHeader groupHeader1 = null;
        private GroupFooter groupFooter1 = null;
        private Label label44 = null;
        private TextBox txtTotalRegistros = null;
        private TextBox txtBalanceResultado;
        private TextBox txtCuentaSubcuenta;
        private TextBox txtRubro;
        private TextBox txtSubrubro;
        private TextBox txtSubsubrubro;
        private TextBox txtNaturaleza;
        private TextBox txtConceptoGastos;
        private TextBox txtCuentaSA;
        private TextBox txtClasesCentros;
        private Label label8;
        private Line line2;
        private TextBox textBox43;
        private TextBox textBox10;
        private TextBox textBox41;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox txtClave;
        private TextBox textBox2;
        #endregion

        /// <summary>
        /// Exceptions thrown while filling a row are caught and ignored, so the controls keep
        /// whatever text they already held.
        /// </summary>
        private void rptCuentasContables_FetchData(object sender, FetchEventArgs eArgs)
        {
            /*Lógica para estructuras de niveles */
            try
            {

                // Once i equals the list length, the else branch writes i as the total instead of
                // filling a row.
                if (i < ((IList<Object>)((ActiveReport)sender).DataSource).Count)
                {
                    Object item = ((IList<Object>)((ActiveReport)sender).DataSource)[i];

                    NHibernate.IQuery qu;
                    if (buscarEstructura)
                    {
                        buscarEstructura = false;
                        qu = this.db.CreateQuery("from EstructuraNivel as estr where estr.Tipo = 4"); //la estructura 4 son las cuentas contables
                        est = qu.UniqueResult<EstructuraNivel>();
                    }
                    if (((CuentaContable)item).BalanceResultado != null)
                        txtBalanceResultado.Text = ((CuentaContable)item).BalanceResultado.Nombre;
                    else
                        txtBalanceResultado.Text = "";
                    if (((CuentaContable)item).RubroTotal != null)
                        txtRubro.Text = ((CuentaContable)item).RubroTotal.Nombre;
                    else
                        txtRubro.Text = "";
                    if (((CuentaContable)item).Subrubrosubtotal != null)
                        txtSubrubro.Text = ((CuentaContable)item).Subrubrosubtotal.Nombre;
                    else
                        txtSubrubro.Text = "";
                    if (((CuentaContable)item).Subsubrubro != null)
                        txtSubsubrubro.Text = ((CuentaContable)item).Subsubrubro.Nombre;
                    else
                        txtSubsubrubro.Text = "";
                    if (((CuentaContable)item).NaturalezaDelSaldo != null)
                    {

                        // 1 gives "Deudora", any other positive value gives "Acreedora", and null,
                        // zero or negative gives empty text.
                        if (((CuentaContable)item).NaturalezaDelSaldo > 0)
                            txtNaturaleza.Text = ((CuentaContable)item).NaturalezaDelSaldo == 1 ? "Deudora" : "Acreedora";
                        else
                            txtNaturaleza.Text = "";
                    }
                    else
                        txtNaturaleza.Text = "";
                    if (((CuentaContable)item).CuentaSA != null)
                        txtCuentaSA.Text = ((CuentaContable)item).CuentaSA.ToString();
                    if (((CuentaContable)item).ConceptoGasto != null)
                        txtConceptoGastos.Text = ((CuentaContable)item).ConceptoGasto.Nombre;
                    else
                        txtConceptoGastos.Text = "";
                    // 1 shows "Cuenta", any larger value shows "Subcuentas", and zero or less
                    // shows nothing.
                    if (((CuentaContable)item).CuentaSubCuenta > 0)
                        txtCuentaSubcuenta.Text = ((CuentaContable)item).CuentaSubCuenta == 1 ? "Cuenta" : "Subcuentas";
                    else
                        txtCuentaSubcuenta.Text = "";
                    // Cleared first because the control is reused for every row and the loop
                    // appends to it.
                    txtClasesCentros.Text = "";
                    foreach (ClaseCentroCosto cc in ((CuentaContable)item).ClaseCentroCosto)
                    {
                        // Keys below 10 get a leading zero; for keys 3 and 12 this yields "03,12,"
                        // before the trailing comma is trimmed.
                        txtClasesCentros.Text += (cc.Clave > 9 ? cc.Clave.ToString() : "0" + cc.Clave.ToString()) + ",";
                    }
                    if (txtClasesCentros.Text != "")
                        txtClasesCentros.Text = txtClasesCentros.Text.Substring(0, txtClasesCentros.Text.Length - 1);

                    // Level numbers are 1-based, hence the -1 index. For a numeric key 12 at level
                    // 3 whose level has 4 digits, this gives four spaces plus "0012".
                    txtClave.Text = this.RenderEspacios(((Nivel)((CuentaContable)item)).NumeroNivel) + ((Nivel)((CuentaContable)item)).Clave.ToString(this.RenderCeros(est.NombresNiveles[((Nivel)((CuentaContable)item)).NumeroNivel - 1].NumeroDigitos));

                    // Advanced only after a row is filled, so a row that throws is read again on
                    // the next event.
                    i++;

                }
                else
                    txtTotalRegistros.Text = i.ToString();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Builds a custom numeric format of nCeros zeros, e.g. 4 gives "0000"; zero or less gives
        /// an empty string.
        /// </summary>
        private string RenderCeros(int nCeros)
        {
            string ceros = "";
            for (int i = 0; i < nCeros; i++)
            {
                ceros += "0";
            }
            return ceros;
        }

        private string RenderEspacios(int nivel)
        {
            string espacios = "";
            // Two spaces per level below the first: level 1 gets none, level 3 gets four; level 0
            // or less gives none.
            nivel = (nivel - 1) * 2;
            for (int i = 0; i < nivel; i++)
            {
                espacios += " ";
            }
            return espacios;
        }

        /// <summary>
        /// Empty handler; the counter and the structure flag are not reset here.
        /// </summary>
        private void rptCuentasContables_ReportStart(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases nothing of its own; the NHibernate session stays with the caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release the managed resources you added in
                // the constructor.  

                // Note: Do not reference controls that have been
                // initialized in the InitializeComponent method.
                // For example, if you open an external file in
                // the constructor, you may clean up the Stream object here.

            }
            base.Dispose(disposing); // Always call the base Dispose method
        }
        #region ActiveReports Designer generated code
        /// <summary>
        /// Lays out the sections with sizes in inches. The group header holds the "Cuenta
        /// Contable:" label. The detail holds label boxes beside the value boxes that FetchData
        /// fills. The group footer holds the count and a rule. The designer wires FetchData and
        /// ReportStart here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCuentasContables));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtBalanceResultado = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaSubcuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtRubro = new DataDynamics.ActiveReports.TextBox();
            this.txtSubrubro = new DataDynamics.ActiveReports.TextBox();
            this.txtSubsubrubro = new DataDynamics.ActiveReports.TextBox();
            this.txtNaturaleza = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoGastos = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaSA = new DataDynamics.ActiveReports.TextBox();
            this.txtClasesCentros = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.label44 = new DataDynamics.ActiveReports.Label();
            this.txtTotalRegistros = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalanceResultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaSubcuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubrubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubsubrubro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaturaleza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoGastos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaSA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClasesCentros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtBalanceResultado,
            this.txtCuentaSubcuenta,
            this.txtRubro,
            this.txtSubrubro,
            this.txtSubsubrubro,
            this.txtNaturaleza,
            this.txtConceptoGastos,
            this.txtCuentaSA,
            this.txtClasesCentros,
            this.textBox43,
            this.textBox10,
            this.textBox41,
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.txtClave,
            this.textBox2});
            this.detail.Height = 1.114773F;
            this.detail.Name = "detail";
            // 
            // txtBalanceResultado
            // 
            this.txtBalanceResultado.Height = 0.14F;
            this.txtBalanceResultado.Left = 1.23F;
            this.txtBalanceResultado.MultiLine = false;
            this.txtBalanceResultado.Name = "txtBalanceResultado";
            this.txtBalanceResultado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtBalanceResultado.Text = "\r\n";
            this.txtBalanceResultado.Top = 0.15F;
            this.txtBalanceResultado.Width = 2.505F;
            // 
            // txtCuentaSubcuenta
            // 
            this.txtCuentaSubcuenta.Height = 0.14F;
            this.txtCuentaSubcuenta.Left = 5.199F;
            this.txtCuentaSubcuenta.MultiLine = false;
            this.txtCuentaSubcuenta.Name = "txtCuentaSubcuenta";
            this.txtCuentaSubcuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtCuentaSubcuenta.Text = "\r\n";
            this.txtCuentaSubcuenta.Top = 0.15F;
            this.txtCuentaSubcuenta.Width = 2.799F;
            // 
            // txtRubro
            // 
            this.txtRubro.Height = 0.14F;
            this.txtRubro.Left = 0.7600001F;
            this.txtRubro.MultiLine = false;
            this.txtRubro.Name = "txtRubro";
            this.txtRubro.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtRubro.Text = "\r\n";
            this.txtRubro.Top = 0.29F;
            this.txtRubro.Width = 2.965F;
            // 
            // txtSubrubro
            // 
            this.txtSubrubro.Height = 0.14F;
            this.txtSubrubro.Left = 5.199F;
            this.txtSubrubro.MultiLine = false;
            this.txtSubrubro.Name = "txtSubrubro";
            this.txtSubrubro.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtSubrubro.Text = "\r\n";
            this.txtSubrubro.Top = 0.29F;
            this.txtSubrubro.Width = 2.799F;
            // 
            // txtSubsubrubro
            // 
            this.txtSubsubrubro.Height = 0.14F;
            this.txtSubsubrubro.Left = 0.7600001F;
            this.txtSubsubrubro.MultiLine = false;
            this.txtSubsubrubro.Name = "txtSubsubrubro";
            this.txtSubsubrubro.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtSubsubrubro.Text = "\r\n";
            this.txtSubsubrubro.Top = 0.44F;
            this.txtSubsubrubro.Width = 2.965F;
            // 
            // txtNaturaleza
            // 
            this.txtNaturaleza.Height = 0.14F;
            this.txtNaturaleza.Left = 5.199F;
            this.txtNaturaleza.MultiLine = false;
            this.txtNaturaleza.Name = "txtNaturaleza";
            this.txtNaturaleza.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtNaturaleza.Text = "\r\n";
            this.txtNaturaleza.Top = 0.44F;
            this.txtNaturaleza.Width = 2.799F;
            // 
            // txtConceptoGastos
            // 
            this.txtConceptoGastos.Height = 0.14F;
            this.txtConceptoGastos.Left = 1.85F;
            this.txtConceptoGastos.MultiLine = false;
            this.txtConceptoGastos.Name = "txtConceptoGastos";
            this.txtConceptoGastos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtConceptoGastos.Text = "\r\n";
            this.txtConceptoGastos.Top = 0.581F;
            this.txtConceptoGastos.Width = 1.875F;
            // 
            // txtCuentaSA
            // 
            this.txtCuentaSA.Height = 0.14F;
            this.txtCuentaSA.Left = 5.199F;
            this.txtCuentaSA.MultiLine = false;
            this.txtCuentaSA.Name = "txtCuentaSA";
            this.txtCuentaSA.OutputFormat = resources.GetString("txtCuentaSA.OutputFormat");
            this.txtCuentaSA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; white-sp" +
                "ace: inherit; ddo-char-set: 1";
            this.txtCuentaSA.Text = "\r\n";
            this.txtCuentaSA.Top = 0.581F;
            this.txtCuentaSA.Width = 2.799F;
            // 
            // txtClasesCentros
            // 
            this.txtClasesCentros.Height = 0.14F;
            this.txtClasesCentros.Left = 1.645F;
            this.txtClasesCentros.Name = "txtClasesCentros";
            this.txtClasesCentros.OutputFormat = resources.GetString("txtClasesCentros.OutputFormat");
            this.txtClasesCentros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.txtClasesCentros.Text = null;
            this.txtClasesCentros.Top = 0.731F;
            this.txtClasesCentros.Width = 6.353F;
            // 
            // textBox43
            // 
            this.textBox43.CanGrow = false;
            this.textBox43.Height = 0.06F;
            this.textBox43.Left = 0F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0.9960001F;
            this.textBox43.Width = 7.998F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 1.192093E-07F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox10.Text = "Alta/Cambio/Baja:\r\n";
            this.textBox10.Top = 0.8519999F;
            this.textBox10.Width = 1.033F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "InformacionGenerica.InfoFormatoReporte";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.053F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = "Alta";
            this.textBox41.Top = 0.8520001F;
            this.textBox41.Width = 6.945F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox11.Text = "Balance o Resultado:";
            this.textBox11.Top = 0.15F;
            this.textBox11.Width = 1.21F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 3.816F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox12.Text = "Cta. o SubCta. en estado:";
            this.textBox12.Top = 0.15F;
            this.textBox12.Width = 1.363F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.152557E-07F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox13.Text = "Rubro o total:";
            this.textBox13.Top = 0.29F;
            this.textBox13.Width = 0.7399993F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 3.816F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox14.Text = "Subrubro o Subtotal:";
            this.textBox14.Top = 0.29F;
            this.textBox14.Width = 1.363F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox15.Text = "Subsubrubro:";
            this.textBox15.Top = 0.44F;
            this.textBox15.Width = 0.74F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 3.816F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox16.Text = "Nat. del saldo:";
            this.textBox16.Top = 0.44F;
            this.textBox16.Width = 1.363F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 0F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox17.Text = "Nivel Inic. de Cuentas para manejar:";
            this.textBox17.Top = 0.581F;
            this.textBox17.Width = 1.831F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 3.816F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox18.Text = "Cuenta SA:";
            this.textBox18.Top = 0.581F;
            this.textBox18.Width = 1.363F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 2.384186E-07F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox19.Text = "Clases de Centros de Costo:";
            this.textBox19.Top = 0.7310001F;
            this.textBox19.Width = 1.625F;
            // 
            // txtClave
            // 
            this.txtClave.Height = 0.14F;
            this.txtClave.Left = 0F;
            this.txtClave.Name = "txtClave";
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 1.442F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "Nombre";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 1.47F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox2.Text = "Alta";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 6.528F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label8});
            this.groupHeader1.Height = 0.155F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // label8
            // 
            this.label8.Height = 0.15F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label8.Text = "Cuenta Contable:";
            this.label8.Top = 0F;
            this.label8.Width = 1.442F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label44,
            this.txtTotalRegistros,
            this.line2});
            this.groupFooter1.Height = 0.1979167F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // label44
            // 
            this.label44.Height = 0.14F;
            this.label44.HyperLink = null;
            this.label44.Left = 0F;
            this.label44.Name = "label44";
            this.label44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label44.Text = "No. Cuentas Contables:";
            this.label44.Top = 0.032F;
            this.label44.Width = 1.32F;
            // 
            // txtTotalRegistros
            // 
            this.txtTotalRegistros.DataField = "Id";
            this.txtTotalRegistros.Height = 0.14F;
            this.txtTotalRegistros.Left = 1.361F;
            this.txtTotalRegistros.Name = "txtTotalRegistros";
            this.txtTotalRegistros.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtTotalRegistros.Text = null;
            this.txtTotalRegistros.Top = 0.032F;
            this.txtTotalRegistros.Width = 0.739F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 8.083F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.083F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // rptCuentasContables
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.083F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptCuentasContables_FetchData);
            this.ReportStart += new System.EventHandler(this.rptCuentasContables_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtBalanceResultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaSubcuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubrubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubsubrubro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaturaleza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoGastos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaSA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClasesCentros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
