namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The verifier of the e-accounting chart of accounts (Contabilidad/GenerarXMLCuentasContables, key
    /// rptCuentasContablesCodigoAgrupador): each account written to the XML with its SAT grouping code, level, nature and warning.</summary>
    public class rptCuentasContablesCodigoAgrupador : rptCatalogoColumnas
    {
        public rptCuentasContablesCodigoAgrupador()
            : base("Cuentas:", "Cód. agrup.|CodAgrupRender|0.8", "Cuenta|NumCta|1.1", "Descripción|Desc|2.6", "Subcuenta de|SubCtaDe|1.0",
                "Nivel|Nivel|0.4", "Nat.|Natur|0.35", "Advertencia|Advertencia|1.5")
        {
        }
    }
}
