namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The content of the analytic-relations report as the client's combo numbers it (rptRelacionesAnaliticasUI.Contenido):
    /// 2 "13 Columnas Pesos" prints the amounts as they are, 3 "13 Columnas Miles" in thousands.
    /// </summary>
    public enum TotalesDetalles
    {
        Totales = 2,
        Miles = 3
    }

    /// <summary>
    /// The order of the accounting reports as the client's combo numbers it (Orden): 1 "Empresa - Sucursal" groups by
    /// company and branch first.
    /// </summary>
    public enum RangoOrdenImpresion
    {
        Inicio = 1
    }

    /// <summary>
    /// The nature of an account's balance (CuentaContable.NaturalezaDelSaldo): 1 debtor, 2 creditor.
    /// </summary>
    public enum NaturalezaCuenta
    {
        Deudora = 1,
        Acreedora = 2
    }

    /// <summary>
    /// The commission-line types (LineaComisionTipo.Clave): 2 is the partial type, the one whose lines take an
    /// instalment scheme (the client shows the scheme combo only for key 2).
    /// </summary>
    public enum ComisionLineaTipo
    {
        Parcial = 2
    }
}

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Catalogues the accounting services compare their data with. It stands here and not in SuperADMINISTRADOR.Core,
    /// where its name would clash with the SAT chart-of-accounts document class
    /// (SuperADMINISTRADOR.Contabilidad.Core.Catalogo) in the files that use both namespaces.
    /// </summary>
    public static class Catalogo
    {
        /// <summary>
        /// The account-group types (TipoRubro.Clave of a RubroTotal). 1 is the asset type, the one the comparative
        /// balance report treats as debtor; 2 and 3 (liabilities, capital) are creditor and are named by no caller.
        /// The result types whose balance is debit minus credit follow on from 4; no caller or client names their
        /// numbers, so they are numbered in the order the balance service lists them.
        /// </summary>
        public enum TipoCuenta
        {
            ACTIVO = 1,
            IngresosEgresos = 4,
            CargosAbonos = 5,
            OperacionTodas = 6,
            GastosProduccion = 7,
            ResultadoServicios = 8,
            Ingresos = 9,
            Gastos = 10,
            IngresosIntereses = 11,
            GastosIntereses = 12,
            PerdidaUtilidadOperacionTodasClase = 13
        }
    }
}
