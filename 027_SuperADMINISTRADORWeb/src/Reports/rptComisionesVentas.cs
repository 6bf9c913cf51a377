namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The sales commissions printed by Ventas/GuardarParametrosComisionesVentas (Entidad "ComisionesVentas", rows
    /// ComisionVenta of the paid sales): seller, article kind, document, article, amount, days to payment, percentage
    /// and commission.
    /// </summary>
    public class rptComisionesVentas : rptCatalogoColumnas
    {
        public rptComisionesVentas()
            : base("Comisiones:",
                   "Vendedor|UsuarioNombre|1.4",
                   "Tipo|TipoArticuloNombre|0.9",
                   "Documento|SerieFolio|0.7",
                   "Fecha|FechaEmision|0.8",
                   "Artículo|ArticuloNombre|1.3",
                   "Subtotal|SubTotal|0.8",
                   "Días|Dias|0.4",
                   "%|PorcentajeAplicable|0.5",
                   "Comisión|Comision|0.8")
        {
        }
    }
}
