namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The cheques of a cash close printed by ventas/GuardarParametrosCorteCajaCheques (Entidad "CorteCajaCheques", rows
    /// ChequeCajaGeneral): the document paid, the customer, bank, cheque and authorization numbers, date and amount.
    /// </summary>
    public class rptCorteCajaCheques : rptCatalogoColumnas
    {
        public rptCorteCajaCheques()
            : base("Cheques:",
                   "Factura|SerieFolio|0.7",
                   "Cliente|Nombre|1.8",
                   "Banco|Banco.Nombre|1.2",
                   "Cheque|NumeroCheque|0.8",
                   "Autorización|NumeroAutorizacion|0.8",
                   "Fecha|Fecha|0.8",
                   "Importe|Importe|0.8",
                   "Observaciones|Observaciones|1.2")
        {
        }
    }
}
