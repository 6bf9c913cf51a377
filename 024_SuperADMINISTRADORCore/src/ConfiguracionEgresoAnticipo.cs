/*
 * Plain settings holder: a document type id, a series, an article code and a payment form number.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionEgresoAnticipo
    {
        public int IdTipoComprobante { get; set; }
        public string Serie { get; set; }
        public string Articulo { get; set; }
        public int FormaDePago { get; set;  }
    }
}
