namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The customers' collection list (CuentasPorCobrarController.ClientesCobranza, Entidad "ClientesCobranza", rows
    /// ClienteCobranza): each customer with its first contact's phones, its seller, its first collection day and balance.
    /// </summary>
    public class rptClientesCobranza : rptCatalogoColumnas
    {
        public rptClientesCobranza()
            : base("No. Clientes:",
                   "Cliente|Clave|0.6",
                   "Nombre|Nombre|2.3",
                   "Teléfonos|Telefono|1.4",
                   "Vendedor|VendedorNombre|1.3",
                   "Cobro|DiaAgrupador|0.8",
                   "Saldo|Saldo|1")
        {
        }
    }
}
