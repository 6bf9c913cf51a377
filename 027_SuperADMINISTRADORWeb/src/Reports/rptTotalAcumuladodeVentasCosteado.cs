/*
 * Declares the layout of an ActiveReports report as private fields: report header and footer, page
 * header and footer, a detail section, and four group header and footer pairs, along with the text
 * boxes shown in those sections. An NHibernate session field sits alongside the layout controls.
 * Dispose adds no cleanup of its own and hands off to the ActiveReport base class, so disposing
 * the report runs only the base class's teardown.
 */
using Spring;
using Spring.Context;
using Spring.Context.Support;
using System.Web;
using log4net;

using SuperADMINISTRADOR.Core;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using DataDynamics.ActiveReports.Export.Pdf;

using SuperADMINISTRADOR.Web.Controllers;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptTotalAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// The fixed sections: the detail section repeats once per data row, page header and footer
        /// print on every page, and report header and footer print once per report.
        /// </summary>
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        /// <summary>
        /// Each GroupHeader field is followed by its matching GroupFooter field, giving four group
        /// levels in all.
        /// </summary>
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        /// <summary>
        /// Text box fields are listed after the group pair they belong with here, but their
        /// placement and bound data are not set by these declarations.
        /// </summary>
        private TextBox lblArticuloServicioClave;
        private TextBox lblArticuloServicioDescripcion;
        private TextBox textBox24;
        private TextBox lblImporteImporteInv;
        private TextBox textBox20;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private TextBox txtClaveSucursal;
        private TextBox txtExistencia;
        private TextBox txtImporteInventario;
        private TextBox txtArticuloServicio;
        private TextBox textBox4;
        private TextBox txtSucursalCosto;
        private TextBox txtSucursalCantidad;
        private TextBox txtImporteVenta;
        private TextBox txtUtilidad;
        private TextBox textBox30;
        private TextBox textBox12;
        private TextBox textBox21;
        private TextBox textBox29;
        private TextBox txtSucursalImporte;
        private TextBox txtSucursalUtilidad;
        private TextBox txtSucursalPorcenjate;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox txtTotalNuevoSucursal;
        private TextBox textBox5;
        private TextBox txtSucursalTotalRegistros;
        private TextBox txtSucursalCount;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private TextBox txtEmpresaNombre;
        private TextBox txtEmpresaClave;
        private TextBox txtEmpresaPorcentaje;
        private TextBox txtEmpresaFooter;
        private TextBox txtTotalEmpresa;
        private TextBox txtEmpresaRegistros;
        private TextBox txtEmpresaCount;
        private TextBox txtEmpresaCantidad;
        private TextBox txtEmpresaImporte;
        private TextBox txtEmpresaCosto;
        private TextBox txtEmpresaUtilidad;
        private TextBox textBox6;
        private TextBox textBox9;
        private TextBox textBox18;
        private TextBox textBox8;
        private TextBox textBox10;
        private TextBox textBox7;
        private TextBox textBox11;
        private GroupHeader groupHeaderConceptos;
        private GroupFooter groupFooterConceptos;
        private TextBox txtConceptos;
        private TextBox txtConceptoPorcentaje;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox19;
        private TextBox txtConceptoCantidad;
        private TextBox txtConceptoImporte;
        private TextBox txtConceptoCostoVenta;
        private TextBox txtConceptoUtilidad;
        private TextBox textBox28;
        private TextBox txtEsEntrada;
        private TextBox txtEsEntradaFooter;
        private TextBox txtConceptoNombreHeader;
        private TextBox txtDetalleConceptoEntrada;
        private TextBox txtTipoNotadeCredito;
        /// <summary>
        /// An NHibernate session held by the report instance.
        /// </summary>
        private NHibernate.ISession db;
        
        #region ActiveReports Desginer generated code
        /// <summary>
        /// Follows the .NET dispose pattern: disposing is true when called through Dispose() and
        /// false when reached from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The managed-resource branch is empty, so no field of this class is released here.
            if (disposing)
            {
            }
            // Runs on both paths and stays last so the ActiveReport base class performs its own
            // cleanup.
            base.Dispose(disposing);
        }
        #endregion
    }
}
