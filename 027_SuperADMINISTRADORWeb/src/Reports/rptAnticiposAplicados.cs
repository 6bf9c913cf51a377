namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The advances applied in the day's sales, printed by Ventas/GuardarParametrosAnticiposRecibidosAplicados (015
    /// CorteCajaGlobal, PantallaCorteCajaGeneralSupervisor; Entidad "AnticiposAplicados", rows DetalleCorteCajaSucursalContado
    /// as ServiciosVenta.ObtenerDetalleAnticiposRecibidos reads them): each document with its cashier, customer, series and
    /// folio, method, bank, cheque or reference and amount, and the number of documents and their total at the end.
    /// </summary>
    public class rptAnticiposAplicados : rptCatalogoColumnas
    {
        public rptAnticiposAplicados()
            : base("No. Documentos:",
                   "Cajero|NombreUsuario|1.0",
                   "Cliente|ClaveCliente|0.5",
                   "Nombre|NombreCliente|1.6",
                   "Serie|Serie|0.4",
                   "Folio|Folio|0.5",
                   "Fecha|Fecha|0.65|dd/MM/yyyy",
                   "Método|Metodo|0.7",
                   "Banco|NombreBanco|0.8",
                   "Cheque/Ref.|Referencia|0.8",
                   "Importe|Importe|0.75|#,##0.00")
        {
            this.groupFooter1.Controls.Add(new DataDynamics.ActiveReports.TextBox
            {
                Name = "txtTotalImporte", DataField = "Importe", Left = 7.28F, Top = 0.04F, Width = 0.75F, Height = 0.17F,
                SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal, SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Sum,
                OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }

    /// <summary>
    /// The advances received in the day (Entidad "AnticiposEntregados" of the same action, esRecibido true): the same rows
    /// and layout as rptAnticiposAplicados.
    /// </summary>
    public class rptAnticiposEntregados : rptAnticiposAplicados
    {
    }
}
