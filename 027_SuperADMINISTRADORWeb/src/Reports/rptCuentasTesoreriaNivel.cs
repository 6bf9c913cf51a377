namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The treasury accounts' catalogue, printed by Tesoreria/GuardarParametrosCuentaTesoreriaNivel (015 Tesoreria
    /// CatalagosTes/PopupImpresionCuentaTesoreria; Entidad "CuentaTesoreriaNivel", rows SuperADMINISTRADOR.Core.rptCuentaTesoreriaNivel,
    /// whose name this class does not take so the service's row type stays unambiguous): each account's branch, print
    /// line, name, kind, currency, bank and date of creation, with the number of accounts.
    /// </summary>
    public class rptCuentasTesoreriaNivel : rptCatalogoColumnas
    {
        public rptCuentasTesoreriaNivel()
            : base("No. Cuentas:",
                   "Sucursal|SucursalNombre|1.0",
                   "Línea|LineaImpresion|0.9",
                   "Nombre|Nombre|2.0",
                   "Tipo|TipoCuentaNombre|1.0",
                   "Moneda|MonedaNombre|0.8",
                   "Banco|BancoNombre|1.2",
                   "Alta|Alta|0.7|dd/MM/yyyy")
        {
        }
    }
}
