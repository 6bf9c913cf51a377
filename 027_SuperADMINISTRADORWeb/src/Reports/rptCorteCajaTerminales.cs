namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The bank terminal movements of a cash close printed by ventas/GuardarParametrosCorteCajaTerminales (Entidad
    /// "CorteCajaTerminales", rows CorteCajaMovimientoTerminal): the document paid, bank, batch, reference and amount.
    /// </summary>
    public class rptCorteCajaTerminales : rptCatalogoColumnas
    {
        public rptCorteCajaTerminales()
            : base("Movimientos:",
                   "Serie|Serie.Serie|0.5",
                   "Folio|Folio|0.6",
                   "Banco|BancoNombre|1.8",
                   "Lote|NumeroLote|1",
                   "Referencia|Referencia|1.5",
                   "Importe|Importe|0.9")
        {
        }
    }
}
