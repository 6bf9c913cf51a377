/*
 * Builds a grouped ActiveReports layout of sales documents: a label row, then nested groups by
 * company, branch, document type and user key, then detail rows. Each group has a footer that sums
 * Subtotal, IVA and Total and counts Folio, and a final footer shows the grand totals. FetchData
 * caches the bound list and sets a flag that decides whether the company header is shown. Each
 * footer's Format handler hides that footer when its Total text equals the total of the next inner
 * level, so a level that adds nothing new is not printed twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// DataSource must be an IList&lt;object&gt; whose items carry the fields named in the
    /// DataField strings; FetchData casts it to that type, so any other source type throws there.
    /// </summary>
    public class rptCambioCuentaVenta : ActiveReport
    {
        private string _extraParams;
        private int _idEmpresa;
        private int totalRegistros;
        private int i = 0;
        private PageHeader pageHeader = null;
        private IList<dynamic> _objs = null;

        /// <summary>
        /// idEmpresa is compared with each row's IdEmpresa to decide whether the company header
        /// shows; extraParams is only stored.
        /// </summary>
        public rptCambioCuentaVenta( string extraParams, int idEmpresa ) 
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this._extraParams = extraParams;
            this._idEmpresa = idEmpresa;
        }

        /// <summary>
        /// Runs on each record fetch. While i is 0 it caches the row count and the list in _objs,
        /// which groupFooterEtiquetas_Format later sums. It then reads row i and sets
        /// mostrarEmpresa to false when that row's IdEmpresa equals the constructor's idEmpresa,
        /// and to true otherwise. With an empty list, totalRegistros is 0 and no row is read.
        /// </summary>
        private void rptCambioCuentaVenta_FetchData(object sender, FetchEventArgs eArgs)
        {
            if( this.i == 0 )
            {
                totalRegistros = (( IList<object> )( (ActiveReport)sender ).DataSource ).Count;
                _objs = ( IList<object> )( (ActiveReport)sender ).DataSource;
            }

            if( this.i < totalRegistros )
            {
                dynamic item = ( ( IList<object> )( (ActiveReport)sender ).DataSource )[this.i];

                // item is dynamic, so a row without IdEmpresa fails only at run time, when the
                // member is bound.
                if( this._idEmpresa == item.IdEmpresa )
                {
                    this.mostrarEmpresa = false;
                }
                else
                {
                    this.mostrarEmpresa = true;
                }
            }
        }

        private bool mostrarEmpresa = true;

        /// <summary>
        /// Hides the company header when the fetched row belongs to the constructor's company; this
        /// handler only ever sets Visible to false.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            if( !this.mostrarEmpresa )
                this.groupEmpresa.Visible = false;
        }


        #region ActiveReports Designer generated code

        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupEtiquetas;
        private TextBox textBox18;
        private TextBox textBox1;
        private GroupFooter groupFooterEtiquetas;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox7;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private TextBox textBox8;
        private TextBox txtNombreEmpresa;
        private TextBox textBox9;
        private TextBox txtNombreSucursal;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox19;
        private GroupHeader groupTipoComprobante;
        private GroupFooter groupFooterTipoComprobante;
        private TextBox textBox6;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox17;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox txtTotalCliente;
        private TextBox txtDoctosCliente;
        private TextBox txtTotalDocumentos;
        private TextBox textBox40;
        private TextBox textBox30;
        private TextBox txtTotalTipoComprobante;
        private TextBox textBox32;
        private TextBox textBox50;
        private TextBox textBox51;
        private TextBox textBox52;
        private TextBox textBox53;
        private TextBox textBox54;
        private TextBox textBox55;
        private TextBox txtTotalGeneral;
        private TextBox textBox57;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox textBox46;
        private TextBox textBox47;
        private TextBox txtTotalEmpresa;
        private TextBox textBox49;
        private TextBox textBox33;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox txtTotalSucursal;
        private TextBox textBox41;
        private TextBox textBox59;
        private TextBox textBox58;
        private GroupHeader groupUsuario;
        private GroupFooter groupFooterUsuario;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox txtTotalUsuario;
        private TextBox textBox67;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox70;
        private TextBox textBox71;
        private TextBox textBox29;
        private TextBox textBox31;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sections are added with group headers from outer to inner before detail, and footers
        /// from inner to outer, which fixes the nesting. Each SummaryGroup string must match a
        /// group's Name, or its subtotal will not reset at that group.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( rptCambioCuentaVenta ) );
            this.pageHeader = new PageHeader();
            this.detail = new Detail();
            this.textBox11 = new TextBox();
            this.textBox12 = new TextBox();
            this.textBox13 = new TextBox();
            this.textBox14 = new TextBox();
            this.textBox15 = new TextBox();
            this.textBox16 = new TextBox();
            this.textBox19 = new TextBox();
            this.textBox25 = new TextBox();
            this.textBox26 = new TextBox();
            this.textBox27 = new TextBox();
            this.textBox59 = new TextBox();
            this.textBox31 = new TextBox();
            this.pageFooter = new PageFooter();
            this.groupEtiquetas = new GroupHeader();
            this.textBox18 = new TextBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox17 = new TextBox();
            this.textBox23 = new TextBox();
            this.textBox24 = new TextBox();
            this.textBox58 = new TextBox();
            this.textBox29 = new TextBox();
            this.groupFooterEtiquetas = new GroupFooter();
            this.textBox50 = new TextBox();
            this.textBox51 = new TextBox();
            this.textBox52 = new TextBox();
            this.textBox53 = new TextBox();
            this.textBox54 = new TextBox();
            this.textBox55 = new TextBox();
            this.txtTotalGeneral = new TextBox();
            this.textBox57 = new TextBox();
            this.groupEmpresa = new GroupHeader();
            this.textBox8 = new TextBox();
            this.txtNombreEmpresa = new TextBox();
            this.groupFooterEmpresa = new GroupFooter();
            this.textBox42 = new TextBox();
            this.textBox43 = new TextBox();
            this.textBox44 = new TextBox();
            this.textBox45 = new TextBox();
            this.textBox46 = new TextBox();
            this.textBox47 = new TextBox();
            this.txtTotalEmpresa = new TextBox();
            this.textBox49 = new TextBox();
            this.groupSucursal = new GroupHeader();
            this.textBox9 = new TextBox();
            this.txtNombreSucursal = new TextBox();
            this.textBox10 = new TextBox();
            this.groupFooterSucursal = new GroupFooter();
            this.textBox33 = new TextBox();
            this.textBox34 = new TextBox();
            this.textBox35 = new TextBox();
            this.textBox36 = new TextBox();
            this.textBox37 = new TextBox();
            this.textBox38 = new TextBox();
            this.txtTotalSucursal = new TextBox();
            this.textBox41 = new TextBox();
            this.groupTipoComprobante = new GroupHeader();
            this.textBox6 = new TextBox();
            this.textBox20 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox22 = new TextBox();
            this.groupFooterTipoComprobante = new GroupFooter();
            this.textBox28 = new TextBox();
            this.txtTotalCliente = new TextBox();
            this.txtDoctosCliente = new TextBox();
            this.txtTotalDocumentos = new TextBox();
            this.textBox40 = new TextBox();
            this.textBox30 = new TextBox();
            this.txtTotalTipoComprobante = new TextBox();
            this.textBox32 = new TextBox();
            this.groupUsuario = new GroupHeader();
            this.textBox68 = new TextBox();
            this.textBox69 = new TextBox();
            this.textBox70 = new TextBox();
            this.textBox71 = new TextBox();
            this.groupFooterUsuario = new GroupFooter();
            this.textBox60 = new TextBox();
            this.textBox61 = new TextBox();
            this.textBox62 = new TextBox();
            this.textBox63 = new TextBox();
            this.textBox64 = new TextBox();
            this.textBox65 = new TextBox();
            this.txtTotalUsuario = new TextBox();
            this.textBox67 = new TextBox();
            ( (ISupportInitialize)( this.textBox11 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox12 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox13 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox14 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox15 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox16 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox19 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox25 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox26 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox27 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox59 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox31 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox18 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox1 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox2 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox3 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox4 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox5 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox7 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox17 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox23 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox24 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox58 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox29 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox50 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox51 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox52 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox53 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox54 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox55 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtTotalGeneral ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox57 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox8 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtNombreEmpresa ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox42 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox43 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox44 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox45 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox46 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox47 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtTotalEmpresa ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox49 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox9 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtNombreSucursal ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox10 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox33 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox34 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox35 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox36 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox37 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox38 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtTotalSucursal ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox41 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox6 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox20 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox21 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox22 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox28 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtTotalCliente ) ).BeginInit();
            ( (ISupportInitialize)( this.txtDoctosCliente ) ).BeginInit();
            ( (ISupportInitialize)( this.txtTotalDocumentos ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox40 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox30 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtTotalTipoComprobante ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox32 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox68 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox69 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox70 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox71 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox60 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox61 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox62 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox63 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox64 ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox65 ) ).BeginInit();
            ( (ISupportInitialize)( this.txtTotalUsuario ) ).BeginInit();
            ( (ISupportInitialize)( this.textBox67 ) ).BeginInit();
            ( (ISupportInitialize)( this ) ).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange( new ARControl[] {
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox19,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.textBox59,
            this.textBox31} );
            this.detail.Height = 0.1666666F;
            this.detail.Name = "detail";
            // 
            // textBox11
            // 
            this.textBox11.DataField = "EmpresaClave";
            this.textBox11.Height = 0.161F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.274F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "SucursalClave";
            this.textBox12.Height = 0.161F;
            this.textBox12.Left = 0.294F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.274F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "TipoComprobanteClave";
            this.textBox13.Height = 0.161F;
            this.textBox13.Left = 0.588F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.274F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "= Serie + Folio";
            this.textBox14.Height = 0.161F;
            this.textBox14.Left = 1.482F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.952F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "CuentaOriginalNombre";
            this.textBox15.Height = 0.161F;
            this.textBox15.Left = 2.444F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.7580001F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "CuentaNuevaNombre";
            this.textBox16.Height = 0.161F;
            this.textBox16.Left = 3.232F;
            this.textBox16.MultiLine = false;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.7579998F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "Fecha";
            this.textBox19.Height = 0.161F;
            this.textBox19.Left = 6.635F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString( "textBox19.OutputFormat" );
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.573F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "Subtotal";
            this.textBox25.Height = 0.161F;
            this.textBox25.Left = 4.01F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString( "textBox25.OutputFormat" );
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.9000001F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "IVA";
            this.textBox26.Height = 0.161F;
            this.textBox26.Left = 4.930001F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString( "textBox26.OutputFormat" );
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.7749996F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "Total";
            this.textBox27.Height = 0.161F;
            this.textBox27.Left = 5.715001F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString( "textBox27.OutputFormat" );
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.9000001F;
            // 
            // textBox59
            // 
            this.textBox59.DataField = "Comentario";
            this.textBox59.Height = 0.161F;
            this.textBox59.Left = 7.228F;
            this.textBox59.MultiLine = false;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; white-space: nowrap; ddo-char-set: 1";
            this.textBox59.Text = null;
            this.textBox59.Top = 0F;
            this.textBox59.Width = 1.117F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "FechaEmision";
            this.textBox31.Height = 0.161F;
            this.textBox31.Left = 0.882F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString( "textBox31.OutputFormat" );
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.5729999F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange( new ARControl[] {
            this.textBox18,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox7,
            this.textBox17,
            this.textBox23,
            this.textBox24,
            this.textBox58,
            this.textBox29} );
            this.groupEtiquetas.Height = 0.161F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.161F;
            this.textBox18.Left = 0F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Emp";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.274F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.161F;
            this.textBox1.Left = 0.294F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Suc";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.274F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.161F;
            this.textBox2.Left = 0.588F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "TCo";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.274F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.161F;
            this.textBox3.Left = 1.482F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "SerieFolio";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.9519999F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.161F;
            this.textBox4.Left = 2.444F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Cta. Original";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.758F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.161F;
            this.textBox5.Left = 3.232F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Cta. Nueva";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.7580003F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.161F;
            this.textBox7.Left = 6.635F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Fecha";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.573F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.161F;
            this.textBox17.Left = 4.01F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = "Subtotal";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.9000001F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.161F;
            this.textBox23.Left = 4.930001F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "IVA";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.775001F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.161F;
            this.textBox24.Left = 5.715002F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Total";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.9F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.161F;
            this.textBox58.Left = 7.228F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox58.Text = "Comentario";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 1.097F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.161F;
            this.textBox29.Left = 0.882F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = "Emisión";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.5729999F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange( new ARControl[] {
            this.textBox50,
            this.textBox51,
            this.textBox52,
            this.textBox53,
            this.textBox54,
            this.textBox55,
            this.txtTotalGeneral,
            this.textBox57} );
            this.groupFooterEtiquetas.Height = 0.1666667F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new EventHandler( this.groupFooterEtiquetas_Format );
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0.5409999F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox50.Text = "Total General";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 1.438F;
            // 
            // textBox51
            // 
            this.textBox51.DataField = "Subtotal";
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 4.01F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString( "textBox51.OutputFormat" );
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox51.SummaryGroup = "groupEtiquetas";
            this.textBox51.SummaryType = SummaryType.GrandTotal;
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.9000001F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 2.009F;
            this.textBox52.MultiLine = false;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString( "textBox52.OutputFormat" );
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = "Comprobantes:";
            this.textBox52.Top = 0F;
            this.textBox52.Width = 1.025F;
            // 
            // textBox53
            // 
            this.textBox53.CanGrow = false;
            this.textBox53.CanShrink = true;
            this.textBox53.DataField = "Folio";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 3.059F;
            this.textBox53.MultiLine = false;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString( "textBox53.OutputFormat" );
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox53.SummaryFunc = SummaryFunc.Count;
            this.textBox53.SummaryGroup = "groupEtiquetas";
            this.textBox53.SummaryRunning = SummaryRunning.Group;
            this.textBox53.SummaryType = SummaryType.GrandTotal;
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.398F;
            // 
            // textBox54
            // 
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString( "textBox54.OutputFormat" );
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.5210001F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "IVA";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 4.93F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString( "textBox55.OutputFormat" );
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox55.SummaryGroup = "groupEtiquetas";
            this.textBox55.SummaryType = SummaryType.GrandTotal;
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.7750001F;
            // 
            // txtTotalGeneral
            // 
            this.txtTotalGeneral.DataField = "Total";
            this.txtTotalGeneral.Height = 0.14F;
            this.txtTotalGeneral.Left = 5.715F;
            this.txtTotalGeneral.Name = "txtTotalGeneral";
            this.txtTotalGeneral.OutputFormat = resources.GetString( "txtTotalGeneral.OutputFormat" );
            this.txtTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalGeneral.SummaryGroup = "groupEtiquetas";
            this.txtTotalGeneral.SummaryType = SummaryType.SubTotal;
            this.txtTotalGeneral.Text = null;
            this.txtTotalGeneral.Top = 0F;
            this.txtTotalGeneral.Width = 0.9000001F;
            // 
            // textBox57
            // 
            this.textBox57.CanShrink = true;
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 6.635F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox57.Text = ".";
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.0439992F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange( new ARControl[] {
            this.textBox8,
            this.txtNombreEmpresa} );
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.1666667F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new EventHandler( this.groupEmpresa_Format );
            // 
            // textBox8
            // 
            this.textBox8.DataField = "EmpresaClave";
            this.textBox8.Height = 0.161F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.274F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.DataField = "EmpresaNombre";
            this.txtNombreEmpresa.Height = 0.161F;
            this.txtNombreEmpresa.Left = 0.294F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 0F;
            this.txtNombreEmpresa.Width = 8.051001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange( new ARControl[] {
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox45,
            this.textBox46,
            this.textBox47,
            this.txtTotalEmpresa,
            this.textBox49} );
            this.groupFooterEmpresa.Height = 0.1458333F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new EventHandler( this.groupFooterEmpresa_Format );
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.5409999F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox42.Text = "Total Empresa";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.438F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "Subtotal";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 4.01F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString( "textBox43.OutputFormat" );
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox43.SummaryGroup = "groupEmpresa";
            this.textBox43.SummaryType = SummaryType.SubTotal;
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.9000001F;
            // 
            // textBox44
            // 
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 2.009F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString( "textBox44.OutputFormat" );
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox44.Text = "Comprobantes:";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 1.025F;
            // 
            // textBox45
            // 
            this.textBox45.CanGrow = false;
            this.textBox45.CanShrink = true;
            this.textBox45.DataField = "Folio";
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 3.059F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString( "textBox45.OutputFormat" );
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox45.SummaryFunc = SummaryFunc.Count;
            this.textBox45.SummaryGroup = "groupEmpresa";
            this.textBox45.SummaryRunning = SummaryRunning.Group;
            this.textBox45.SummaryType = SummaryType.SubTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.398F;
            // 
            // textBox46
            // 
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 0F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString( "textBox46.OutputFormat" );
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.5210001F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "IVA";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 4.93F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString( "textBox47.OutputFormat" );
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox47.SummaryGroup = "groupEmpresa";
            this.textBox47.SummaryType = SummaryType.SubTotal;
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.7750001F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.DataField = "Total";
            this.txtTotalEmpresa.Height = 0.14F;
            this.txtTotalEmpresa.Left = 5.715F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString( "txtTotalEmpresa.OutputFormat" );
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalEmpresa.SummaryGroup = "groupEmpresa";
            this.txtTotalEmpresa.SummaryType = SummaryType.SubTotal;
            this.txtTotalEmpresa.Text = null;
            this.txtTotalEmpresa.Top = 0F;
            this.txtTotalEmpresa.Width = 0.9000001F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 6.635F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox49.Text = ".";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.0439992F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange( new ARControl[] {
            this.textBox9,
            this.txtNombreSucursal,
            this.textBox10} );
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.1770833F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "EmpresaClave";
            this.textBox9.Height = 0.161F;
            this.textBox9.Left = 0F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.274F;
            // 
            // txtNombreSucursal
            // 
            this.txtNombreSucursal.DataField = "SucursalNombre";
            this.txtNombreSucursal.Height = 0.161F;
            this.txtNombreSucursal.Left = 0.5880001F;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 0F;
            this.txtNombreSucursal.Width = 7.757F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SucursalClave";
            this.textBox10.Height = 0.161F;
            this.textBox10.Left = 0.294F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.274F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange( new ARControl[] {
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox38,
            this.txtTotalSucursal,
            this.textBox41} );
            this.groupFooterSucursal.Height = 0.14F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new EventHandler( this.groupFooterSucursal_Format );
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 0.5409999F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox33.Text = "Total Sucursal";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 1.438F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "Subtotal";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 4.01F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString( "textBox34.OutputFormat" );
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox34.SummaryGroup = "groupSucursal";
            this.textBox34.SummaryType = SummaryType.SubTotal;
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.9000001F;
            // 
            // textBox35
            // 
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 2.009F;
            this.textBox35.MultiLine = false;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString( "textBox35.OutputFormat" );
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox35.Text = "Comprobantes:";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 1.025F;
            // 
            // textBox36
            // 
            this.textBox36.CanGrow = false;
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Folio";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 3.059F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString( "textBox36.OutputFormat" );
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox36.SummaryFunc = SummaryFunc.Count;
            this.textBox36.SummaryGroup = "groupSucursal";
            this.textBox36.SummaryRunning = SummaryRunning.Group;
            this.textBox36.SummaryType = SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.398F;
            // 
            // textBox37
            // 
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 0F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString( "textBox37.OutputFormat" );
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.5210001F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "IVA";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 4.93F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString( "textBox38.OutputFormat" );
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox38.SummaryGroup = "groupSucursal";
            this.textBox38.SummaryType = SummaryType.SubTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.7750001F;
            // 
            // txtTotalSucursal
            // 
            this.txtTotalSucursal.DataField = "Total";
            this.txtTotalSucursal.Height = 0.14F;
            this.txtTotalSucursal.Left = 5.715F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.OutputFormat = resources.GetString( "txtTotalSucursal.OutputFormat" );
            this.txtTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalSucursal.SummaryGroup = "groupSucursal";
            this.txtTotalSucursal.SummaryType = SummaryType.SubTotal;
            this.txtTotalSucursal.Text = null;
            this.txtTotalSucursal.Top = 0F;
            this.txtTotalSucursal.Width = 0.9000001F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 6.635F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox41.Text = ".";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.0439992F;
            // 
            // groupTipoComprobante
            // 
            this.groupTipoComprobante.Controls.AddRange( new ARControl[] {
            this.textBox6,
            this.textBox20,
            this.textBox21,
            this.textBox22} );
            this.groupTipoComprobante.DataField = "TipoComprobanteClave";
            this.groupTipoComprobante.Height = 0.1770833F;
            this.groupTipoComprobante.Name = "groupTipoComprobante";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "EmpresaClave";
            this.textBox6.Height = 0.161F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.274F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "SucursalClave";
            this.textBox20.Height = 0.161F;
            this.textBox20.Left = 0.294F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.274F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "TipoComprobanteClave";
            this.textBox21.Height = 0.161F;
            this.textBox21.Left = 0.588F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.274F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "TipoComprobanteNombre";
            this.textBox22.Height = 0.161F;
            this.textBox22.Left = 0.882F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 7.443F;
            // 
            // groupFooterTipoComprobante
            // 
            this.groupFooterTipoComprobante.Controls.AddRange( new ARControl[] {
            this.textBox28,
            this.txtTotalCliente,
            this.txtDoctosCliente,
            this.txtTotalDocumentos,
            this.textBox40,
            this.textBox30,
            this.txtTotalTipoComprobante,
            this.textBox32} );
            this.groupFooterTipoComprobante.Height = 0.1666667F;
            this.groupFooterTipoComprobante.Name = "groupFooterTipoComprobante";
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0.5409999F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox28.Text = "Total Tipo Comprobante";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 1.438F;
            // 
            // txtTotalCliente
            // 
            this.txtTotalCliente.DataField = "Subtotal";
            this.txtTotalCliente.Height = 0.14F;
            this.txtTotalCliente.Left = 4.01F;
            this.txtTotalCliente.Name = "txtTotalCliente";
            this.txtTotalCliente.OutputFormat = resources.GetString( "txtTotalCliente.OutputFormat" );
            this.txtTotalCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalCliente.SummaryGroup = "groupTipoComprobante";
            this.txtTotalCliente.SummaryType = SummaryType.SubTotal;
            this.txtTotalCliente.Text = null;
            this.txtTotalCliente.Top = 0F;
            this.txtTotalCliente.Width = 0.9000001F;
            // 
            // txtDoctosCliente
            // 
            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 2.009F;
            this.txtDoctosCliente.MultiLine = false;
            this.txtDoctosCliente.Name = "txtDoctosCliente";
            this.txtDoctosCliente.OutputFormat = resources.GetString( "txtDoctosCliente.OutputFormat" );
            this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Comprobantes:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 1.025F;
            // 
            // txtTotalDocumentos
            // 
            this.txtTotalDocumentos.CanGrow = false;
            this.txtTotalDocumentos.CanShrink = true;
            this.txtTotalDocumentos.DataField = "Folio";
            this.txtTotalDocumentos.Height = 0.14F;
            this.txtTotalDocumentos.Left = 3.059F;
            this.txtTotalDocumentos.MultiLine = false;
            this.txtTotalDocumentos.Name = "txtTotalDocumentos";
            this.txtTotalDocumentos.OutputFormat = resources.GetString( "txtTotalDocumentos.OutputFormat" );
            this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.txtTotalDocumentos.SummaryFunc = SummaryFunc.Count;
            this.txtTotalDocumentos.SummaryGroup = "groupTipoComprobante";
            this.txtTotalDocumentos.SummaryRunning = SummaryRunning.Group;
            this.txtTotalDocumentos.SummaryType = SummaryType.SubTotal;
            this.txtTotalDocumentos.Text = null;
            this.txtTotalDocumentos.Top = 0F;
            this.txtTotalDocumentos.Width = 0.398F;
            // 
            // textBox40
            // 
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 0F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString( "textBox40.OutputFormat" );
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.5210001F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "IVA";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 4.93F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString( "textBox30.OutputFormat" );
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox30.SummaryGroup = "groupTipoComprobante";
            this.textBox30.SummaryType = SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.7750001F;
            // 
            // txtTotalTipoComprobante
            // 
            this.txtTotalTipoComprobante.DataField = "Total";
            this.txtTotalTipoComprobante.Height = 0.14F;
            this.txtTotalTipoComprobante.Left = 5.715F;
            this.txtTotalTipoComprobante.Name = "txtTotalTipoComprobante";
            this.txtTotalTipoComprobante.OutputFormat = resources.GetString( "txtTotalTipoComprobante.OutputFormat" );
            this.txtTotalTipoComprobante.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalTipoComprobante.SummaryGroup = "groupTipoComprobante";
            this.txtTotalTipoComprobante.SummaryType = SummaryType.SubTotal;
            this.txtTotalTipoComprobante.Text = null;
            this.txtTotalTipoComprobante.Top = 0F;
            this.txtTotalTipoComprobante.Width = 0.9000001F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 6.635001F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox32.Text = ".";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.0439992F;
            // 
            // groupUsuario
            // 
            this.groupUsuario.Controls.AddRange( new ARControl[] {
            this.textBox68,
            this.textBox69,
            this.textBox70,
            this.textBox71} );
            this.groupUsuario.DataField = "UsuarioClave";
            this.groupUsuario.Height = 0.1875F;
            this.groupUsuario.Name = "groupUsuario";
            // 
            // textBox68
            // 
            this.textBox68.DataField = "UsuarioNombre";
            this.textBox68.Height = 0.161F;
            this.textBox68.Left = 0.882F;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox68.Text = null;
            this.textBox68.Top = 0F;
            this.textBox68.Width = 7.463F;
            // 
            // textBox69
            // 
            this.textBox69.DataField = "EmpresaClave";
            this.textBox69.Height = 0.161F;
            this.textBox69.Left = 0F;
            this.textBox69.Name = "textBox69";
            this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox69.Text = null;
            this.textBox69.Top = 0F;
            this.textBox69.Width = 0.274F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "SucursalClave";
            this.textBox70.Height = 0.161F;
            this.textBox70.Left = 0.294F;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox70.Text = null;
            this.textBox70.Top = 0F;
            this.textBox70.Width = 0.274F;
            // 
            // textBox71
            // 
            this.textBox71.DataField = "UsuarioClave";
            this.textBox71.Height = 0.161F;
            this.textBox71.Left = 0.588F;
            this.textBox71.Name = "textBox71";
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox71.Text = null;
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.274F;
            // 
            // groupFooterUsuario
            // 
            this.groupFooterUsuario.Controls.AddRange( new ARControl[] {
            this.textBox60,
            this.textBox61,
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.txtTotalUsuario,
            this.textBox67} );
            this.groupFooterUsuario.Height = 0.1770833F;
            this.groupFooterUsuario.Name = "groupFooterUsuario";
            this.groupFooterUsuario.Format += new EventHandler( this.groupFooterUsuario_Format );
            // 
            // textBox60
            // 
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 0.5510001F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox60.Text = "Total Usuario";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 1.438F;
            // 
            // textBox61
            // 
            this.textBox61.DataField = "Subtotal";
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 4.01F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString( "textBox61.OutputFormat" );
            this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox61.SummaryGroup = "groupUsuario";
            this.textBox61.SummaryType = SummaryType.SubTotal;
            this.textBox61.Text = null;
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.9F;
            // 
            // textBox62
            // 
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 2.019F;
            this.textBox62.MultiLine = false;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString( "textBox62.OutputFormat" );
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox62.Text = "Comprobantes:";
            this.textBox62.Top = 0F;
            this.textBox62.Width = 1.025F;
            // 
            // textBox63
            // 
            this.textBox63.CanGrow = false;
            this.textBox63.CanShrink = true;
            this.textBox63.DataField = "Folio";
            this.textBox63.Height = 0.14F;
            this.textBox63.Left = 3.069F;
            this.textBox63.MultiLine = false;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString( "textBox63.OutputFormat" );
            this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: nowrap; ddo-char-set: 1";
            this.textBox63.SummaryFunc = SummaryFunc.Count;
            this.textBox63.SummaryGroup = "groupUsuario";
            this.textBox63.SummaryRunning = SummaryRunning.Group;
            this.textBox63.SummaryType = SummaryType.SubTotal;
            this.textBox63.Text = null;
            this.textBox63.Top = 0F;
            this.textBox63.Width = 0.398F;
            // 
            // textBox64
            // 
            this.textBox64.Height = 0.14F;
            this.textBox64.Left = 0.01000011F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString( "textBox64.OutputFormat" );
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox64.Text = null;
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.5210001F;
            // 
            // textBox65
            // 
            this.textBox65.DataField = "IVA";
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 4.93F;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString( "textBox65.OutputFormat" );
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox65.SummaryGroup = "groupUsuario";
            this.textBox65.SummaryType = SummaryType.SubTotal;
            this.textBox65.Text = null;
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.775F;
            // 
            // txtTotalUsuario
            // 
            this.txtTotalUsuario.DataField = "Total";
            this.txtTotalUsuario.Height = 0.14F;
            this.txtTotalUsuario.Left = 5.715F;
            this.txtTotalUsuario.Name = "txtTotalUsuario";
            this.txtTotalUsuario.OutputFormat = resources.GetString( "txtTotalUsuario.OutputFormat" );
            this.txtTotalUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalUsuario.SummaryGroup = "groupUsuario";
            this.txtTotalUsuario.SummaryType = SummaryType.SubTotal;
            this.txtTotalUsuario.Text = null;
            this.txtTotalUsuario.Top = 0F;
            this.txtTotalUsuario.Width = 0.9F;
            // 
            // textBox67
            // 
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 6.635F;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox67.Text = ".";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.0439992F;
            // 
            // rptCambioCuentaVenta
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.429585F;
            this.Sections.Add( this.pageHeader );
            this.Sections.Add( this.groupEtiquetas );
            this.Sections.Add( this.groupEmpresa );
            this.Sections.Add( this.groupSucursal );
            this.Sections.Add( this.groupTipoComprobante );
            this.Sections.Add( this.groupUsuario );
            this.Sections.Add( this.detail );
            this.Sections.Add( this.groupFooterUsuario );
            this.Sections.Add( this.groupFooterTipoComprobante );
            this.Sections.Add( this.groupFooterSucursal );
            this.Sections.Add( this.groupFooterEmpresa );
            this.Sections.Add( this.groupFooterEtiquetas );
            this.Sections.Add( this.pageFooter );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal" ) );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-size: 16pt; font-weight: bold", "Heading1", "Normal" ) );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal" ) );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-size: 13pt; font-weight: bold", "Heading3", "Normal" ) );
            this.FetchData += new FetchEventHandler( this.rptCambioCuentaVenta_FetchData );
            ( (ISupportInitialize)( this.textBox11 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox12 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox13 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox14 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox15 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox16 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox19 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox25 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox26 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox27 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox59 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox31 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox18 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox1 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox2 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox3 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox4 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox5 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox7 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox17 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox23 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox24 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox58 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox29 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox50 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox51 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox52 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox53 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox54 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox55 ) ).EndInit();
            ( (ISupportInitialize)( this.txtTotalGeneral ) ).EndInit();
            ( (ISupportInitialize)( this.textBox57 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox8 ) ).EndInit();
            ( (ISupportInitialize)( this.txtNombreEmpresa ) ).EndInit();
            ( (ISupportInitialize)( this.textBox42 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox43 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox44 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox45 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox46 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox47 ) ).EndInit();
            ( (ISupportInitialize)( this.txtTotalEmpresa ) ).EndInit();
            ( (ISupportInitialize)( this.textBox49 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox9 ) ).EndInit();
            ( (ISupportInitialize)( this.txtNombreSucursal ) ).EndInit();
            ( (ISupportInitialize)( this.textBox10 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox33 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox34 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox35 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox36 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox37 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox38 ) ).EndInit();
            ( (ISupportInitialize)( this.txtTotalSucursal ) ).EndInit();
            ( (ISupportInitialize)( this.textBox41 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox6 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox20 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox21 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox22 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox28 ) ).EndInit();
            ( (ISupportInitialize)( this.txtTotalCliente ) ).EndInit();
            ( (ISupportInitialize)( this.txtDoctosCliente ) ).EndInit();
            ( (ISupportInitialize)( this.txtTotalDocumentos ) ).EndInit();
            ( (ISupportInitialize)( this.textBox40 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox30 ) ).EndInit();
            ( (ISupportInitialize)( this.txtTotalTipoComprobante ) ).EndInit();
            ( (ISupportInitialize)( this.textBox32 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox68 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox69 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox70 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox71 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox60 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox61 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox62 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox63 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox64 ) ).EndInit();
            ( (ISupportInitialize)( this.textBox65 ) ).EndInit();
            ( (ISupportInitialize)( this.txtTotalUsuario ) ).EndInit();
            ( (ISupportInitialize)( this.textBox67 ) ).EndInit();
            ( (ISupportInitialize)( this ) ).EndInit();
        }

        #endregion
        
        /// <summary>
        /// Sums Total over every cached row and formats the result as "#,##0.00", e.g. rows of 1200
        /// and 300.5 give "1,500.50". If that equals the company footer's text, the grand total
        /// repeats the last company's total, so the grand-total footer is hidden. The match holds
        /// only while txtTotalEmpresa's OutputFormat renders in the same form, and every Total must
        /// unbox to decimal.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e) {
            string sumTotalEmpresa = _objs.Sum(P => (decimal)P.Total).ToString("#,##0.00");

            if (sumTotalEmpresa.Equals(this.txtTotalEmpresa.Text))
                this.groupFooterEtiquetas.Visible = false;
        }

        /// <summary>
        /// Equal text, as when a company has a single branch, makes the company footer a copy of
        /// the branch footer, so the company footer is hidden.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e) {
            if (this.txtTotalEmpresa.Text == this.txtTotalSucursal.Text)
                this.groupFooterEmpresa.Visible = false;
        }

        /// <summary>
        /// Same rule one level down: when a branch total equals the user total, the branch footer
        /// is hidden.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e) {
            if (this.txtTotalSucursal.Text == this.txtTotalUsuario.Text)
                this.groupFooterSucursal.Visible = false;
        }

        /// <summary>
        /// The innermost comparison: when the user total matches the document-type total, the user
        /// footer is hidden.
        /// </summary>
        private void groupFooterUsuario_Format(object sender, EventArgs e) {
            if (this.txtTotalUsuario.Text == this.txtTotalTipoComprobante.Text)
                this.groupFooterUsuario.Visible = false;
        }
	}
}
