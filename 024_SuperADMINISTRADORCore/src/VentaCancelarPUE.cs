/*
 * Describes one sale together with its fiscal document identifiers and payment amounts, as a data
 * contract whose sixteen properties all carry DataMember. The sale is identified by IdVenta, Serie
 * and Folio, the fiscal document by IdCFD and UUID, and the customer by both a name string and
 * IdCliente. Total and Pagado are separate stored amounts. Nothing here derives a balance, the
 * PagadoPue flag or DiasRestantes from them.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class VentaCancelarPUE
    {
        private string _UUID;
        private string _primeraDescripcion;
        /// <summary>
        /// DiasRestantes is a plain int set by the caller and is not calculated from FechaEmision.
        /// It therefore goes stale if the object is kept after the day it was filled.
        /// </summary>
        private int _diasRestantes;
        private bool _pagadoPue;
        private long _idVenta;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// IdTipoComprobante is a raw int key, not the TipoComprobanteVenta object that
        /// VentaBusqueda and VentaDTO hold.
        /// </summary>
        private int _idTipoComprobante;
        private string _serie;
        private long _folio;
        private DateTime _fechaEmision;
        /// <summary>
        /// Cliente here is a display string, unlike the ClienteDTO used by VentaBusqueda and
        /// VentaDTO; the key travels separately in IdCliente.
        /// </summary>
        private string _cliente;
        private int _idCliente;
        private decimal _total;
        /// <summary>
        /// With Total 1160 and Pagado 1000 the unpaid part is 160. The caller has to do that
        /// subtraction, because no property here computes it.
        /// </summary>
        private decimal _pagado;
        private long _idCFD;

        [DataMember]
        public string UUID
        {
            get { return _UUID; }
            set { _UUID = value; }
        } 
        
		[DataMember]
		public string PrimeraDescripcion
        {
            get { return _primeraDescripcion; }
            set { _primeraDescripcion = value; }
        }

        [DataMember]
        public int DiasRestantes
        {
            get { return _diasRestantes; }
            set { _diasRestantes = value; }
        }
        
		[DataMember]
        public bool PagadoPue
        {
            get { return _pagadoPue; }
            set { _pagadoPue = value; }
        }

        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        
		[DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        
		[DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }        
        

        [DataMember]
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public decimal Pagado
        {
            get { return _pagado; }
            set { _pagado = value; }
        }
        
        [DataMember]
        public long IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }
        
    }
}
