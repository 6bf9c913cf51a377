/*
 * Declares the section and text-box fields of a DataDynamics ActiveReports report class, plus a
 * string array and an NHibernate session, and overrides Dispose so cleanup goes to the base
 * ActiveReport. The sections are a page header and footer, a report header and footer, a detail
 * band and several GroupHeader/GroupFooter pairs for the levels named Encabezados, Sucursal,
 * Empresa, Vehiculo and OrigenDestino. Most named text boxes come in lbl/txt pairs, a caption
 * beside a value, and the Suc, Emp and Gen fields repeat the same set of totals. The class is
 * partial, so these private fields are reachable from every part of the same class.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Web.Reports;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptCompraVehiculoDestino : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Page-level bands, one instance each per report object; they are separate from the report
        /// header and footer declared further down.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// Group band pair for the Encabezados level; in ActiveReports a GroupFooter is the closing
        /// band matched with a GroupHeader, so changing one usually means checking the other.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        /// <summary>
        /// Caption boxes with the lbl prefix for the item key, description, quantity, base price
        /// and amount columns; txtArtClave, txtArtNombre, txtArtCantidad1, txtArtPrecioBase and
        /// txtImporte are the txt-prefixed boxes whose names line up with them.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblTitArticulo;
        private DataDynamics.ActiveReports.TextBox lblTitArtDescrip;
        private DataDynamics.ActiveReports.TextBox lblCantidad;
        private DataDynamics.ActiveReports.TextBox lblPrecioBase;
        private DataDynamics.ActiveReports.TextBox lblTotImporte;
        /// <summary>
        /// Item-level value boxes; their names follow the Art prefix of the caption fields above,
        /// and renaming one here means renaming every reference in the other parts of this partial
        /// class.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtArtClave;
        private DataDynamics.ActiveReports.TextBox txtArtNombre;
        private DataDynamics.ActiveReports.TextBox txtArtCantidad1;
        /// <summary>
        /// Report-level bands, printed once for the whole report rather than once per page; the
        /// fields ending in Gen below are the totals set named for this level.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// Sucursal group pair; the Suc-named totals fields below share its level name.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        /// <summary>
        /// Empresa has two group pairs with near-identical names (groupEmpresa/footerEmpresa here
        /// and groupHeaderEmpresa/groupFooterEmpresa below); they are distinct fields and must not
        /// be confused.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
        /// <summary>
        /// The detail band is the repeating section of an ActiveReports report, so boxes placed in
        /// it are filled once per data row.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtArtPrecioBase;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        /// <summary>
        /// txtLetraImp sits beside txtImporte; its name alone does not show its content, so check
        /// its binding before changing the amount field.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtLetraImp;
        /// <summary>
        /// Second Empresa group pair, separate from groupEmpresa/footerEmpresa above.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        /// <summary>
        /// Header boxes for the Empresa and Sucursal levels, mixed with numbered boxes whose role
        /// only their placement and binding show.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox391;
        /// <summary>
        /// Sucursal-level tax boxes in lbl/txt pairs: IVA, IEPS, ISRRet and IVARet, each caption
        /// beside the value box with the same suffix.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSucIVA;
        private DataDynamics.ActiveReports.TextBox lblSucIVA;
        private DataDynamics.ActiveReports.TextBox txtSucIEPS;
        private DataDynamics.ActiveReports.TextBox txtSucISRRet;
        private DataDynamics.ActiveReports.TextBox lblSucIEPS;
        private DataDynamics.ActiveReports.TextBox lblSucISRRet;
        private DataDynamics.ActiveReports.TextBox txtSucIVARet;
        private DataDynamics.ActiveReports.TextBox lblSucIVARet;
        private DataDynamics.ActiveReports.TextBox textBox417;
        /// <summary>
        /// Sucursal grand-total, record-count and subtotal boxes, followed by the global discount
        /// pair; the Emp and Gen sets below repeat these suffixes.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblSucTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox txtSucTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalSuc;
        private DataDynamics.ActiveReports.TextBox lblSucDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtSucDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox133;
        /// <summary>
        /// Sucursal Exento, Tasa0, Gravado and IEPSesp boxes; lblSucTasa0 and lblSucGravadoIVA, the
        /// captions for Tasa0 and Gravado, are declared further down rather than next to their
        /// values.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblSucExento;
        private DataDynamics.ActiveReports.TextBox txtSucExento;
        private DataDynamics.ActiveReports.TextBox txtSucTasa0;
        private DataDynamics.ActiveReports.TextBox txtSucGravado;
        private DataDynamics.ActiveReports.TextBox lblSucIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtSucIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox93;
        /// <summary>
        /// Sucursal count boxes named for comprobantes and cantidad, kept separate from
        /// txtRegistrosSuc above.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
        private DataDynamics.ActiveReports.TextBox txtCantidadSuc;
        private DataDynamics.ActiveReports.TextBox lblSucTasa0;
        private DataDynamics.ActiveReports.TextBox lblSucGravadoIVA;
        private DataDynamics.ActiveReports.TextBox textBox429;
        /// <summary>
        /// Empresa-level set that mirrors the Sucursal set suffix for suffix (IVA, IEPS, ISRRet,
        /// IVARet, TotalGlobal, Registros, SubTotalGlobal, DescGlobal, Exento, Tasa0, Gravado,
        /// IEPSesp, Comprobantes, Cantidad); a change to one level's set usually needs the same
        /// change in the others.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtEmpIVA;
        private DataDynamics.ActiveReports.TextBox lblEmpIVA;
        private DataDynamics.ActiveReports.TextBox txtEmpIEPS;
        private DataDynamics.ActiveReports.TextBox txtEmpISRRet;
        private DataDynamics.ActiveReports.TextBox lblEmpIEPS;
        private DataDynamics.ActiveReports.TextBox lblEmpISRRet;
        private DataDynamics.ActiveReports.TextBox txtEmpIVARet;
        private DataDynamics.ActiveReports.TextBox lblEmpIVARet;
        private DataDynamics.ActiveReports.TextBox textBox455;
        private DataDynamics.ActiveReports.TextBox lblEmpTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtEmpTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalEmp;
        private DataDynamics.ActiveReports.TextBox lblEmpDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtEmpDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox145;
        private DataDynamics.ActiveReports.TextBox lblEmpExento;
        private DataDynamics.ActiveReports.TextBox txtEmpExento;
        private DataDynamics.ActiveReports.TextBox txtEmpTasa0;
        private DataDynamics.ActiveReports.TextBox txtEmpGravado;
        private DataDynamics.ActiveReports.TextBox lblEmpIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtEmpIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox txtCantidadEmp;
        private DataDynamics.ActiveReports.TextBox lblEmpTasa0;
        private DataDynamics.ActiveReports.TextBox lblEmpGravadoIVA;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        /// <summary>
        /// General-level set with the same suffixes as the Suc and Emp sets, declared in a slightly
        /// different order.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox lblGenTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtGenTotalGlobal;
        private DataDynamics.ActiveReports.TextBox lblGenIVA;
        private DataDynamics.ActiveReports.TextBox lblGenIEPS;
        private DataDynamics.ActiveReports.TextBox lblGenISRRet;
        private DataDynamics.ActiveReports.TextBox lblGenIVARet;
        private DataDynamics.ActiveReports.TextBox txtGenIVA;
        private DataDynamics.ActiveReports.TextBox txtGenIEPS;
        private DataDynamics.ActiveReports.TextBox txtGenISRRet;
        private DataDynamics.ActiveReports.TextBox txtGenIVARet;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalGen;
        private DataDynamics.ActiveReports.TextBox lblGenDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtGenDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox158;
        private DataDynamics.ActiveReports.TextBox lblGenExento;
        private DataDynamics.ActiveReports.TextBox txtGenExento;
        private DataDynamics.ActiveReports.TextBox txtGenTasa0;
        private DataDynamics.ActiveReports.TextBox txtGenGravado;
        private DataDynamics.ActiveReports.TextBox lblGenIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtGenIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
        private DataDynamics.ActiveReports.TextBox txtCantidadGen;
        private DataDynamics.ActiveReports.TextBox lblGenTasa0;
        private DataDynamics.ActiveReports.TextBox lblGenGravadoIVA;
        /// <summary>
        /// A run of boxes named only by number; their names give no hint of content, so find where
        /// each is placed and bound before reusing or renaming one.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.TextBox textBox111;
        private DataDynamics.ActiveReports.TextBox textBox112;
        private DataDynamics.ActiveReports.TextBox textBox113;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox90;
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.TextBox textBox94;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox101;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.TextBox textBox131;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox126;
        private DataDynamics.ActiveReports.TextBox textBox127;
        private DataDynamics.ActiveReports.TextBox textBox128;
        /// <summary>
        /// Vehiculo group header, with its footer declared a few fields later.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupVehiculo;
        private DataDynamics.ActiveReports.TextBox textBox132;
        private DataDynamics.ActiveReports.TextBox textBox134;
        private DataDynamics.ActiveReports.TextBox textBox135;
        private DataDynamics.ActiveReports.TextBox textBox136;
        /// <summary>
        /// Footer closing the Vehiculo group; txtVehiIVA is the only box near it with a descriptive
        /// name, and the numbered boxes after it have none.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterVehiculo;
        private DataDynamics.ActiveReports.TextBox textBox137;
        private DataDynamics.ActiveReports.TextBox txtVehiIVA;
        private DataDynamics.ActiveReports.TextBox textBox140;
        private DataDynamics.ActiveReports.TextBox textBox150;
        private DataDynamics.ActiveReports.TextBox textBox151;
        private DataDynamics.ActiveReports.TextBox textBox152;
        private DataDynamics.ActiveReports.TextBox textBox153;
        private DataDynamics.ActiveReports.TextBox textBox154;
        private DataDynamics.ActiveReports.TextBox textBox157;
        private DataDynamics.ActiveReports.TextBox textBox159;
        private DataDynamics.ActiveReports.TextBox textBox160;
        private DataDynamics.ActiveReports.TextBox textBox161;
        private DataDynamics.ActiveReports.TextBox textBox162;
        private DataDynamics.ActiveReports.TextBox textBox163;
        private DataDynamics.ActiveReports.TextBox textBox164;
        private DataDynamics.ActiveReports.TextBox textBox165;
        private DataDynamics.ActiveReports.TextBox textBox166;
        private DataDynamics.ActiveReports.TextBox textBox167;
        private DataDynamics.ActiveReports.TextBox textBox168;
        private DataDynamics.ActiveReports.TextBox textBox169;
        private DataDynamics.ActiveReports.TextBox textBox170;
        private DataDynamics.ActiveReports.TextBox textBox171;
        private DataDynamics.ActiveReports.TextBox textBox172;
        private DataDynamics.ActiveReports.TextBox textBox175;
        private DataDynamics.ActiveReports.TextBox textBox178;
        private DataDynamics.ActiveReports.TextBox textBox179;
        private DataDynamics.ActiveReports.TextBox textBox180;
        private DataDynamics.ActiveReports.TextBox textBox181;
        /// <summary>
        /// Group header named OrigenDestino, while the matching footer field below is named
        /// groupFooterDestino; the names differ, so search for both when tracing this group.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupOrigenDestino;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDestino;
        private DataDynamics.ActiveReports.TextBox textBox4;
        /// <summary>
        /// txtODIVA is the one named box in the OrigenDestino footer run; the numbered boxes around
        /// it have no descriptive names.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtODIVA;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox10;

        /// <summary>
        /// String array held per report instance; nothing in Dispose clears it.
        /// </summary>
        private string[] _parametros;

        /// <summary>
        /// NHibernate session kept as a field; Dispose below neither closes nor disposes it, so it
        /// stays open as far as this class is concerned.
        /// </summary>
        private NHibernate.ISession db;

        /// <summary>
        /// Standard dispose pattern: disposing is true when called from Dispose() and false from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
                // This branch holds no statements, so true and false for disposing behave the same
                // here and neither the session nor the array is released.
                if (disposing)
                {
                }
                // Passing disposing on lets the base ActiveReport release its own sections and
                // resources; leaving this call out would skip the base cleanup.
                base.Dispose( disposing );
            }

	}
}
