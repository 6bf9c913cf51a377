namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The returned cheques in a range of days (CuentasPorCobrar/ImprimirChequesDevueltos, key ChequesDevuelto): a line per
    /// returned cheque with its branch, customer, bank, bank account, user, day, reference, VAT and total
    /// (ChequeDevueltoHistorial); a column report written here (no file gives its layout).
    /// </summary>
    public class rptChequesDevuelto : rptCatalogoColumnas
    {
        public rptChequesDevuelto()
            : base("Cheques:",
                   "Emp.|EmpresaClave|0.35",
                   "Suc.|SucursalClave|0.35",
                   "Cliente|ClienteClave|0.45",
                   "Nombre|ClienteNombre|1.3",
                   "Banco|BancoNombre|0.9",
                   "Cuenta|CuentaBancariaNombre|0.8",
                   "Usuario|UsuarioNombre|0.8",
                   "Fecha|Fecha|0.7|dd/MM/yyyy",
                   "Referencia|Referencia|0.8",
                   "IVA|IVA|0.6|#,##0.00",
                   "Total|Total|0.7|#,##0.00")
        {
        }
    }
}
