using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The bank layout file's verifier ("Verificador de Archivo Layout"), printed by Reportes/Visualizador after
    /// Tesoreria/GenerarArhivoLayoutBanco (Entidad "rptLayoutBanco", from 015 Tesoreria/Transferencias/GenerarArchivoLayout):
    /// one row per transfer written to the file, with the origin and destination accounts the action sets on it,
    /// and the number of transfers and their amount at the end.
    /// </summary>
    public class rptLayoutBanco : rptCatalogoColumnas
    {
        public rptLayoutBanco()
            : base("No. Transferencias:",
                   "Beneficiario|Beneficiario|1.5",
                   "RFC|RFC|0.9",
                   "Cuenta origen|CuentaTransferenciaOrigen|1.6",
                   "Cuenta destino|CuentaTransferencia|1.6",
                   "Referencia|ReferenciaBancaria|0.8",
                   "Importe|Importe|0.8|#,##0.00",
                   "Moneda|Moneda|0.45")
        {
            this.groupFooter1.Controls.Add(new TextBox
            {
                Name = "txtTotalImporte", DataField = "Importe", Left = 6.62F, Top = 0.04F, Width = 0.8F, Height = 0.17F,
                SummaryType = SummaryType.GrandTotal, SummaryFunc = SummaryFunc.Sum, OutputFormat = "#,##0.00",
                Style = "font-family: Arial; font-size: 7pt; font-weight: bold"
            });
        }
    }
}
