/*
 * Minimal sale view used with inventory movements: Id, document type, customer, Serie, Folio, an
 * Estado flag and the Moneda.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Runtime.Serialization;
	
	/// <summary>
	/// As in VentaMovimientoCXCPagos, the DataContract attribute is present but no member has
	/// DataMember. Serializing through a DataContractSerializer therefore carries no member values.
	/// </summary>
	[DataContract]
	public class VentaMovimientoInventario
	{
		private long _id;
        /// <summary>
        /// The document type here is a TipoComprobanteVentaDTO, not the TipoComprobanteVenta held
        /// by VentaDTO and VentaBusqueda, so values cannot be assigned across the two without
        /// conversion.
        /// </summary>
        private TipoComprobanteVentaDTO _tipoComprobanteVenta;
        private ClienteDTO _cliente;
        private string _serie;
        private long _folio;
        private bool _estado;
        private Moneda _moneda;
        
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public TipoComprobanteVentaDTO TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }
        
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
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

        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
		
	}
}
