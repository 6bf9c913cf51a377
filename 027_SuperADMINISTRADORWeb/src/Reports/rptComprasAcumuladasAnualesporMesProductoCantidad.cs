using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The purchased quantities of a year by month, printed by Compras/GuardarParametrosComprasAnualesVendedor with its
    /// second ordering 9, 10 or 11 (015 ComparativoMensual; Entidad "ComprasAcumuladasAnualesporMesProductoCantidad", rows
    /// ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes; ExtraParams "ordering|page break by branch|9, 10 or 11"):
    /// the layout of the sales' twin (VentasAcumuladasAnualesporMesProductoCantidad), with the supplier where it has the
    /// customer and the buyer where it has the salesman; 9 leaves out the lines, 10 the buyer and supplier.
    /// </summary>
    public class rptComprasAcumuladasAnualesporMesProductoCantidad : rptReporteVentasAnualizadoPorProductoClienteVendedor
    {
        public rptComprasAcumuladasAnualesporMesProductoCantidad(string sParametrosExtras, NHibernate.ISession db, int IdEmpresa)
            : base(sParametrosExtras, db, IdEmpresa)
        {
            foreach (Section seccion in this.Sections)
            {
                if (seccion is GroupHeader)
                    ((GroupHeader)seccion).DataField = DeCompras(((GroupHeader)seccion).DataField);
                foreach (ARControl control in seccion.Controls)
                {
                    control.DataField = DeCompras(control.DataField);
                    if (control is Label)
                        ((Label)control).Text = DeCompras(((Label)control).Text).Replace("cliente", "proveedor").Replace("vendedor", "comprador");
                }
            }
        }

        private static string DeCompras(string texto)
        {
            return texto == null ? null : texto.Replace("Cliente", "Proveedor").Replace("Vendedor", "Comprador");
        }
    }
}
