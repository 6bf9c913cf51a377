namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The slot of the purchase verifier's tax total arrays (TotalesExentoIva[...], TotalExistDescuentoGlobal[...])
    /// that a group footer reads: the folio footer's slot is 4, as the SQL verifier's folio footer reads it.
    /// </summary>
    public enum TipoTotalesSAT
    {
        TotalesPorFecha = 4
    }
}
