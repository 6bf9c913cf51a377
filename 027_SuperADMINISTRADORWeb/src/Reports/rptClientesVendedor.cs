namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The customers with their seller (CuentasPorCobrarController.ClientesVendedor, Entidad "ClientesVendedor", rows
    /// rptClienteVendedor): each customer's key and name, its seller's key and name and the seller's branch.
    /// </summary>
    public class rptClientesVendedor : rptCatalogoColumnas
    {
        public rptClientesVendedor()
            : base("No. Clientes:",
                   "Cliente|Clave|0.7",
                   "Nombre|Nombre|2.6",
                   "Vendedor|ClaveVendedor|0.7",
                   "Nombre Vendedor|NombreVendedor|2.2",
                   "Sucursal|SucursalNombreVendedor|1.3")
        {
        }
    }
}
