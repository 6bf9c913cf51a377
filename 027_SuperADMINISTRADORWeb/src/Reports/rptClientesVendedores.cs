namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The customers of each salesman, printed by Ventas/GuardarParametrosClientesVendedores (015 CuentasPorCobrar
    /// PopupImprimirClientesVendedores; Entidad and Reporte "ClientesVendedores", rows ClienteVendedor ordered by salesman):
    /// each salesman's key and name beside each customer's key and name, with the number of customers.
    /// </summary>
    public class rptClientesVendedores : rptCatalogoColumnas
    {
        public rptClientesVendedores()
            : base("No. Clientes:",
                   "Vendedor|ClaveVendedor|0.7",
                   "Nombre del Vendedor|NombreVendedor|2.8",
                   "Cliente|ClaveCliente|0.7",
                   "Nombre del Cliente|NombreCliente|3.6")
        {
        }
    }
}
