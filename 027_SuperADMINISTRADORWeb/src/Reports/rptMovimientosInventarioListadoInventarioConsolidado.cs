using System.Web;
using VelleLio.Infraestructure;
using NHibernate;
using NHibernate.Util;
using SuperADMINISTRADOR.Core.Dtos.SuperADMINISTRADOR;
using SuperADMINISTRADOR.Core.Dtos.SuperADMINISTRADOR.Ventas;
using ActiveReports.Web;
using DataDynamics.ActiveReports;
using VelleLio.CFD.Tools;
using VelleLio.CFDI.Core.Models;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.Dtos.SuperADMINISTRADOR.Sistema;
using SuperADMINISTRADOR.Core.Models;
using SuperADMINISTRADOR.Core.Models.SuperADMINISTRADOR;
using SuperADMINISTRADOR.Core.Models.SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core.Models.SuperADMINISTRADOR.Impuestos;
using SuperADMINISTRADOR.Core.Models.SuperADMINISTRADOR.Ventas;
using SuperADMINISTRADOR.Core.Util;
using SuperADMINISTRADOR.Web.Models;
using AgrupadorCepPedimentoClave = SuperADMINISTRADOR.Core.Dtos.SuperADMINISTRADOR.Inventarios.AgrupadorCepPedimentoClave;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptMovimientosInventarioListadoInventarioConsolidado : ActiveReport {
        /// <summary>
        /// Each GroupHeader field pairs with the GroupFooter of the same suffix; the report groups
        /// by company, branch, inventory account, line, subline and category, so each level needs
        /// its own header and footer pair to print a subtotal.
        /// </summary>
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private TextBox lblArticuloServicioClave;
        private TextBox lblArticuloServicioDescripcion;
        /// <summary>
        /// txtCol1 to txtCol7 are the column captions for the up to seven stock columns, and
        /// txtExistenciaTotal sums them per item; keep the captions and the per-group fields
        /// numbered alike so a caption lines up with its column.
        /// </summary>
        private TextBox txtCol1;
        private TextBox lblCostoFinal;
        private TextBox lblImporteImporteInv;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private TextBox txtNombreEmpresa;
        private TextBox txtTotalEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private TextBox txtClaveSucursal;
        private TextBox textBox3;
        private GroupHeader groupCuentaInventario;
        private GroupFooter groupFooterCuentaInventario;
        private TextBox txtTotalLinea;
        private TextBox textBox5;
        private TextBox txtCostoFinal;
        private TextBox txtExistencia;
        private TextBox txtImporteInventario;
        private TextBox txtArticuloServicio;
        private TextBox textBox4;
        private TextBox txtImporteEmpresa;
        private TextBox txtExistenciaEmpresa;
        private TextBox txtImporteLinea;
        private TextBox txtExistenciaLinea;
        private TextBox textBox6;
        private TextBox txtClaveEmpresa;
        private GroupHeader groupLinea;
        private TextBox textBox7;
        private TextBox textBox8;
        private GroupFooter groupFooterLinea;
        private GroupHeader groupSubLinea;
        private TextBox textBox9;
        private TextBox textBox10;
        private GroupFooter groupFooterSubLinea;
        private TextBox txtTotalCuenta;
        private TextBox txtExistenciaCuentaInventario;
        private TextBox txtImporteCuentaInventario;
        private TextBox txtTotalSubLinea;
        private TextBox txtExistenciaSubLinea;
        private TextBox txtImporteSubLinea;
        private TextBox textBox13;
        private TextBox textBox22;
        private TextBox textBox30;
        private TextBox textBox37;
        private TextBox txtCol2;
        private TextBox txtCol3;
        private TextBox txtCol4;
        private TextBox txtCol5;
        /// <summary>
        /// The suffix number on these subtotal fields matches the column caption of the same
        /// number; an unsuffixed field such as txtExistenciaEmpresa is the first column, so at each
        /// level the fields run from that unsuffixed one through 7, plus Total.
        /// </summary>
        private TextBox txtExistenciaEmpresa2;
        private TextBox txtExistenciaEmpresa3;
        private TextBox txtExistenciaEmpresa4;
        private TextBox txtExistenciaEmpresa5;
        private TextBox txtExistenciaCuentaInventario2;
        private TextBox txtExistenciaCuentaInventario3;
        private TextBox txtExistenciaCuentaInventario4;
        private TextBox txtExistenciaCuentaInventario5;
        private TextBox txtExistenciaLinea2;
        private TextBox txtExistenciaLinea3;
        private TextBox txtExistenciaLinea4;
        private TextBox txtExistenciaLinea5;
        private TextBox txtExistenciaSubLinea2;
        private TextBox txtExistenciaSubLinea3;
        private TextBox txtExistenciaSubLinea4;
        private TextBox txtExistenciaSubLinea5;
        private TextBox textBox44;
        private TextBox textBox51;
        private TextBox textBox58;
        private TextBox txtCol6;
        private TextBox txtCol7;
        private TextBox txtExistenciaTotal;
        private TextBox txtExistenciaEmpresa6;
        private TextBox txtExistenciaEmpresa7;
        private TextBox txtExistenciaEmpresaTotal;
        private TextBox txtExistenciaCuentaInventario6;
        private TextBox txtExistenciaCuentaInventario7;
        private TextBox txtExistenciaCuentaInventarioTotal;
        private TextBox txtExistenciaLinea6;
        private TextBox txtExistenciaLinea7;
        private TextBox txtExistenciaLineaTotal;
        private TextBox txtExistenciaSubLinea6;
        private TextBox txtExistenciaSubLinea7;
        private TextBox txtExistenciaSubLineaTotal;
        private TextBox textBox1;
        private TextBox textBox12;
        private TextBox textBox14;
        private TextBox textBox15;
        private GroupHeader groupCategoria;
        private TextBox textBox2;
        private TextBox textBox11;
        private TextBox textBox16;
        private GroupFooter groupFooterCategoria;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        /// <summary>
        /// These footer captions label the account, line, subline and category subtotal rows, one
        /// per group level.
        /// </summary>
        private TextBox txtEtiquetaFooterCuetaInventario;
        private TextBox txtEtiquetaFooterLinea;
        private TextBox txtEtiquetaFooterSubLinea;
        private TextBox txtEtiquetaFooterCategoria;
        /// <summary>
        /// The NHibernate session used by this report; it is held as a field, so its lifetime is
        /// tied to the report instance.
        /// </summary>
        private ISession db;

        /// <summary>
        /// The disposing flag is true when called through Dispose() and false from a finalizer; the
        /// base call must run on both paths so ActiveReports releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }
    }
}
