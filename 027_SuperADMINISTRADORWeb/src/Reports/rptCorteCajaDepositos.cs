namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The deposit slips of a cash close printed by ventas/GuardarParametrosCorteCajaDepositos (Entidad
    /// "CorteCajaDepositos", rows FichaDepositoCajaGeneral): the document paid, bank, reference, date, amount, remarks.
    /// </summary>
    public class rptCorteCajaDepositos : rptCatalogoColumnas
    {
        public rptCorteCajaDepositos()
            : base("Depósitos:",
                   "Serie|Serie.Serie|0.5",
                   "Folio|Folio|0.6",
                   "Banco|Banco.Nombre|1.5",
                   "Referencia|Referencia|1.2",
                   "Fecha|Fecha|0.8",
                   "Importe|Importe|0.8",
                   "Observaciones|Observaciones|2")
        {
        }
    }
}
