/*
 * Declares the layout controls and working state of an ActiveReports report. It has a detail
 * section, a generic group header/footer pair, and named header/footer pairs for Empresa and
 * Sucursal. The detail band and the summary sets hold parallel text-box series for the D, H and S
 * prefixes, numbered 01 to 12 plus either a Total or a 00 slot. A column change therefore usually
 * has to be repeated in the detail, Sucursal, Empresa and report-level TOTAL sets. A few private
 * fields sit beside the controls as state: a company name, a dynamically typed parameter object,
 * three flags and an integer level.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Base;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBalanzaComprobacion_Anual.
    /// </summary>
	public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// The detail section, the band ActiveReports repeats for each data row. The txtD, txtH and
		/// txtS series below, with their Total and 00 slots, form its per-row columns; they are
		/// kept apart from the TOTAL, Empresa and Sucursal sets, which have their own controls.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// This generic header/footer pair is declared separately from the ghEmpresa/gfEmpresa and
		/// ghSucursal/gfSucursal pairs further down. Keep that in mind when matching a group band
		/// to the controls it holds, because the names alone do not link any text box to this pair.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		/// <summary>
		/// The numbered textBox fields have no naming link to a column series. Their declaration
		/// order is also not numeric, as textBox6 comes after textBox14. Look one up by its exact
		/// name rather than by its position in this list.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		/// <summary>
		/// The D series runs 12 down to 04 and then 01, 02, 03. Declaration order has no effect at
		/// run time, but it means the twelve months are not contiguous in ascending order when
		/// scanning or editing this block.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtD12;
		private DataDynamics.ActiveReports.TextBox txtD11;
		private DataDynamics.ActiveReports.TextBox txtD10;
		private DataDynamics.ActiveReports.TextBox txtD09;
		private DataDynamics.ActiveReports.TextBox txtD08;
		private DataDynamics.ActiveReports.TextBox txtD07;
		private DataDynamics.ActiveReports.TextBox txtD06;
		private DataDynamics.ActiveReports.TextBox txtD05;
		private DataDynamics.ActiveReports.TextBox txtD04;
		private DataDynamics.ActiveReports.TextBox txtD01;
		private DataDynamics.ActiveReports.TextBox txtD02;
		private DataDynamics.ActiveReports.TextBox txtD03;
		/// <summary>
		/// The detail D series ends in a Total slot, not a 00 slot. The detail S series has the
		/// reverse shape: txtS00 is declared below instead of a txtSTotal. Code that walks these
		/// series by suffix must handle both shapes.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtDTotal;
		/// <summary>
		/// Fields prefixed tl_ carry the CuentaContable, Debe, Haber, Saldo and Naturaleza names.
		/// They form a group separate from the txt-prefixed numbered series, and their names are
		/// the only link between them shown here.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox tl_CuentaContableClave;
		private DataDynamics.ActiveReports.TextBox txtH12;
		private DataDynamics.ActiveReports.TextBox txtH11;
		private DataDynamics.ActiveReports.TextBox txtH10;
		private DataDynamics.ActiveReports.TextBox txtH09;
		private DataDynamics.ActiveReports.TextBox txtH08;
		private DataDynamics.ActiveReports.TextBox txtH07;
		private DataDynamics.ActiveReports.TextBox txtH06;
		private DataDynamics.ActiveReports.TextBox txtH05;
		private DataDynamics.ActiveReports.TextBox txtH04;
		private DataDynamics.ActiveReports.TextBox txtH01;
		private DataDynamics.ActiveReports.TextBox txtH02;
		private DataDynamics.ActiveReports.TextBox txtH03;
		private DataDynamics.ActiveReports.TextBox txtHTotal;
		/// <summary>
		/// The detail S series pairs with txtS00, declared further down among the tl_ fields.
		/// Thirteen slots, 00 to 12, belong to this series in total, against twelve months plus
		/// Total for the D and H series.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtS12;
		private DataDynamics.ActiveReports.TextBox txtS11;
		private DataDynamics.ActiveReports.TextBox txtS10;
		private DataDynamics.ActiveReports.TextBox txtS09;
		private DataDynamics.ActiveReports.TextBox txtS08;
		private DataDynamics.ActiveReports.TextBox txtS07;
		private DataDynamics.ActiveReports.TextBox txtS06;
		private DataDynamics.ActiveReports.TextBox txtS05;
		private DataDynamics.ActiveReports.TextBox txtS04;
		private DataDynamics.ActiveReports.TextBox txtS01;
		private DataDynamics.ActiveReports.TextBox txtS02;
		private DataDynamics.ActiveReports.TextBox txtS03;
		private DataDynamics.ActiveReports.TextBox tl_CuentaContableNombre;
		private DataDynamics.ActiveReports.TextBox tl_Debe;
		private DataDynamics.ActiveReports.TextBox tl_Haber;
		private DataDynamics.ActiveReports.TextBox tl_Saldo;
        private DataDynamics.ActiveReports.TextBox tl_CuentaContableNaturaleza;
		private DataDynamics.ActiveReports.TextBox txtS00;
		/// <summary>
		/// The report-level TOTAL sets repeat the detail layout: D and H each have months 01 to 12
		/// plus a Total slot. The S values are split into two sets, SD and SA, each with a 00 slot,
		/// so the summary carries one more series than the detail row.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTOTALD12;
		private DataDynamics.ActiveReports.TextBox txtTOTALD11;
		private DataDynamics.ActiveReports.TextBox txtTOTALD10;
		private DataDynamics.ActiveReports.TextBox txtTOTALD09;
		private DataDynamics.ActiveReports.TextBox txtTOTALD08;
		private DataDynamics.ActiveReports.TextBox txtTOTALD07;
		private DataDynamics.ActiveReports.TextBox txtTOTALD06;
		private DataDynamics.ActiveReports.TextBox txtTOTALD05;
		private DataDynamics.ActiveReports.TextBox txtTOTALD04;
		private DataDynamics.ActiveReports.TextBox txtTOTALD01;
		private DataDynamics.ActiveReports.TextBox txtTOTALD02;
		private DataDynamics.ActiveReports.TextBox txtTOTALD03;
		private DataDynamics.ActiveReports.TextBox txtTOTALDTotal;
		private DataDynamics.ActiveReports.TextBox txtTOTALH12;
		private DataDynamics.ActiveReports.TextBox txtTOTALH11;
		private DataDynamics.ActiveReports.TextBox txtTOTALH10;
		private DataDynamics.ActiveReports.TextBox txtTOTALH09;
		private DataDynamics.ActiveReports.TextBox txtTOTALH08;
		private DataDynamics.ActiveReports.TextBox txtTOTALH07;
		private DataDynamics.ActiveReports.TextBox txtTOTALH06;
		private DataDynamics.ActiveReports.TextBox txtTOTALH05;
		private DataDynamics.ActiveReports.TextBox txtTOTALH04;
		private DataDynamics.ActiveReports.TextBox txtTOTALH01;
		private DataDynamics.ActiveReports.TextBox txtTOTALH02;
		private DataDynamics.ActiveReports.TextBox txtTOTALH03;
		private DataDynamics.ActiveReports.TextBox txtTOTALHTotal;
		/// <summary>
		/// The SD total set runs 12 down to 01, with the out-of-order 01 to 03 run seen in the
		/// other series. Its 00 slot, txtTOTALSD00, is declared after the unnumbered textBox101 to
		/// textBox104 fields.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTOTALSD12;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD11;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD10;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD09;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD08;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD07;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD06;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD05;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD04;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD01;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD02;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD03;
		private DataDynamics.ActiveReports.TextBox textBox101;
		private DataDynamics.ActiveReports.TextBox textBox102;
		private DataDynamics.ActiveReports.TextBox textBox103;
		private DataDynamics.ActiveReports.TextBox textBox104;
		private DataDynamics.ActiveReports.TextBox txtTOTALSD00;
		/// <summary>
		/// The SA total set has its 00 slot as its last entry. Together with txtTOTALSD00 above it
		/// gives thirteen slots per S-derived series, the same count as the detail txtS series.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTOTALSA12;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA11;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA10;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA09;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA08;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA07;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA06;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA05;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA04;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA01;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA02;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA03;
		private DataDynamics.ActiveReports.TextBox txtTOTALSA00;
		private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox120;
		/// <summary>
		/// Empresa and Sucursal each get their own header/footer pair. Each footer has its own D,
		/// H, SD and SA series further down, so a change to the column layout has to be mirrored in
		/// both pairs as well as in the detail and TOTAL sets.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
		private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
		private DataDynamics.ActiveReports.GroupHeader ghSucursal;
		private DataDynamics.ActiveReports.GroupFooter gfSucursal;
		private DataDynamics.ActiveReports.TextBox textBox17;
		/// <summary>
		/// Name and Id boxes for Empresa and Sucursal are declared here, next to the group pairs
		/// they appear to label. Their names are the only link to a group band shown in this code.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
		private DataDynamics.ActiveReports.TextBox txtEmpresaId;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox txtSucursalNombre;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox txtSucursalId;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox24;
		/// <summary>
		/// The Empresa D and H sets have months 01 to 12 but, unlike the detail and report-level
		/// TOTAL sets, no Total slot. Their S values come as SD and SA sets with 00 slots, so code
		/// shared across levels cannot assume the same set of suffixes everywhere.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtEmpresaD12;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD11;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD10;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD09;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD08;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD07;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD06;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD05;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD04;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD01;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD02;
		private DataDynamics.ActiveReports.TextBox txtEmpresaD03;
		private DataDynamics.ActiveReports.TextBox textBox81;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH12;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH11;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH10;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH09;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH08;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH07;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH06;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH05;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH04;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH01;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH02;
		private DataDynamics.ActiveReports.TextBox txtEmpresaH03;
		private DataDynamics.ActiveReports.TextBox textBox94;
		private DataDynamics.ActiveReports.TextBox textBox111;
		private DataDynamics.ActiveReports.TextBox textBox112;
		/// <summary>
		/// The Sucursal sets mirror the Empresa ones: D and H have months 01 to 12 only, while SD
		/// and SA each add a 00 slot. The two groups therefore have matching per-month slots and
		/// differ only in the prefix.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtSucursalD12;
		private DataDynamics.ActiveReports.TextBox txtSucursalD11;
		private DataDynamics.ActiveReports.TextBox txtSucursalD10;
		private DataDynamics.ActiveReports.TextBox txtSucursalD09;
		private DataDynamics.ActiveReports.TextBox txtSucursalD08;
		private DataDynamics.ActiveReports.TextBox txtSucursalD07;
		private DataDynamics.ActiveReports.TextBox txtSucursalD06;
		private DataDynamics.ActiveReports.TextBox txtSucursalD05;
		private DataDynamics.ActiveReports.TextBox txtSucursalD04;
		private DataDynamics.ActiveReports.TextBox txtSucursalD01;
		private DataDynamics.ActiveReports.TextBox txtSucursalD02;
		private DataDynamics.ActiveReports.TextBox txtSucursalD03;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox txtSucursalH12;
		private DataDynamics.ActiveReports.TextBox txtSucursalH11;
		private DataDynamics.ActiveReports.TextBox txtSucursalH10;
		private DataDynamics.ActiveReports.TextBox txtSucursalH09;
		private DataDynamics.ActiveReports.TextBox txtSucursalH08;
		private DataDynamics.ActiveReports.TextBox txtSucursalH07;
		private DataDynamics.ActiveReports.TextBox txtSucursalH06;
		private DataDynamics.ActiveReports.TextBox txtSucursalH05;
		private DataDynamics.ActiveReports.TextBox txtSucursalH04;
		private DataDynamics.ActiveReports.TextBox txtSucursalH01;
		private DataDynamics.ActiveReports.TextBox txtSucursalH02;
		private DataDynamics.ActiveReports.TextBox txtSucursalH03;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD12;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD11;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD10;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD09;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD08;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD07;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD06;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD05;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD04;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD01;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD02;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD03;
		private DataDynamics.ActiveReports.TextBox textBox66;
		private DataDynamics.ActiveReports.TextBox textBox67;
		private DataDynamics.ActiveReports.TextBox textBox68;
		private DataDynamics.ActiveReports.TextBox textBox117;
		private DataDynamics.ActiveReports.TextBox textBox118;
		private DataDynamics.ActiveReports.TextBox textBox121;
		private DataDynamics.ActiveReports.TextBox textBox114;
		private DataDynamics.ActiveReports.TextBox textBox128;
		private DataDynamics.ActiveReports.TextBox textBox129;
		private DataDynamics.ActiveReports.TextBox textBox130;
		private DataDynamics.ActiveReports.TextBox textBox131;
		private DataDynamics.ActiveReports.TextBox textBox115;
		private DataDynamics.ActiveReports.TextBox textBox125;
		private DataDynamics.ActiveReports.TextBox textBox126;
		private DataDynamics.ActiveReports.TextBox textBox116;
		private DataDynamics.ActiveReports.TextBox textBox122;
		private DataDynamics.ActiveReports.TextBox textBox123;
		private DataDynamics.ActiveReports.TextBox textBox124;
		private DataDynamics.ActiveReports.TextBox textBox132;
		private DataDynamics.ActiveReports.TextBox textBox133;
		/// <summary>
		/// This SA series is the only one declared in ascending order, 00 through 12. The other
		/// series list months from 12 downward, so the order of fields here cannot be relied on to
		/// match the order in any sibling set.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtSucursalSA00;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA01;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA02;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA03;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA04;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA05;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA06;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA07;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA08;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA09;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA10;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA11;
		private DataDynamics.ActiveReports.TextBox txtSucursalSA12;
		private DataDynamics.ActiveReports.TextBox textBox147;
		private DataDynamics.ActiveReports.TextBox txtSucursalSD00;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD12;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD11;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD10;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD09;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD08;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD07;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD06;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD05;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD04;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD01;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD02;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD03;
		private DataDynamics.ActiveReports.TextBox textBox95;
		private DataDynamics.ActiveReports.TextBox textBox96;
		private DataDynamics.ActiveReports.TextBox textBox97;
		private DataDynamics.ActiveReports.TextBox textBox98;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA00;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA01;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA02;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA03;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA04;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA05;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA06;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA07;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA08;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA09;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA10;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA11;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSA12;
		private DataDynamics.ActiveReports.TextBox textBox137;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSD00;
        /// <summary>
        /// txtCuentaContableNivel and the lnNivel1 Line control are the only level-named controls.
        /// Together with _restablecerNivel and _nivelAnterior below they make up every Nivel-named
        /// member in this class.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCuentaContableNivel;
		private DataDynamics.ActiveReports.Line lnNivel1;

		/// <summary>
		/// Starts as an empty string rather than null, so any read made before an assignment gets a
		/// non-null value.
		/// </summary>
		private string _nombreEmpresa = string.Empty;
		/// <summary>
		/// Declared dynamic, so member access on it is bound at run time. A misspelled or absent
		/// member still compiles and only fails, with a RuntimeBinderException, when that line
		/// executes.
		/// </summary>
		private dynamic _parametros;
		/// <summary>
		/// These three flags have no initializer, so each starts as false until assigned.
		/// </summary>
		private bool _esEmpresaSucursal;
		private bool _esRelacionesAnaliticas;
		private bool _restablecerNivel;
		/// <summary>
		/// Without an initializer this starts at 0, which is also the value any comparison against
		/// it sees before a first assignment.
		/// </summary>
		private int _nivelAnterior;
    }
}
