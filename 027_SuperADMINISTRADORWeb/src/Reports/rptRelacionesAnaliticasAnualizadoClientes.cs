using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Annual analytic relation printed by ReportesController.VisualizadorSL (Entidad "RelacionAnaliticaClienteAnualizado",
    /// tipo 1, and "RelacionAnaliticaProveedorAnualizado", tipo 2): one row per account with the opening balance,
    /// the balance at the end of each month (Saldo1..Saldo12) and the current balance.
    /// </summary>
    public class rptRelacionesAnaliticasAnualizadoClientes : rptCatalogoColumnas
    {
        public rptRelacionesAnaliticasAnualizadoClientes(string extraParams, int tipo)
            : base("No. Cuentas:", Columnas(tipo))
        {
            this.PageSettings.PaperHeight = 8.5F;
            this.PageSettings.PaperWidth = 11F;
            this.PrintWidth = 10.8F;
        }

        private static string[] Columnas(int tipo)
        {
            string persona = tipo == 1 ? "Cliente" : "Proveedor";
            var columnas = new List<string> { "Emp|EmpresaClave|0.3", "Suc|SucursalClave|0.3", "Cta|CuentaClave|0.4", persona + "|" + persona + ".Nombre|1.5", "Anterior|SaldoAnterior|0.55" };
            for (int mes = 1; mes <= 12; mes++)
                columnas.Add("Saldo " + mes + "|Saldo" + mes + "|0.55");
            columnas.Add("Actual|SaldoActual|0.55");
            return columnas.ToArray();
        }
    }
}
