namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One value carried as a report's data-source row: the controllers that save the parameters of a
    /// user-designed report (CuentasPorCobrar/GuardarParametroReporteCuentaPorCobrar,
    /// Contabilidad/GuardarParametroReporteContabilidad) put the company's connection string in
    /// ParametrosReporteDTO.ListObject as an eo&lt;string&gt;, from which the report reads it.
    /// </summary>
    public class eo<T>
    {
        public eo(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
