namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>The DIOT of a period as it is made (Tesoreria/GenerarDiot, Contabilidad/GenerarDIOT, key Diot): each row of
    /// tblDiot written, its supplier, invoice, rate and amounts.</summary>
    public class rptDiot : rptCatalogoColumnas
    {
        public rptDiot()
            : base("Registros:", "RFC|ProveedorRFC|1.0", "Proveedor|ProveedorNombre|1.9", "Factura|Factura|0.7", "Fecha|Fecha|0.65|dd/MM/yyyy",
                "Tasa|TipoImpuesto|0.45", "Gravado|SubtotalGrabado|0.8|#,##0.00", "IVA|IvaGrabado|0.7|#,##0.00", "Tasa 0%|SubtotalTasa0|0.7|#,##0.00",
                "Exento|SubtotalExento|0.7|#,##0.00")
        {
        }
    }
}
