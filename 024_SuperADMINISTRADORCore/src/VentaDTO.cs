/*
 * Sale summary sent as a data contract: identifiers, customer, document type, payment list, dates,
 * comment and Total. Every property except Venta carries DataMember. The full Venta object is
 * therefore available to code holding the instance but is dropped when the DTO is serialized.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class VentaDTO
    {
        private long _id;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Estado is a bare bool, and this class attaches no meaning to true or false beyond
        /// storing it.
        /// </summary>
        private bool _estado;  
        private TipoComprobanteVenta _tipoComprobanteVenta;
        /// <summary>
        /// Pagos starts as null, not as an empty list. Code that loops over it must check for null
        /// or assign a list first.
        /// </summary>
        private IList<VentaPago> _pagos;
        private Venta _venta;
        private DateTime? _fechaCancelacion;
        private ClienteDTO _cliente;
        private string _textoComentario;

        /// <summary>
        /// FechaEmision and FechaCancelacion are both nullable, so null means no date was supplied.
        /// </summary>
        private DateTime? _fechaEmision;

        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }


        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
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
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public IList<VentaPago> Pagos
        {
            get { return _pagos; }
            set { _pagos = value; }
        }
        
        [DataMember]
        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }

        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public string TextoComentario
        {
            get { return _textoComentario; }
            set { _textoComentario = value; }
        }

        /// <summary>
        /// Total is an auto-property and is not summed from Pagos, so the two can disagree.
        /// </summary>
        [DataMember]
        public decimal Total { get; set; }
    }
}
