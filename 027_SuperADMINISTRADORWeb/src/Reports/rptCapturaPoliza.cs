/*
 * Builds a printed ledger-entry report with ActiveReports, grouped by Id. The constructor loads
 * the company through NHibernate to fill the page header. detail_Format then restyles each bound
 * row from hidden flag fields, and FormatearCajas writes the amounts. groupFooter1_Format sums
 * Cargo and Abono for the current Id from the DataSource list. detail_Format saves the last row's
 * type key and date in two fields, and pageFooter_Format copies them into the page footer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptCapturaPoliza : ActiveReport
    {
        
        /// <summary>
        /// Starts false in the constructor and turns true at the first row whose concepto equals
        /// ConceptoPoliza. It stays true for the rest of the run, so later matching rows are
        /// blanked.
        /// </summary>
        private bool _renglonConceptoRepetido;
        private int _idEmpresa;

        
        /// <summary>
        /// Written by each detail row and read by pageFooter_Format, so the footer shows the last
        /// row formatted before it.
        /// </summary>
        private string _polizaDetail;
        private string _polizaFechaDetail;

        public rptCapturaPoliza(ISession db, int idEmpresa, bool imprimirRFC, bool imprimirSucursal, bool imprimirFechayHora, string nombreReporte, bool imprimirPaginado = true)
        {
            // Must run first, because every control the constructor touches is created here.
            InitializeComponent();
            #region Constructor: Arma el encabezado del reporte

            _renglonConceptoRepetido = false;

            _idEmpresa = idEmpresa;

            var empresaCriteria = db.CreateCriteria(typeof(EmpresaDTO))
                .Add(Restrictions.Eq("Id", idEmpresa));
            // UniqueResult gives null when no company has this Id, and the dereference on the next
            // line would then fail, so idEmpresa must exist.
            var empresa = (EmpresaDTO)empresaCriteria.UniqueResult();

            var nombreEmpresa = empresa.Nombre;
            var rfc = imprimirRFC ? string.Format("R.F.C. {0}", empresa.Rfc) : "";
            txtRFC.Text = (imprimirRFC ? string.Format("R.F.C. {0}", empresa.Rfc) : "");
            txtRFC.Visible = imprimirRFC;
            // An empty or null company name falls back to the fixed product title.
            lblEmpresa.Text = (!string.IsNullOrEmpty(nombreEmpresa) ? nombreEmpresa : "SuperADMINISTRADOR");
            // Uses the current culture's default date-time format.
            lblFecha.Text = DateTime.Now.ToString();
            lblFecha.Visible = imprimirFechayHora;
            lblSucursal.Visible = imprimirSucursal;

            _polizaDetail = "";
            _polizaFechaDetail = "";

            // These four controls make up the "Hoja: N de M" counter, so they are hidden or shown
            // together.
            label2.Visible = imprimirPaginado;
            txtN.Visible = imprimirPaginado;
            label1.Visible = imprimirPaginado;
            txtM.Visible = imprimirPaginado;


            #endregion

        }

        
        private void detail_Format(object sender, EventArgs e)
        {
            // DataSource is read as dynamic, so it needs a Count member at run time. An empty
            // source leaves each control as the designer set it.
            if (((dynamic)DataSource).Count > 0) 
            {
                var esConceptoUltimoNivel = Convert.ToBoolean(txtEsConceptoUltimoNivel.Value);
                var esSumaParcial = Convert.ToBoolean(txtEsSumaParcial.Value);
                var esLineaParcialSuma = Convert.ToBoolean(txtEsLineaParcialSuma.Value);

                #region Formatear Altura de Renglón

                List<TextBox> cajas = new List<TextBox>{
                    txtCuentaContable, 
                    txtConcepto, 
                    txtParcial, 
                    txtDebe, 
                    txtHaber,
                    textBox8
                };

                foreach (var caja in cajas)
                {
                    // Level-1 rows that are not last-level keep the tall layout: top 0.1 and
                    // height 0.17 inside a 0.28 row. Any other row is compacted to top 0 and
                    // height 0.12. NumeroNivel must convert to a non-negative integer.
                    caja.Location = (Convert.ToUInt32(txtNumeroNivel.Value) != 1 || esConceptoUltimoNivel) ? new PointF(caja.Location.X, 0) : new PointF(caja.Location.X, 0.1F);
                    caja.Height = (Convert.ToUInt32(txtNumeroNivel.Value) != 1 || esConceptoUltimoNivel) ? 0.12F : 0.17F;
                    // The amount and key boxes and txtCapturaSAT are shown in opposite cases: a
                    // row prints one or the other.
                    caja.Visible = txtCapturaSAT.Value.ToString() == "";
                    // The line's Y follows the box's new top. A compact row (Y 0) gives 0.12, and
                    // a tall row (Y 0.1) gives 0.22.
                    lnSumaParcial.Location = new PointF(lnSumaParcial.Location.X, (caja.Location.Y == 0 ? 0.12F : 0.22F));
                }

                // A null bound value converts to 0, which FormatearCajas then prints as blank.
                var valorParcial = Convert.ToDecimal(_cajaParcialValor.Value);
                var valorDebe = Convert.ToDecimal(_cajaDebeValor.Value);
                var valorHaber = Convert.ToDecimal(_cajaHaberValor.Value);

                var valoresMontos = new List<decimal> { valorParcial, valorDebe, valorHaber };
                var cajasMontos = new List<TextBox> { txtParcial, txtDebe, txtHaber};

                FormatearCajas(valoresMontos, cajasMontos);

                #endregion

                #region Formatear la altura y el tipo de letra de cada línea específica del detalle

                //Altura del Renglón
                detail.Height = (Convert.ToUInt32(txtNumeroNivel.Value) != 1 || esConceptoUltimoNivel) ? 0.12F : 0.28F;

                txtAsteriscos.Visible = esSumaParcial;
                
                // Only tall level-1 rows get the underline, and both styles drop the designer's
                // bold.
                txtConcepto.Style = (Convert.ToUInt32(txtNumeroNivel.Value) != 1 || esConceptoUltimoNivel) ? "font-family: 'Courier New'; font-size: 8.7pt; text-align: left;" : "font-family: Courier New; font-size: 8.7pt; text-align: left; text-decoration: underline";

                // Last-level rows that have an account key show it right-aligned.
                txtCuentaContable.Style = (esConceptoUltimoNivel && !string.IsNullOrEmpty(txtCuentaContable.Text)) ? "font-family: Courier New; font-size: 8.7pt; text-align: right;" : "font-family: Courier New; font-size: 8.7pt; text-align: left;";

                #endregion

                #region Caja de Captura SAT

                txtCapturaSAT.Visible = txtCapturaSAT.Value.ToString() != "";
                if (txtCapturaSAT.Visible)
                {
                    // The designer placed this box at 0.856; it is moved to the top so it fits the
                    // compact row.
                    txtCapturaSAT.Location = new PointF(txtCapturaSAT.Location.X, 0);
                    txtCapturaSAT.Height = 0.12F;
                }

                #endregion

                #region Ocultar o Mostrar Concepto el Renglón

                // The check comes before the flag is set, so the first matching row keeps its
                // concepto and only later matches are blanked.
                if(_renglonConceptoRepetido)
                {
                    txtConcepto.Value = (txtConceptoPoliza.Value.ToString().ToLower() == txtConcepto.Value.ToString().ToLower()) ? "" : 
                        txtConcepto.Value.ToString();
                    
                }
                if (txtConceptoPoliza.Value.ToString().ToLower() == txtConcepto.Value.ToString().ToLower())
                {
                    _renglonConceptoRepetido = true;
                }

                #endregion

                #region Obtener el valor del tipo de Póliza y encolar para imprimirlo

                _polizaDetail = txtPolizaTipoClaveDetail.Text;
                _polizaFechaDetail = txtFechaRenderDetail.Text;

                #endregion

                #region Mostrar lineas de suma parcial

                lnSumaParcial.Visible = esLineaParcialSuma;

                #endregion
            }
        }

        /// <summary>
        /// Sums only the rows whose Id equals the group's hidden txtId. For example, rows with Id 5
        /// and Cargo 100 and 50 give totalDebe 150.
        /// </summary>
        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // A direct cast, so a DataSource of any other type throws here instead of reaching the
            // null check.
            var lista = (List<PolizaDTO>)DataSource;

            if (lista != null)
            {
                var totalDebe = lista.Where(f => f.Id == Convert.ToInt32(this.txtId.Value)).Sum(f => f.Cargo);
                var totalHaber = lista.Where(f => f.Id == Convert.ToInt32(this.txtId.Value)).Sum(f => f.Abono);

                var valores = new List<decimal> { totalDebe, totalHaber };
                var cajasMontos = new List<TextBox> { txtTotalDebe, txtTotalHaber };

                FormatearCajas(valores, cajasMontos);
            }
        }

        /// <summary>
        /// Both lists run in parallel by index, and _cajas needs at least as many entries as
        /// _valores. Zero prints as empty, negatives print in red, and -1234.5 prints as
        /// "-1,234.50".
        /// </summary>
        private void FormatearCajas(List<decimal> _valores, List<TextBox> _cajas)
        {
            for (int i = 0; i < _valores.Count; i++)
            {
                _cajas[i].Value = (_valores[i] == 0) ? "" : _valores[i].ToString("#,##0.00");
                _cajas[i].ForeColor = (_valores[i] < 0) ? Color.Red : Color.Black;
            }
        }

        /// <summary>
        /// Runs after the page's detail rows, so it shows the type key and date saved by the last
        /// of them.
        /// </summary>
        private void pageFooter_Format(object sender, EventArgs e)
        {
            txtPolizaTipoClave.Value = _polizaDetail;
            txtFechaRender.Value = _polizaFechaDetail;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private PageHeader pageHeader;
        private Detail detail;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;

        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox lblEmpresa;
        private TextBox txtRFC;
        private Label lblNombreReporte;
        private Label lblFecha;
        private Label lblSucursal;
        private TextBox textBox1;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox txtCuentaContable;
        private TextBox txtConcepto;

        private TextBox txtParcial;
        private TextBox txtDebe;
        private TextBox txtHaber;


        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox txtTotalDebe;
        private TextBox txtTotalHaber;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;

        private TextBox txtPolizaTipoClave;
        private TextBox txtFechaRender;
        private Label label2;
        private TextBox txtN;
        private Label label1;
        private TextBox txtM;

        private TextBox txtPolizaTipoClaveDetail;
        private TextBox txtFechaRenderDetail;

        /// <summary>
        /// Hidden bound boxes such as this one carry the per-row level and flags that detail_Format
        /// reads.
        /// </summary>
        private TextBox txtNumeroNivel;
        private Line line1;
        private Line line2;

        private TextBox textBox8;
        private TextBox txtAsteriscos;

        /// <summary>
        /// Bound in groupHeader1 to the grouping field Id, and used by groupFooter1_Format to
        /// filter the list.
        /// </summary>
        private TextBox txtId;
        private TextBox textBox7;
        private GroupFooter groupFooter2;
        private TextBox txtEsConceptoUltimoNivel;
        private TextBox txtCapturaSAT;
        private TextBox _cajaParcialValor;
        private TextBox _cajaDebeValor;
        private TextBox _cajaHaberValor;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox txtEsSumaParcial;
        private TextBox txtLineaImpresion;
        public PageFooter pageFooter;
        private GroupHeader groupHeader2;
        private Line lnSumaParcial;
        private TextBox txtEsLineaParcialSuma;
        private TextBox txtConceptoPoliza;
        private TextBox textBox6;

        

        /// <summary>
        /// Creates the sections and hooks the detail, groupFooter1 and pageFooter Format events.
        /// Sections print in this order: page header, header grouped by Id (new page before,
        /// repeated on each page), header showing ConceptoPoliza, detail, an empty footer, totals
        /// footer (printed at the page bottom), page footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptCapturaPoliza));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();

            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursal = new DataDynamics.ActiveReports.Label();
            this.txtRFC = new DataDynamics.ActiveReports.TextBox();
            this.lblNombreReporte = new DataDynamics.ActiveReports.Label();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.txtM = new DataDynamics.ActiveReports.TextBox();

            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCuentaContable = new DataDynamics.ActiveReports.TextBox();
            this.txtConcepto = new DataDynamics.ActiveReports.TextBox();

            this.txtParcial = new DataDynamics.ActiveReports.TextBox();
            this.txtDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroNivel = new DataDynamics.ActiveReports.TextBox();
            this.txtAsteriscos = new DataDynamics.ActiveReports.TextBox();
            this.txtEsConceptoUltimoNivel = new DataDynamics.ActiveReports.TextBox();
            this.txtCapturaSAT = new DataDynamics.ActiveReports.TextBox();
            this._cajaParcialValor = new DataDynamics.ActiveReports.TextBox();
            this._cajaDebeValor = new DataDynamics.ActiveReports.TextBox();
            this._cajaHaberValor = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtEsSumaParcial = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaImpresion = new DataDynamics.ActiveReports.TextBox();
            this.txtPolizaTipoClaveDetail = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaRenderDetail = new DataDynamics.ActiveReports.TextBox();
            this.lnSumaParcial = new DataDynamics.ActiveReports.Line();
            this.txtEsLineaParcialSuma = new DataDynamics.ActiveReports.TextBox();

            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.txtPolizaTipoClave = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaRender = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();

            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalHaber = new DataDynamics.ActiveReports.TextBox();

            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();

            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtId = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoPoliza = new DataDynamics.ActiveReports.TextBox();

            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
           
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.txtParcial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAsteriscos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsConceptoUltimoNivel)).BeginInit();
            
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaSAT)).BeginInit();
            
            ((System.ComponentModel.ISupportInitialize)(this._cajaParcialValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValor)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsSumaParcial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaTipoClaveDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRenderDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsLineaParcialSuma)).BeginInit();
          
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaTipoClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHaber)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,this.lblSucursal,this.txtRFC,this.lblNombreReporte,this.lblFecha,
            this.label2,this.txtN,this.label1,this.txtM
            });
            this.pageHeader.Height = 0.42F;
            this.pageHeader.Name = "pageHeader";
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.15F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Courier New; font-size: 8pt; font-weight: bold; text-align: center; " +
                "ddo-char-set: 1";
            this.lblEmpresa.Text = "Nombre de la Empresa";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 8.376F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.DataField = "SucursalNombre";
            this.lblSucursal.Height = 0.15F;
            this.lblSucursal.HyperLink = null;
            this.lblSucursal.Left = 0F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Courier New; font-size: 8pt; font-weight: bold; text-align: center; " +
                "ddo-char-set: 1";
            this.lblSucursal.Text = "Sucursal";
            this.lblSucursal.Top = 0.11F;
            this.lblSucursal.Width = 8.376F;

            this.txtRFC.CanGrow = false;
            this.txtRFC.CanShrink = true;
            this.txtRFC.Height = 0.12F;
            this.txtRFC.Left = 0F;
            this.txtRFC.Name = "txtRFC";
            this.txtRFC.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: center; " +
                "ddo-char-set: 1";
            this.txtRFC.Text = "RFC";
            this.txtRFC.Top = 0F;
            this.txtRFC.Visible = false;
            this.txtRFC.Width = 1.591F;
            // 
            // lblNombreReporte
            // 
            this.lblNombreReporte.DataField = "TituloReporte";
            this.lblNombreReporte.Height = 0.15F;
            this.lblNombreReporte.HyperLink = null;
            this.lblNombreReporte.Left = 0F;
            this.lblNombreReporte.Name = "lblNombreReporte";
            this.lblNombreReporte.Style = "font-family: Courier New; font-size: 8pt; font-weight: bold; text-align: center; " +
                "ddo-char-set: 1";
            this.lblNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.lblNombreReporte.Top = 0.27F;
            this.lblNombreReporte.Width = 8.376F;
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.15F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0.4F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30 pm";
            this.lblFecha.Top = 0.105F;
            this.lblFecha.Width = 1.591F;

            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 6.763F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
                "r-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0.08000001F;
            this.label2.Width = 0.5749999F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.15F;
            this.txtN.Left = 7.348001F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
                "r-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0.08000001F;
            this.txtN.Width = 0.32F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 7.690001F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
                "har-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0.08000001F;
            this.label1.Width = 0.207F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.15F;
            this.txtM.Left = 7.971001F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0.08000001F;
            this.txtM.Width = 0.405F;

            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaContable,this.txtConcepto,this.txtParcial,this.txtDebe,this.txtHaber,
            this.txtNumeroNivel,this.txtAsteriscos,this.txtEsConceptoUltimoNivel,this.txtCapturaSAT,this._cajaParcialValor,
            this._cajaDebeValor,this._cajaHaberValor,this.textBox8,this.txtEsSumaParcial,this.txtLineaImpresion,
            this.txtPolizaTipoClaveDetail,this.txtFechaRenderDetail,this.lnSumaParcial,this.txtEsLineaParcialSuma
            });
            this.detail.Height = 0.28F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCuentaContable
            // 
            this.txtCuentaContable.DataField = "Clave";
            this.txtCuentaContable.Height = 0.17F;
            this.txtCuentaContable.Left = 0.02F;
            this.txtCuentaContable.Name = "txtCuentaContable";
            this.txtCuentaContable.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtCuentaContable.Text = null;
            this.txtCuentaContable.Top = 0.1F;
            this.txtCuentaContable.Width = 1.645F;

            this.txtConcepto.DataField = "concepto";
            this.txtConcepto.Height = 0.17F;
            this.txtConcepto.Left = 1.685F;
            this.txtConcepto.MultiLine = false;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Style = "font-family: Courier New; font-size: 8.7pt; font-weight: bold; text-align: left; " +
                "text-decoration: underline";
            this.txtConcepto.Text = null;
            this.txtConcepto.Top = 0.1F;
            this.txtConcepto.Width = 3.185F;
            // 
            // txtParcial
            // 
            this.txtParcial.Height = 0.17F;
            this.txtParcial.Left = 4.977F;
            this.txtParcial.Name = "txtParcial";
            this.txtParcial.OutputFormat = resources.GetString("txtParcial.OutputFormat");
            this.txtParcial.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right; " +
                "text-decoration: none";
            this.txtParcial.Text = null;
            this.txtParcial.Top = 0.1F;
            this.txtParcial.Width = 1.044F;
            // 
            // txtDebe
            // 
            this.txtDebe.Height = 0.17F;
            this.txtDebe.Left = 6.257F;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.OutputFormat = resources.GetString("txtDebe.OutputFormat");
            this.txtDebe.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right; " +
                "text-decoration: none";
            this.txtDebe.Text = null;
            this.txtDebe.Top = 0.1F;
            this.txtDebe.Width = 0.9699998F;
            // 
            // txtHaber
            // 
            this.txtHaber.Height = 0.17F;
            this.txtHaber.Left = 7.288002F;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.OutputFormat = resources.GetString("txtHaber.OutputFormat");
            this.txtHaber.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right; " +
                "text-decoration: none";
            this.txtHaber.Text = null;
            this.txtHaber.Top = 0.1F;
            this.txtHaber.Width = 0.9699998F;

            // 
            // txtNumeroNivel
            // 
            this.txtNumeroNivel.DataField = "NumeroNivel";
            this.txtNumeroNivel.Height = 0.14F;
            this.txtNumeroNivel.Left = 5.547F;
            this.txtNumeroNivel.Name = "txtNumeroNivel";
            this.txtNumeroNivel.OutputFormat = resources.GetString("txtNumeroNivel.OutputFormat");
            this.txtNumeroNivel.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtNumeroNivel.Text = null;
            this.txtNumeroNivel.Top = 1.511F;
            this.txtNumeroNivel.Visible = false;
            this.txtNumeroNivel.Width = 0.8F;
            // 
            // txtAsteriscos
            // 
            this.txtAsteriscos.Height = 0.14F;
            this.txtAsteriscos.Left = 6.087F;
            this.txtAsteriscos.Name = "txtAsteriscos";
            this.txtAsteriscos.OutputFormat = resources.GetString("txtAsteriscos.OutputFormat");
            this.txtAsteriscos.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtAsteriscos.Text = "**";
            this.txtAsteriscos.Top = 0F;
            this.txtAsteriscos.Visible = false;
            this.txtAsteriscos.Width = 0.155F;
            // 
            // txtEsConceptoUltimoNivel
            // 
            this.txtEsConceptoUltimoNivel.DataField = "EsConceptoUltimoNivel";
            this.txtEsConceptoUltimoNivel.Height = 0.14F;
            this.txtEsConceptoUltimoNivel.Left = 5.547F;
            this.txtEsConceptoUltimoNivel.Name = "txtEsConceptoUltimoNivel";
            this.txtEsConceptoUltimoNivel.OutputFormat = resources.GetString("txtEsConceptoUltimoNivel.OutputFormat");
            this.txtEsConceptoUltimoNivel.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtEsConceptoUltimoNivel.Text = null;
            this.txtEsConceptoUltimoNivel.Top = 1.7135F;
            this.txtEsConceptoUltimoNivel.Visible = false;
            this.txtEsConceptoUltimoNivel.Width = 0.8F;
            // 
            // txtCapturaSAT
            // 
            this.txtCapturaSAT.CanGrow = false;
            this.txtCapturaSAT.CanShrink = true;
            this.txtCapturaSAT.DataField = "CapturaSAT";
            this.txtCapturaSAT.Height = 0.15F;
            this.txtCapturaSAT.Left = 0.02F;
            this.txtCapturaSAT.MultiLine = false;
            this.txtCapturaSAT.Name = "txtCapturaSAT";
            this.txtCapturaSAT.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtCapturaSAT.Text = null;
            this.txtCapturaSAT.Top = 0.8560001F;
            this.txtCapturaSAT.Width = 7.968F;
            // 
            // _cajaParcialValor
            // 
            this._cajaParcialValor.DataField = "=ParcialCargo+ParcialAbono";
            this._cajaParcialValor.Height = 0.14F;
            this._cajaParcialValor.Left = 5.046F;
            this._cajaParcialValor.Name = "_cajaParcialValor";
            this._cajaParcialValor.OutputFormat = resources.GetString("_cajaParcialValor.OutputFormat");
            this._cajaParcialValor.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right;" +
                " text-decoration: none";
            this._cajaParcialValor.Text = null;
            this._cajaParcialValor.Top = 0.698F;
            this._cajaParcialValor.Visible = false;
            this._cajaParcialValor.Width = 0.8F;
            // 
            // _cajaDebeValor
            // 
            this._cajaDebeValor.DataField = "Cargo";
            this._cajaDebeValor.Height = 0.14F;
            this._cajaDebeValor.Left = 6.087F;
            this._cajaDebeValor.Name = "_cajaDebeValor";
            this._cajaDebeValor.OutputFormat = resources.GetString("_cajaDebeValor.OutputFormat");
            this._cajaDebeValor.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right;" +
                " text-decoration: none";
            this._cajaDebeValor.Text = null;
            this._cajaDebeValor.Top = 0.698F;
            this._cajaDebeValor.Width = 0.8F;
            // 
            // _cajaHaberValor
            // 
            this._cajaHaberValor.DataField = "Abono";
            this._cajaHaberValor.Height = 0.14F;
            this._cajaHaberValor.Left = 7.188F;
            this._cajaHaberValor.Name = "_cajaHaberValor";
            this._cajaHaberValor.OutputFormat = resources.GetString("_cajaHaberValor.OutputFormat");
            this._cajaHaberValor.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right;" +
                " text-decoration: none";
            this._cajaHaberValor.Text = null;
            this._cajaHaberValor.Top = 0.698F;
            this._cajaHaberValor.Width = 0.8F;

            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 8.278001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
                ": left; text-decoration: none";
            this.textBox8.Text = "r";
            this.textBox8.Top = 0.1F;
            this.textBox8.Width = 0.09799957F;
            // 
            // txtEsSumaParcial
            // 
            this.txtEsSumaParcial.DataField = "EsSumaParcial";
            this.txtEsSumaParcial.Height = 0.14F;
            this.txtEsSumaParcial.Left = 5.866F;
            this.txtEsSumaParcial.Name = "txtEsSumaParcial";
            this.txtEsSumaParcial.OutputFormat = resources.GetString("txtEsSumaParcial.OutputFormat");
            this.txtEsSumaParcial.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right;" +
                " text-decoration: none";
            this.txtEsSumaParcial.Text = null;
            this.txtEsSumaParcial.Top = 1.109F;
            this.txtEsSumaParcial.Visible = false;
            this.txtEsSumaParcial.Width = 0.1550002F;
            // 
            // txtLineaImpresion
            // 
            this.txtLineaImpresion.DataField = "LineaImpresion";
            this.txtLineaImpresion.Height = 0.14F;
            this.txtLineaImpresion.Left = 5.547F;
            this.txtLineaImpresion.Name = "txtLineaImpresion";
            this.txtLineaImpresion.OutputFormat = resources.GetString("txtLineaImpresion.OutputFormat");
            this.txtLineaImpresion.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: right;" +
                " text-decoration: none";
            this.txtLineaImpresion.Text = null;
            this.txtLineaImpresion.Top = 1.332F;
            this.txtLineaImpresion.Visible = false;
            this.txtLineaImpresion.Width = 0.7999997F;
            // 
            // txtPolizaTipoClaveDetail
            // 
            this.txtPolizaTipoClaveDetail.DataField = "PolizaTipoClave";
            this.txtPolizaTipoClaveDetail.Height = 0.1400001F;
            this.txtPolizaTipoClaveDetail.Left = 3.9F;
            this.txtPolizaTipoClaveDetail.Name = "txtPolizaTipoClaveDetail";
            this.txtPolizaTipoClaveDetail.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtPolizaTipoClaveDetail.Text = null;
            this.txtPolizaTipoClaveDetail.Top = 1.332F;
            this.txtPolizaTipoClaveDetail.Visible = false;
            this.txtPolizaTipoClaveDetail.Width = 0.97F;
            // 
            // txtFechaRenderDetail
            // 
            this.txtFechaRenderDetail.DataField = "FechaRender";
            this.txtFechaRenderDetail.Height = 0.14F;
            this.txtFechaRenderDetail.Left = 3.9F;
            this.txtFechaRenderDetail.Name = "txtFechaRenderDetail";
            this.txtFechaRenderDetail.OutputFormat = resources.GetString("txtFechaRenderDetail.OutputFormat");
            this.txtFechaRenderDetail.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtFechaRenderDetail.Text = null;
            this.txtFechaRenderDetail.Top = 1.511F;
            this.txtFechaRenderDetail.Visible = false;
            this.txtFechaRenderDetail.Width = 0.97F;
            // 
            // lnSumaParcial
            // 
            this.lnSumaParcial.Height = 0F;
            this.lnSumaParcial.Left = 4.977F;
            this.lnSumaParcial.LineWeight = 1F;
            this.lnSumaParcial.Name = "lnSumaParcial";
            this.lnSumaParcial.Top = 0.27F;
            this.lnSumaParcial.Width = 1.044F;
            this.lnSumaParcial.X1 = 4.977F;
            this.lnSumaParcial.X2 = 6.021F;
            this.lnSumaParcial.Y1 = 0.27F;
            this.lnSumaParcial.Y2 = 0.27F;
            // 
            // txtEsLineaParcialSuma
            // 
            this.txtEsLineaParcialSuma.DataField = "EsLineaParcialSuma";
            this.txtEsLineaParcialSuma.Height = 0.17F;
            this.txtEsLineaParcialSuma.Left = 5.046F;
            this.txtEsLineaParcialSuma.Name = "txtEsLineaParcialSuma";
            this.txtEsLineaParcialSuma.OutputFormat = resources.GetString("txtEsLineaParcialSuma.OutputFormat");
            this.txtEsLineaParcialSuma.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtEsLineaParcialSuma.Text = null;
            this.txtEsLineaParcialSuma.Top = 1.079F;
            this.txtEsLineaParcialSuma.Width = 0.8000001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,this.textBox17,this.textBox18,this.textBox19,this.textBox20,
            this.txtPolizaTipoClave,this.txtFechaRender,this.textBox10,this.textBox11,this.textBox6
            });
            this.pageFooter.Height = 0.4816667F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // textBox16
            // 
            this.textBox16.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 0.02F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: center;" +
                " text-decoration: none";
            this.textBox16.Text = "Formulado por";
            this.textBox16.Top = 0.27F;
            this.textBox16.Width = 1.803F;
            this.textBox17.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 1.915F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: center;" +
                " text-decoration: none";
            this.textBox17.Text = "Revisado por";
            this.textBox17.Top = 0.27F;
            this.textBox17.Width = 1.188F;
            this.textBox18.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 3.789F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: center;" +
                " text-decoration: none";
            this.textBox18.Text = "Autorizado por";
            this.textBox18.Top = 0.27F;
            this.textBox18.Width = 1.188F;
            this.textBox19.Height = 0.17F;
            this.textBox19.Left = 6.257F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right; " +
                "text-decoration: none";
            this.textBox19.Text = "Póliza:";
            this.textBox19.Top = 0.03999987F;
            this.textBox19.Width = 0.9699998F;
            this.textBox20.Height = 0.17F;
            this.textBox20.Left = 6.257F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right; " +
                "text-decoration: none";
            this.textBox20.Text = "Fecha:";
            this.textBox20.Top = 0.27F;
            this.textBox20.Width = 0.9700003F;
            this.txtPolizaTipoClave.Height = 0.17F;
            this.txtPolizaTipoClave.Left = 7.288002F;
            this.txtPolizaTipoClave.Name = "txtPolizaTipoClave";
            this.txtPolizaTipoClave.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtPolizaTipoClave.Text = null;
            this.txtPolizaTipoClave.Top = 0.03999987F;
            this.txtPolizaTipoClave.Width = 0.9699998F;
            this.txtFechaRender.Height = 0.17F;
            this.txtFechaRender.Left = 7.288001F;
            this.txtFechaRender.Name = "txtFechaRender";
            this.txtFechaRender.OutputFormat = resources.GetString("txtFechaRender.OutputFormat");
            this.txtFechaRender.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtFechaRender.Text = null;
            this.txtFechaRender.Top = 0.27F;
            this.txtFechaRender.Width = 0.9699998F;
            this.textBox10.Height = 0.1599997F;
            this.textBox10.Left = 8.278002F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
                ": left; text-decoration: none";
            this.textBox10.Text = "r";
            this.textBox10.Top = 0.03999987F;
            this.textBox10.Width = 0.09799993F;
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 8.278001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
                ": left; text-decoration: none";
            this.textBox11.Text = "r";
            this.textBox11.Top = 0.2699998F;
            this.textBox11.Width = 0.09799993F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "UsuarioNombre";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0.02F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: center;" +
                " text-decoration: none";
            this.textBox6.Text = null;
            this.textBox6.Top = 0.08000001F;
            this.textBox6.Width = 1.803F;
            this.textBox12.DataField = "=\"Renglones = \"+TotalRenglones";
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 0.02F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.textBox12.Text = "Renglones = 0";
            this.textBox12.Top = 0.09400001F;
            this.textBox12.Width = 1.645F;
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 1.685F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: center;" +
                " text-decoration: none";
            this.textBox13.Text = "Total P Ó L I Z A";
            this.textBox13.Top = 0.09400001F;
            this.textBox13.Width = 3.185F;
            this.txtTotalDebe.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.txtTotalDebe.Height = 0.17F;
            this.txtTotalDebe.Left = 6.257F;
            this.txtTotalDebe.Name = "txtTotalDebe";
            this.txtTotalDebe.OutputFormat = resources.GetString("txtTotalDebe.OutputFormat");
            this.txtTotalDebe.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right; " +
                "text-decoration: none";
            this.txtTotalDebe.Text = null;
            this.txtTotalDebe.Top = 0.094F;
            this.txtTotalDebe.Width = 0.97F;
            this.txtTotalHaber.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.txtTotalHaber.Height = 0.17F;
            this.txtTotalHaber.Left = 7.288002F;
            this.txtTotalHaber.Name = "txtTotalHaber";
            this.txtTotalHaber.OutputFormat = resources.GetString("txtTotalHaber.OutputFormat");
            this.txtTotalHaber.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right; " +
                "text-decoration: none";
            this.txtTotalHaber.Text = null;
            this.txtTotalHaber.Top = 0.09399999F;
            this.txtTotalHaber.Width = 0.97F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,this.textBox3,this.textBox1,
            this.textBox4,this.textBox5,this.txtId,this.textBox7});
            this.groupHeader1.DataField = "Id";
            this.groupHeader1.Height = 0.2896667F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 0.02F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: underline";
            this.textBox2.Text = "Cuenta Contable";
            this.textBox2.Top = 0.1F;
            this.textBox2.Width = 1.645F;
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 1.685F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: left; " +
                "text-decoration: underline";
            this.textBox3.Text = "C á t a l o g o";
            this.textBox3.Top = 0.1F;
            this.textBox3.Width = 3.185F;

            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 4.977F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right;" +
                " text-decoration: underline";
            this.textBox1.Text = "P a r c i a l";
            this.textBox1.Top = 0.1F;
            this.textBox1.Width = 1.214F;
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 6.257F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right;" +
                " text-decoration: underline";
            this.textBox4.Text = "D  e  b  e";
            this.textBox4.Top = 0.1F;
            this.textBox4.Width = 0.9700003F;
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 7.288001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Courier New; font-size: 8pt; font-weight: normal; text-align: right;" +
                " text-decoration: underline";
            this.textBox5.Text = "H a b e r";
            this.textBox5.Top = 0.1F;
            this.textBox5.Width = 0.9699998F;
            // 
            // txtId
            // 
            this.txtId.DataField = "Id";
            this.txtId.Height = 0.14F;
            this.txtId.Left = 0.02F;
            this.txtId.Name = "txtId";
            this.txtId.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-align: left; " +
                "text-decoration: none";
            this.txtId.Text = null;
            this.txtId.Top = 1.233F;
            this.txtId.Visible = false;
            this.txtId.Width = 1.645F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 8.278001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
                ": left; text-decoration: none";
            this.textBox7.Text = "r";
            this.textBox7.Top = 0.1F;
            this.textBox7.Width = 0.09799993F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
           this.textBox12,this.textBox13,this.txtTotalDebe,this.txtTotalHaber,this.line1,
           this.line2,this.textBox9
            });
            this.groupFooter1.Height = 0.3535836F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.PrintAtBottom = true;
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            this.line1.Height = 0F;
            this.line1.Left = 6.257F;
            this.line1.LineWeight = 2F;
            this.line1.Name = "line1";
            this.line1.Top = 0.304F;
            this.line1.Width = 0.9700012F;
            this.line1.X1 = 6.257F;
            this.line1.X2 = 7.227001F;
            this.line1.Y1 = 0.304F;
            this.line1.Y2 = 0.304F;
            this.line2.Height = 0F;
            this.line2.Left = 7.288001F;
            this.line2.LineWeight = 2F;
            this.line2.Name = "line2";
            this.line2.Top = 0.304F;
            this.line2.Width = 0.9699984F;
            this.line2.X1 = 7.288001F;
            this.line2.X2 = 8.257999F;
            this.line2.Y1 = 0.304F;
            this.line2.Y2 = 0.304F;
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 8.278002F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
                ": left; text-decoration: none";
            this.textBox9.Text = "r";
            this.textBox9.Top = 0.094F;
            this.textBox9.Width = 0.09799993F;
            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {this.txtConceptoPoliza});
            groupHeader2.DataField = "Id";
            this.txtConceptoPoliza.DataField = "ConceptoPoliza";
            this.txtConceptoPoliza.Height = 0.17F;
            this.txtConceptoPoliza.Left = 0.02F;
            this.txtConceptoPoliza.Name = "txtConceptoPoliza";
            this.txtConceptoPoliza.Style = "font-family: Courier New; font-size: 8.7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtConceptoPoliza.Text = null;
            this.txtConceptoPoliza.Top = 0.05F;
            this.txtConceptoPoliza.Width = 8.238001F;
            // 
            // groupHeader2
            // 
            this.groupHeader2.Height = 0.22F;
            this.groupHeader2.Name = "groupHeader2";
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // rptCapturaPoliza
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0.3F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0.3F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.412749F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size" +
                        ": 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.txtParcial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAsteriscos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsConceptoUltimoNivel)).EndInit();
            
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaSAT)).EndInit();
            
            ((System.ComponentModel.ISupportInitialize)(this._cajaParcialValor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaDebeValor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cajaHaberValor)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsSumaParcial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaTipoClaveDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRenderDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsLineaParcialSuma)).EndInit();
            
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaTipoClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaRender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalHaber)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        
    }
}
