/*
 * Declares the fields of an ActiveReports report class: one detail section, a report header and
 * footer, seven group header and footer pairs, one sub-report, one label and a large set of text
 * boxes. Nothing shown here assigns these fields, so each holds null by C# default until some code
 * sets it, and any code that reads a field must run after that. Dispose only forwards to the base
 * report, so all cleanup of sections and controls is left to ActiveReport.
 */
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptSaldosCXP_IVA_Impuesto : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// In ActiveReports the detail section prints once per record, and the group sections
		/// declared below wrap around that repeated output.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// The report header prints once before all records, and the report footer once after them.
		/// This makes the footer the place for totals that cover the whole run.
		/// </summary>
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		/// <summary>
		/// Group sections come in pairs named alike, such as groupEmpresa with groupFooterEmpresa.
		/// A header and its footer bracket the same run of records, so keep both members of a pair
		/// together when editing.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.GroupHeader groupCuenta;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
		private DataDynamics.ActiveReports.GroupHeader groupGrupo;
		private DataDynamics.ActiveReports.GroupFooter groupFooterGrupo;
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		/// <summary>
		/// The vendedor pair is one of seven header and footer pairs. The others are empresa,
		/// sucursal, cuenta, grupo, cliente and groupHeader1 with groupFooter1.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupVendedor;
		private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
		/// <summary>
		/// The ctrl_vencido_N boxes cover every index from 0 to 13, fourteen in all. Numbers 8, 10,
		/// 11, 12 and 13 are declared further down the list. The ctrl_vencer_N boxes cover the same
		/// 0 to 13 range, so each index has exactly one box of each kind.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_0;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_1;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_2;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_3;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_4;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_5;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_7;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_9;
		/// <summary>
		/// The cliente footer is declared before its header. In C# the order of field declarations
		/// does not decide where a section prints, so this order has no effect on layout.
		/// </summary>
		private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
		private DataDynamics.ActiveReports.GroupHeader groupCliente;
		/// <summary>
		/// Of the boxes txt1 to txt5, txt1 and txt2 are here, txt4 and txt5 come a little later,
		/// and txt3 sits next to groupHeader1.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txt1;
		private DataDynamics.ActiveReports.TextBox txt2;		
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.Label label24;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
		private DataDynamics.ActiveReports.TextBox txtDireccion;
		private DataDynamics.ActiveReports.TextBox txtTelefonos;
		private DataDynamics.ActiveReports.TextBox txt4;
		private DataDynamics.ActiveReports.TextBox txt5;
		private DataDynamics.ActiveReports.TextBox txtTotalComprobantes;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
		private DataDynamics.ActiveReports.TextBox textBox41;
		/// <summary>
		/// This seventh header and footer pair does not follow the group naming used by the other
		/// six pairs.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox txt3;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox62;
		private DataDynamics.ActiveReports.TextBox textBox63;
		private DataDynamics.ActiveReports.TextBox textBox64;
		private DataDynamics.ActiveReports.TextBox textBox65;
		private DataDynamics.ActiveReports.TextBox textBox66;
		private DataDynamics.ActiveReports.TextBox textBox67;
		private DataDynamics.ActiveReports.TextBox textBox68;
		private DataDynamics.ActiveReports.TextBox textBox69;
		private DataDynamics.ActiveReports.TextBox textBox70;
		private DataDynamics.ActiveReports.TextBox textBox71;
		/// <summary>
		/// The general level has its own saldo, vencido and vencer boxes. These sit alongside the
		/// per-group vencido and vencer boxes declared next.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtSaldoGeneral;
		private DataDynamics.ActiveReports.TextBox textBox123;
		private DataDynamics.ActiveReports.TextBox textBox122;
		private DataDynamics.ActiveReports.TextBox textBox121;
		private DataDynamics.ActiveReports.TextBox textBox120;
		private DataDynamics.ActiveReports.TextBox textBox119;
		private DataDynamics.ActiveReports.TextBox textBox118;
		private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_10;
		/// <summary>
		/// Vencido and vencer boxes come in seven pairs: general, empresa, sucursal, cuenta, grupo,
		/// vendedor and cliente. The cuenta vencer box is declared apart from its partner.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtVencidoGeneral;
		private DataDynamics.ActiveReports.TextBox txtVencerGeneral;
		private DataDynamics.ActiveReports.TextBox txtVencidoEmpresa;
		private DataDynamics.ActiveReports.TextBox txtVencerEmpresa;
		private DataDynamics.ActiveReports.TextBox txtVencidoSucursal;
		private DataDynamics.ActiveReports.TextBox txtVencerSucursal;
		private DataDynamics.ActiveReports.TextBox txtVencidoCuenta;
		private DataDynamics.ActiveReports.TextBox txtVencidoGrupo;
		private DataDynamics.ActiveReports.TextBox txtVencerGrupo;
		/// <summary>
		/// These two boxes put the group word first (txtVendedorVencido, txtVendedorVencer), unlike
		/// the other pairs, so a search for txtVencido or txtVencer will miss them.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtVendedorVencido;
		private DataDynamics.ActiveReports.TextBox txtVendedorVencer;
		private DataDynamics.ActiveReports.TextBox txtVencidoCliente;
		private DataDynamics.ActiveReports.TextBox txtVencerCliente;
		/// <summary>
		/// ctrl_vencer_6 is declared after 11, and 12 and 13 come later still. Do not read the
		/// declaration order as the index order.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_0;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_1;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_2;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_3;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_4;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_5;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_7;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_8;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_9;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_10;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_11;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_6;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_8;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox txtCuenta;
		private DataDynamics.ActiveReports.TextBox txtGrupo;
		private DataDynamics.ActiveReports.TextBox txtVencerCuenta;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_11;
		private DataDynamics.ActiveReports.TextBox textBox2;
		/// <summary>
		/// A SubReport control prints a separate report object assigned to it. Until one is
		/// assigned, it has nothing of its own to print.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport subRptResumenVencimientos;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_13;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_13;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox ctrl_vencido_12;
		private DataDynamics.ActiveReports.TextBox ctrl_vencer_12;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox13;
		/// <summary>
		/// Despite its prefix, lblNombreCliente is declared as a TextBox. The only Label field in
		/// this class is label24.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblNombreCliente;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox40;
		/// <summary>
		/// txtEtiquetaSaldo is also a TextBox, so its text can be set the same way as any other box
		/// here.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtEtiquetaSaldo;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox50;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox55;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox52;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox58;
		private DataDynamics.ActiveReports.TextBox textBox75;
		private DataDynamics.ActiveReports.TextBox textBox74;
		private DataDynamics.ActiveReports.TextBox textBox73;
		private DataDynamics.ActiveReports.TextBox textBox72;
		private DataDynamics.ActiveReports.TextBox textBox61;
		private DataDynamics.ActiveReports.TextBox textBox60;
		private DataDynamics.ActiveReports.TextBox textBox59;
		private DataDynamics.ActiveReports.TextBox textBox57;
		/// <summary>
		/// textBox76 through textBox102 make up 27 boxes, declared as nine runs of three
		/// consecutive numbers, such as 79 to 81 and then 100 to 102.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox79;
		private DataDynamics.ActiveReports.TextBox textBox80;
		private DataDynamics.ActiveReports.TextBox textBox81;
		private DataDynamics.ActiveReports.TextBox textBox100;
		private DataDynamics.ActiveReports.TextBox textBox101;
		private DataDynamics.ActiveReports.TextBox textBox102;
		private DataDynamics.ActiveReports.TextBox textBox97;
		private DataDynamics.ActiveReports.TextBox textBox98;
		private DataDynamics.ActiveReports.TextBox textBox99;
		private DataDynamics.ActiveReports.TextBox textBox94;
		private DataDynamics.ActiveReports.TextBox textBox95;
		private DataDynamics.ActiveReports.TextBox textBox96;
		private DataDynamics.ActiveReports.TextBox textBox91;
		private DataDynamics.ActiveReports.TextBox textBox92;
		private DataDynamics.ActiveReports.TextBox textBox93;
		private DataDynamics.ActiveReports.TextBox textBox88;
		private DataDynamics.ActiveReports.TextBox textBox89;
		private DataDynamics.ActiveReports.TextBox textBox90;
		private DataDynamics.ActiveReports.TextBox textBox85;
		private DataDynamics.ActiveReports.TextBox textBox86;
		private DataDynamics.ActiveReports.TextBox textBox87;
		private DataDynamics.ActiveReports.TextBox textBox82;
		private DataDynamics.ActiveReports.TextBox textBox83;
		private DataDynamics.ActiveReports.TextBox textBox84;
		private DataDynamics.ActiveReports.TextBox textBox76;
		private DataDynamics.ActiveReports.TextBox textBox77;
		private DataDynamics.ActiveReports.TextBox textBox78;

		/// <summary>
		/// No member in this part assigns these flags. Each starts as false by C# default until
		/// something sets it.
		/// </summary>
		/// <summary>
		/// The three _saltoHoja flags are kept apart from the grouping flags above, so a page break
		/// can be switched on or off separately from whether its grouping is shown.
		/// </summary>

		protected override void Dispose(bool disposing) {
			// When disposing is true, nothing extra is released in this branch. Any cleanup of the
			// sections and controls above is done by base.Dispose.
			if (disposing) {
			}
			// The base call runs whether disposing is true or false, so the base report always
			// gets to release its resources. Keep it last, so that any cleanup added inside the
			// branch above runs before the base class tears the report down.
			base.Dispose(disposing);
		}		
	}
}
