/*
 * Declares the fields of a partial ActiveReports report class that lists sold quantities. The
 * fields reference page sections, six pairs of group header and footer sections, and TextBox
 * controls. Most of the quantity boxes come in runs of seven numbered cells plus one total.
 * Because the class is partial, every field here can be reached from any other declaration of the
 * same class, which is where the controls would be created, placed and bound. The class also keeps
 * an NHibernate session field. Its Dispose override adds no cleanup of its own and hands
 * everything to the ActiveReport base.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System.Web;

    public partial class rptAcumuladodeVentasPorCantidadaTotales : ActiveReport
    {
        /// <summary>
        /// The three page-level sections. In ActiveReports, the page header and footer repeat on
        /// each printed page, while the detail section prints once for each record of the data
        /// source.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// Label boxes for the groupHeaderEtiquetas section. Their names pair a caption with each
        /// grouping level (Empresa, Sucursal, CuentaInventario), plus Unidad, Descripcion and Tipo.
        /// Renaming one of these fields also means renaming every reference to it elsewhere in the
        /// class.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
        private DataDynamics.ActiveReports.TextBox lblUnidadEtiquetas;
        private DataDynamics.ActiveReports.TextBox lblDescripcionEtiquetas;
        /// <summary>
        /// txtCol1 to txtCol7, with lblCantidadTotal after them, form eight column captions. Their
        /// count matches the seven numbered cells plus one Total box in each quantity run below, so
        /// adding or removing a column means changing every run together.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCol1;
        private DataDynamics.ActiveReports.TextBox lblSucursalEtiquetas;
        private DataDynamics.ActiveReports.TextBox lblCuentaInventarioEtiquetas;
        private DataDynamics.ActiveReports.TextBox lblEmpresaEtiquetas;
        private DataDynamics.ActiveReports.TextBox txtCol2;
        private DataDynamics.ActiveReports.TextBox txtCol3;
        private DataDynamics.ActiveReports.TextBox txtCol4;
        private DataDynamics.ActiveReports.TextBox txtCol5;
        private DataDynamics.ActiveReports.TextBox txtCol6;
        private DataDynamics.ActiveReports.TextBox txtCol7;
        private DataDynamics.ActiveReports.TextBox lblCantidadTotal;
        private DataDynamics.ActiveReports.TextBox lblTipoEtiquetas;
        /// <summary>
        /// Six header/footer pairs follow, each named for a level: Etiquetas, Empresa, Sucursal,
        /// CuentaInventario(s), Linea and SubLinea. An ActiveReports group header prints when its
        /// grouping value changes, and its footer prints before the next header starts. The order
        /// in which the groups nest is set where the sections are added to the report, not by this
        /// field order.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuentaInventarios;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSubLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        /// <summary>
        /// Boxes ending in H are header copies of a key and a name or description, for the Cuenta,
        /// Linea and SubLinea levels. Boxes ending in F repeat the same key/name pair in the
        /// matching footer, so each footer can be read on its own.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCuentaNombreH;
        private DataDynamics.ActiveReports.TextBox txtCuentaClaveH;
        private DataDynamics.ActiveReports.TextBox txtLineaClaveH;
        private DataDynamics.ActiveReports.TextBox txtLineaDescripcionH;
        private DataDynamics.ActiveReports.TextBox txtSubLineaClaveH;
        private DataDynamics.ActiveReports.TextBox txtSubLineaDescripcionH;
        /// <summary>
        /// Run with suffix D (1 to 7 plus DTotal), together with its own unit box
        /// txtUnidadDescipcionCorta. The box txtCantidadVendidaD1 is declared before the SubLinea
        /// key and name boxes, but the run itself is defined by name, not by position.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaD1;
        /// <summary>
        /// SubLinea key and name boxes without the H or F suffix. They sit separately from the H
        /// and F pairs of the same level.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSubLineaClave;
        private DataDynamics.ActiveReports.TextBox txtSubLineaNombre;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaD2;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaD3;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaD4;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaD5;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaD6;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaD7;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaDTotal;
        private DataDynamics.ActiveReports.TextBox txtUnidadDescipcionCorta;
        /// <summary>
        /// Run with suffix E: seven cells and ETotal, with the unit box txtUnidadDescipcionCortaE.
        /// It follows the same eight-box layout as the D run.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaE1;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaE2;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaE3;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaE4;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaE5;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaE6;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaE7;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaETotal;
        /// <summary>
        /// Key and name boxes with suffix F for the Empresa level. The matching H pair is declared
        /// further down.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombreF;
        private DataDynamics.ActiveReports.TextBox txtEmpresaClaveF;
        /// <summary>
        /// Run with suffix CI: seven cells and CITotal, with the unit box
        /// txtUnidadDescipcionCortaCI.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCI1;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCI2;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCI3;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCI4;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCI5;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCI6;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCI7;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaCITotal;
        private DataDynamics.ActiveReports.TextBox txtCuentaNombreF;
        private DataDynamics.ActiveReports.TextBox txtCuentaClaveF;
        /// <summary>
        /// Run with suffix L: seven cells and LTotal, with the unit box txtUnidadDescipcionCortaL.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaL1;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaL2;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaL3;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaL4;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaL5;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaL6;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaL7;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaLTotal;
        private DataDynamics.ActiveReports.TextBox txtLineaDescripcionF;
        private DataDynamics.ActiveReports.TextBox txtLineaClaveF;
        /// <summary>
        /// Run with suffix SL: seven cells and SLTotal, with the unit box
        /// txtUnidadDescipcionCortaSL. Across the D, E, CI, L and SL families, the fields with the
        /// same suffix must stay in step whenever a column changes.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSL1;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSL2;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSL3;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSL4;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSL5;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSL6;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSL7;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaSLTotal;
        private DataDynamics.ActiveReports.TextBox txtSubLineaDescripcionF;
        private DataDynamics.ActiveReports.TextBox txtSubLineaClaveF;
        private DataDynamics.ActiveReports.TextBox txtEmpresaNombreH;
        private DataDynamics.ActiveReports.TextBox txtEmpresaClaveH;
        /// <summary>
        /// The four suffixed unit boxes (E, CI, L, SL). Together with the unsuffixed
        /// txtUnidadDescipcionCorta, they give one unit box per quantity-run family.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtUnidadDescipcionCortaE;
        private DataDynamics.ActiveReports.TextBox txtUnidadDescipcionCortaCI;
        private DataDynamics.ActiveReports.TextBox txtUnidadDescipcionCortaL;
        private DataDynamics.ActiveReports.TextBox txtUnidadDescipcionCortaSL;
        /// <summary>
        /// Nine numbered sets begin here. Set N consists of txtCantidadVendidaTotalN,
        /// txtUnidaddeMedidaN, txtUMN and CantidadC1_N to CantidadC7_N, which is ten boxes per set
        /// and ninety in all. For example, set 3 is txtCantidadVendidaTotal3, txtUnidaddeMedida3,
        /// txtUM3 and CantidadC1_3 to CantidadC7_3.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal1;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida1;
        private DataDynamics.ActiveReports.TextBox txtUM1;
        private DataDynamics.ActiveReports.TextBox CantidadC1_1;
        private DataDynamics.ActiveReports.TextBox CantidadC2_1;
        private DataDynamics.ActiveReports.TextBox CantidadC3_1;
        private DataDynamics.ActiveReports.TextBox CantidadC4_1;
        private DataDynamics.ActiveReports.TextBox CantidadC5_1;
        private DataDynamics.ActiveReports.TextBox CantidadC6_1;
        private DataDynamics.ActiveReports.TextBox CantidadC7_1;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal2;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida2;
        private DataDynamics.ActiveReports.TextBox txtUM2;
        private DataDynamics.ActiveReports.TextBox CantidadC1_2;
        private DataDynamics.ActiveReports.TextBox CantidadC2_2;
        private DataDynamics.ActiveReports.TextBox CantidadC3_2;
        private DataDynamics.ActiveReports.TextBox CantidadC4_2;
        private DataDynamics.ActiveReports.TextBox CantidadC5_2;
        private DataDynamics.ActiveReports.TextBox CantidadC6_2;
        private DataDynamics.ActiveReports.TextBox CantidadC7_2;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal3;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida3;
        private DataDynamics.ActiveReports.TextBox txtUM3;
        private DataDynamics.ActiveReports.TextBox CantidadC1_3;
        private DataDynamics.ActiveReports.TextBox CantidadC2_3;
        private DataDynamics.ActiveReports.TextBox CantidadC3_3;
        private DataDynamics.ActiveReports.TextBox CantidadC4_3;
        private DataDynamics.ActiveReports.TextBox CantidadC5_3;
        private DataDynamics.ActiveReports.TextBox CantidadC6_3;
        private DataDynamics.ActiveReports.TextBox CantidadC7_3;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal4;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida4;
        private DataDynamics.ActiveReports.TextBox txtUM4;
        private DataDynamics.ActiveReports.TextBox CantidadC1_4;
        private DataDynamics.ActiveReports.TextBox CantidadC2_4;
        private DataDynamics.ActiveReports.TextBox CantidadC3_4;
        private DataDynamics.ActiveReports.TextBox CantidadC4_4;
        private DataDynamics.ActiveReports.TextBox CantidadC5_4;
        private DataDynamics.ActiveReports.TextBox CantidadC6_4;
        private DataDynamics.ActiveReports.TextBox CantidadC7_4;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal5;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida5;
        private DataDynamics.ActiveReports.TextBox txtUM5;
        private DataDynamics.ActiveReports.TextBox CantidadC1_5;
        private DataDynamics.ActiveReports.TextBox CantidadC2_5;
        private DataDynamics.ActiveReports.TextBox CantidadC3_5;
        private DataDynamics.ActiveReports.TextBox CantidadC4_5;
        private DataDynamics.ActiveReports.TextBox CantidadC5_5;
        private DataDynamics.ActiveReports.TextBox CantidadC6_5;
        private DataDynamics.ActiveReports.TextBox CantidadC7_5;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal6;
        /// <summary>
        /// From set 6 onward the fields are declared in a different order (C7 down to C4, then C2
        /// and C1, then C3 last). Field declaration order has no effect on layout or binding, and
        /// each of sets 6 to 9 still holds all seven cells.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox CantidadC7_6;
        private DataDynamics.ActiveReports.TextBox CantidadC6_6;
        private DataDynamics.ActiveReports.TextBox CantidadC5_6;
        private DataDynamics.ActiveReports.TextBox CantidadC4_6;
        private DataDynamics.ActiveReports.TextBox CantidadC2_6;
        private DataDynamics.ActiveReports.TextBox CantidadC1_6;
        private DataDynamics.ActiveReports.TextBox txtUM6;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida6;
        private DataDynamics.ActiveReports.TextBox CantidadC3_6;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal7;
        private DataDynamics.ActiveReports.TextBox CantidadC7_7;
        private DataDynamics.ActiveReports.TextBox CantidadC6_7;
        private DataDynamics.ActiveReports.TextBox CantidadC5_7;
        private DataDynamics.ActiveReports.TextBox CantidadC4_7;
        private DataDynamics.ActiveReports.TextBox CantidadC2_7;
        private DataDynamics.ActiveReports.TextBox CantidadC1_7;
        private DataDynamics.ActiveReports.TextBox txtUM7;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida7;
        private DataDynamics.ActiveReports.TextBox CantidadC3_7;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal8;
        private DataDynamics.ActiveReports.TextBox CantidadC7_8;
        private DataDynamics.ActiveReports.TextBox CantidadC6_8;
        private DataDynamics.ActiveReports.TextBox CantidadC5_8;
        private DataDynamics.ActiveReports.TextBox CantidadC4_8;
        private DataDynamics.ActiveReports.TextBox CantidadC2_8;
        private DataDynamics.ActiveReports.TextBox CantidadC1_8;
        private DataDynamics.ActiveReports.TextBox txtUM8;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida8;
        private DataDynamics.ActiveReports.TextBox CantidadC3_8;
        private DataDynamics.ActiveReports.TextBox txtCantidadVendidaTotal9;
        private DataDynamics.ActiveReports.TextBox CantidadC7_9;
        private DataDynamics.ActiveReports.TextBox CantidadC6_9;
        private DataDynamics.ActiveReports.TextBox CantidadC5_9;
        private DataDynamics.ActiveReports.TextBox CantidadC4_9;
        private DataDynamics.ActiveReports.TextBox CantidadC2_9;
        private DataDynamics.ActiveReports.TextBox CantidadC1_9;
        private DataDynamics.ActiveReports.TextBox txtUM9;
        private DataDynamics.ActiveReports.TextBox txtUnidaddeMedida9;
        private DataDynamics.ActiveReports.TextBox CantidadC3_9;
        /// <summary>
        /// Generically named TextBox fields. Nothing in their names ties them to a section or a
        /// run, so where each one prints can only be found where it is added to a section.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox10;
        /// <summary>
        /// Without an access modifier, this class member is private. The field holds an NHibernate
        /// ISession. Nothing here assigns it, and Dispose below does not close or dispose it, so
        /// the session's lifetime is managed wherever the field is set.
        /// </summary>
        NHibernate.ISession db;

        /// <summary>
        /// Overrides the standard disposing pattern. A call with disposing set to true comes from
        /// an explicit Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This branch is where managed members owned by this class would be released. As
            // written it releases none of them, not even the db session.
            if (disposing)
            {
            }
            // Runs for either value of disposing, so the ActiveReport base always performs its own
            // cleanup of the report and its sections.
            base.Dispose(disposing);
        }
    }
}
