namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The customers with a header customer (CuentasPorCobrarController.ClientesCabeceras, Entidad "ClientesCabeceras",
    /// rows ClienteCabecera): each customer with the key and name of its header.
    /// </summary>
    public class rptClientesCabeceras : rptCatalogoColumnas
    {
        public rptClientesCabeceras()
            : base("No. Clientes:",
                   "Cliente|Clave|0.7",
                   "Nombre|Nombre|3",
                   "Cabecera|ClaveCabecera|0.8",
                   "Nombre Cabecera|NombreCabecera|3")
        {
        }
    }
}
