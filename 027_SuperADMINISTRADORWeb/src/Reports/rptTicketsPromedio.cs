namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The average ticket by month of two years, printed by Ventas/ImprimirComprobantesPromedio (015 ComprobantesPromedio;
    /// Entidad "TicketsPromedio", rows rptTicketPromedio, one a month chosen; ExtraParams "year|second year"): each month's
    /// number of documents, its sales and their average, in each year.
    /// </summary>
    public class rptTicketsPromedio : rptCatalogoColumnas
    {
        public rptTicketsPromedio(string extraParams)
            : base("No. Meses:", Columnas(extraParams.Split('|')))
        {
        }

        private static string[] Columnas(string[] anios)
        {
            string anio2 = anios.Length > 1 ? anios[1] : "";
            return new[]
            {
                "Mes|NombreMes|1.0",
                "Tickets " + anios[0] + "|TotalTickets|0.8", "Venta " + anios[0] + "|VentaMensual|1.0|#,##0.00", "Promedio " + anios[0] + "|ValorTicketPrimedio|1.0|#,##0.00",
                "Tickets " + anio2 + "|TotalTickets2|0.8", "Venta " + anio2 + "|VentaMensual2|1.0|#,##0.00", "Promedio " + anio2 + "|ValorTicketPrimedio2|1.0|#,##0.00",
            };
        }
    }
}
