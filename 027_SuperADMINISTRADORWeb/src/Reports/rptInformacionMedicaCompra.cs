namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The medical data verifier printed after Compras/ObtenerInformacionMedicaCompras (Entidad "InformacionMedicaCompra", rows
    /// InformacionMedicaCompraReporte): the purchase, its date and supplier, the patient, affiliation, diagnosis, kind and its
    /// amounts.
    /// </summary>
    public class rptInformacionMedicaCompra : rptCatalogoColumnas
    {
        public rptInformacionMedicaCompra()
            : base("Registros:",
                   "Compra|SerieFolio|0.7",
                   "Fecha|FechaRender|0.8",
                   "Proveedor|ProveedorNombre|1.6",
                   "Paciente|Paciente|1.6",
                   "Afiliación|Afiliacion|0.8",
                   "Diagnóstico|Diagnostico|1.2",
                   "Tipo|TipoNombre|0.8",
                   "Subtotal|Subtotal|0.8|#,##0.00",
                   "IVA|IVA|0.7|#,##0.00",
                   "Total|Total|0.8|#,##0.00")
        {
        }
    }
}
