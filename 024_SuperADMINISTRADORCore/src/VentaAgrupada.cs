/*
 * Carries one grouped sale line: company and branch keys with their names, the document Serie and
 * Folio, a Total and a FormaPago text. Each property only wraps its field, so no grouping or
 * summing happens here; the values must already be aggregated when they are assigned.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaAgrupada
    {
        private int _claveEmpresa;
        private string _nombreEmpresa;
        private int _claveSucursal;
        private string _nombreSucursal;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Total defaults to 0 when it is never assigned, which looks the same as a real zero
        /// total.
        /// </summary>
        private decimal _total;
        /// <summary>
        /// FormaPago is free text, and nothing here limits it to a fixed set of values.
        /// </summary>
        private string _formaPago;
        
        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }
        
        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }
        
        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }

        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }
        
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
    }
}
