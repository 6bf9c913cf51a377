/*
 * Defines an ActiveReports report for grouped sales analysis, built from a parameter object, a
 * company name and a list of branch summaries that the constructor takes in. The constructor runs
 * InitializeComponent and then keeps its three arguments in private fields. The decimal totals and
 * the designer section and control fields are only declared here; the constructor body does not
 * assign any of them.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Resources;
using Spring.Context;
using Spring.Context.Support;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptAnalisisVentaGrupoCliente.
    /// </summary>
    public partial class rptAnalisisVentaGrupoCliente : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Report parameters, stored by reference exactly as the caller passed them.
        /// </summary>
        private rptAnalisisVentaDiaUI _parametros;
        /// <summary>
        /// Typed as dynamic, so member access on these items is resolved at run time, and a missing
        /// member fails then rather than at compile time.
        /// </summary>
        private List<dynamic> _listaResumenSucursales;
        private string _nombreEmpresa;

        /// <summary>
        /// The decimal totals below come in VN/SF pairs at four levels: overall, sucursal, contado
        /// and credito. None is set in the constructor, so each starts at the decimal default of 0.
        /// </summary>
        private decimal _totalVentaNeta;
        private decimal _totalSaldoFinal;

        private decimal _totalSucursalVN;
        private decimal _totalSucursalSF;

        private decimal _totalContadoVN;
        private decimal _totalContadoSF;

        private decimal _totalCreditoVN;
        private decimal _totalCreditoSF;

        /// <summary>
        /// Report sections include three group header/footer pairs (ghTitulos/gfTitulos,
        /// ghGrupo/gfGrupo, ghGrupoTipo/gfGrupoTipo) around the detail band.
        /// </summary>
        private Detail detail;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private GroupHeader ghGrupo;
        private GroupFooter gfGrupo;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtMesActual;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtRangoMes;
        private DataDynamics.ActiveReports.TextBox txtGrupoNombre;
        private DataDynamics.ActiveReports.TextBox txtVentaNeta;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeVenta;
        private DataDynamics.ActiveReports.TextBox txtSaldoFinal;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeGlobal;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox txtTotalMayoreoVN;
        private DataDynamics.ActiveReports.TextBox txtTotalMayoreoSF;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.TextBox txtGrupoId;
        private GroupHeader ghGrupoTipo;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private GroupFooter gfGrupoTipo;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.TextBox txtGrupoTipoId;
        private DataDynamics.ActiveReports.TextBox txtGrupoMostrarDetalle;
        /// <summary>
        /// Unlike every other control field here, the subreport is public, so code outside the
        /// class can reach it directly.
        /// </summary>
        public SubReport subSucursales;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralVN;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralSF;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtTotalME;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralVNME;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneralSFME;

        /// <summary>
        /// The listaResumenSucursales argument is declared as List&lt;object&gt; but stored in a
        /// List&lt;dynamic&gt; field; the identity conversion between object and dynamic lets the
        /// same list instance be kept, so the report sees any later changes the caller makes to it.
        /// </summary>
        public rptAnalisisVentaGrupoCliente(rptAnalisisVentaDiaUI parametros, string nombreEmpresa, List<object> listaResumenSucursales)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These assignments come after InitializeComponent, so none of the arguments is
            // available while that call runs.
            _parametros = parametros;
            _nombreEmpresa = nombreEmpresa;
            _listaResumenSucursales = listaResumenSucursales;
        }
    }
}
