/*
 * Declares the layout members of an ActiveReports report: its detail section, report header and
 * footer, several paired group headers and footers, and the text boxes, labels, lines and
 * subreport placed in them. Alongside those controls it keeps report state: a string array, eleven
 * boolean options and an integer record count, all private and all starting at their type
 * defaults. The only method is a Dispose override that passes disposal on to the ActiveReport base
 * class.
 */
#region Using directives

using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptSaldos_IVA_Impuestos : ActiveReport
	{
        /// <summary>
        /// The detail section is the band ActiveReports renders once per record; the report header
        /// and footer are rendered once at the start and once at the end of the whole report.
        /// </summary>
        private Detail detail;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        /// <summary>
        /// Each GroupHeader field in this class has a matching GroupFooter field (empresa,
        /// sucursal, cuenta, grupo, vendedor, cliente, tipo grupo, and groupHeader1 with
        /// groupFooter1). In ActiveReports a group footer closes the group its header opens, so the
        /// two must be kept together when either is changed.
        /// </summary>
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupCuenta;
        private GroupFooter groupFooterCuenta;
        private GroupHeader groupGrupo;
        private GroupFooter groupFooterGrupo;
        private TextBox txtHeaderEmpresa;
        private TextBox txtEmpresa;
        private GroupHeader groupVendedor;
        private GroupFooter groupFooterVendedor;
        /// <summary>
        /// The ctrl_vencido_ text boxes run from 0 through 13 with no gaps, fourteen in all. They
        /// are declared out of order: 0 to 7 and 9 are here, while 8 and 10 to 13 appear further
        /// down among other fields.
        /// </summary>
        private TextBox ctrl_vencido_0;
        private TextBox ctrl_vencido_1;
        private TextBox ctrl_vencido_2;
        private TextBox ctrl_vencido_3;
        private TextBox ctrl_vencido_4;
        private TextBox ctrl_vencido_5;
        private TextBox ctrl_vencido_6;
        private TextBox ctrl_vencido_7;
        private TextBox ctrl_vencido_9;
        private GroupFooter groupFooterCliente;
        private GroupHeader groupCliente;
        private TextBox txt1;
        private TextBox txt2;
        private TextBox textBox23;
        private TextBox textBox26;
        private TextBox textBox35;
        private TextBox textBox32;
        private TextBox textBox29;
        private Label label24;
        private TextBox txtTotalDocumentos;
        private TextBox txtDireccion;
        private TextBox txtTelefonos;
        private TextBox txt4;
        private TextBox txt5;
        private TextBox txtTotalComprobantes;
        private TextBox textBox33;
        private TextBox txtDocumentosSucursal;
        private TextBox textBox30;
        private TextBox textBox28;
        private TextBox textBox27;
        private TextBox txtTotalClienteCliente;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox textBox66;
        /// <summary>
        /// Despite the lbl prefix, lblPoliza through lblVencimiento, and lblDiasVencer below, are
        /// TextBox controls; label24 is the only Label control declared in this class.
        /// </summary>
        private TextBox lblPoliza;
        private TextBox lblFecha;
        private TextBox lblConcepto;
        private TextBox lblSerieFolio;
        private TextBox lblVencimiento;
        private TextBox txtSaldoGeneral;
        private TextBox textBox123;
        private TextBox textBox122;
        private TextBox textBox121;
        private TextBox textBox120;
        private TextBox textBox119;
        private TextBox textBox118;
        private TextBox txtDoctosCliente;
        private TextBox textBox10;
        private TextBox textBox12;
        private TextBox ctrl_vencido_10;
        /// <summary>
        /// The ctrl_vencer_ boxes likewise cover 0 through 13, matching the ctrl_vencido_ set one
        /// for one. Here 6 is declared after 11, and 12 and 13 appear further down.
        /// </summary>
        private TextBox ctrl_vencer_0;
        private TextBox ctrl_vencer_1;
        private TextBox ctrl_vencer_2;
        private TextBox ctrl_vencer_3;
        private TextBox ctrl_vencer_4;
        private TextBox ctrl_vencer_5;
        private TextBox ctrl_vencer_7;
        private TextBox ctrl_vencer_8;
        private TextBox ctrl_vencer_9;
        private TextBox ctrl_vencer_10;
        private TextBox ctrl_vencer_11;
        private TextBox ctrl_vencer_6;
        private TextBox txtTotalSaldoCliente;
        private TextBox textBox17;
        private TextBox textBox9;
        private TextBox textBox6;
        private TextBox textBox5;
        private TextBox textBox3;
        private TextBox ctrl_vencido_8;
        private TextBox ctrl_vencido_11;
        private TextBox lblDiasVencer;
        /// <summary>
        /// A SubReport control embeds a second report inside this one; the report it shows is the
        /// one assigned to its Report property, not anything fixed by this field declaration.
        /// </summary>
        private SubReport subRptResumenVencimientos;
        private TextBox ctrl_vencido_12;
        private TextBox ctrl_vencer_12;
        private TextBox txtTotalCliente;
        private TextBox txtEmpresaGroup;
        private TextBox txtSucursalGroup;
        private TextBox txtCuentaGroup;
        private TextBox txtGrupoGroup;
        private TextBox txtImporteVencerGroup;
        private TextBox txtSuc;
        private TextBox textBox4;
        private TextBox txtEmp;
        private TextBox txtSaldoTotal;
        private TextBox txtImporteVencidoGroup;
        private TextBox txt3;
        private TextBox textBox19;
        private TextBox textBox18;
        private TextBox textBox16;
        private TextBox textBox15;
        private TextBox textBox14;
        private TextBox textBox13;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox38;
        private TextBox textBox37;
        private TextBox textBox36;
        private TextBox textBox34;
        private TextBox textBox31;
        private TextBox textBox25;
        private TextBox textBox24;
        private TextBox textBox39;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox7;
        private TextBox ctrl_vencido_13;
        private TextBox ctrl_vencer_13;
        private TextBox txtClienteSuspendido;
        private TextBox textBox8;
        private TextBox textBox40;
        private TextBox textBox11;
        private Line line5;
        private Line line7;
        private TextBox textBox42;
        private TextBox textBox43;
        private GroupHeader groupTipoGrupo;
        private GroupFooter groupFooterTipoGrupo;
        private TextBox textBox58;
        private TextBox textBox59;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox67;
        private TextBox textBox70;
        private TextBox textBox71;
        private TextBox textBox72;
        /// <summary>
        /// These six boxes come in vencido/vencer pairs (total saldo, guia, dias trans), following
        /// the same vencido/vencer split as the ctrl_ controls above.
        /// </summary>
        private TextBox txt_total_saldo_vencido;
        private TextBox txt_total_saldo_vencer;
        private TextBox txt_guia_vencido;
        private TextBox txt_guia_vencer;
        private TextBox txt_dias_trans_vencido;
        private TextBox txt_dias_trans_vencer;
        private TextBox textBox79;
        private TextBox textBox80;
        private TextBox textBox49;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox textBox50;
        private TextBox textBox47;
        private TextBox textBox46;
        private TextBox textBox51;
        private TextBox textBox48;
        private TextBox textBox952;
        private TextBox textBox52;
        private TextBox textBox41;
        private TextBox textBox53;
        private TextBox textBox74;
        private TextBox textBox73;
        private TextBox textBox69;
        private TextBox textBox68;
        private TextBox textBox56;
        private TextBox textBox55;
        private TextBox textBox54;
        private TextBox textBox57;
        private TextBox textBox78;
        private TextBox textBox75;
        private TextBox textBox76;
        private TextBox textBox77;
        private TextBox textBox81;
        private TextBox textBox82;
        private TextBox textBox83;
        private TextBox textBox84;
        private TextBox textBox85;
        private TextBox textBox86;
        private TextBox textBox87;
        private TextBox textBox88;
        private TextBox textBox107;
        private TextBox textBox108;
        private TextBox textBox109;
        private TextBox textBox104;
        private TextBox textBox105;
        private TextBox textBox106;
        private TextBox textBox101;
        private TextBox textBox102;
        private TextBox textBox103;
        private TextBox textBox98;
        private TextBox textBox99;
        private TextBox textBox100;
        private TextBox textBox92;
        private TextBox textBox93;
        private TextBox textBox94;
        private TextBox textBox89;
        private TextBox textBox90;
        private TextBox textBox91;
        private TextBox textBox95;
        private TextBox textBox96;
        private TextBox textBox97;

        /// <summary>
        /// As an array field it starts as null, and no length is fixed here, so it cannot be
        /// indexed until an array has been assigned to it.
        /// </summary>
        private string[] extraParams;

        /// <summary>
        /// Eleven flags, each false by default. The three _saltoHoja flags are named after the same
        /// group pairs declared above: grupo with cliente, cuenta with vendedor, and empresa with
        /// sucursal.
        /// </summary>
        private bool _totales;
        private bool _empSuc;
        private bool _cuenta;
        private bool _vendedor;
        private bool _cliente;
        private bool _grupoCliente;
        private bool _saltoHojaGrupoCliente;
        private bool _saltoHojaCuentaVendedor;
        private bool _saltoHojaEmpresaSucursal;
        private bool _agregarDireccion;
        private bool _agregarTelefonos;

        /// <summary>
        /// Starts at zero, the default for an int field.
        /// </summary>
        private int totalRegistros;

        /// <summary>
        /// Follows the standard .NET disposing pattern: disposing is true when reached through
        /// Dispose() and false when reached from a finalizer, and the same flag is forwarded to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // The base call lets ActiveReport release its own resources; leaving it out would skip
            // that cleanup for this report.
            base.Dispose(disposing);
        }
    }
}
