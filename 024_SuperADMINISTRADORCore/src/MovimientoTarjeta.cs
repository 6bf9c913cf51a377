/*
 * Serializable record of one points-card movement. It holds the company, branch and card, the
 * Fecha and FechaCancelado dates, a folio, a sale id, a point total, the CargoAbono flag, the
 * processing user, notes and a list of detail rows. Every property is a data member and a simple
 * get/set pair, so the object holds exactly what the caller or deserializer puts in.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{    
    [DataContract]        
    public class MovimientoTarjeta
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TarjetaDePuntos _tarjeta;
        private DateTime _fecha;
        /// <summary>
        /// Nullable, so null marks a movement with no cancellation date. Fecha is non-nullable and
        /// reads DateTime.MinValue when unset.
        /// </summary>
        private DateTime? _fechaCancelado;
        private int _folio;
        /// <summary>
        /// A long, unlike the int Id and Folio, so IdVenta can hold values above int.MaxValue.
        /// </summary>
        private long  idVenta;
        private int _cantidadTotalPuntos;
        private Boolean _cargoAbono;
        private UsuarioDTO _usuarioProceso;
        private String _observaciones;
        private IList<MovimientosTarjetaDetalle>  _movimientosDetalle;

        public MovimientoTarjeta()
        {

        }
        

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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
        public TarjetaDePuntos Tarjeta
        {
            get { return _tarjeta; }
            set { _tarjeta = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }

        [DataMember]
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public long IdVenta
        {
            get { return idVenta; }
            set { idVenta = value; }
        }

        /// <summary>
        /// Not derived from MovimientosDetalle: adding detail rows leaves this value unchanged
        /// until it is assigned.
        /// </summary>
        [DataMember]
        public int CantidadTotalPuntos
        {
            get { return _cantidadTotalPuntos; }
            set { _cantidadTotalPuntos = value; }
        }

        [DataMember]
        public Boolean CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioProceso
        {
            get { return _usuarioProceso; }
            set { _usuarioProceso = value; }
        }

        [DataMember]
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

       
        /// <summary>
        /// Null until assigned, because the empty constructor creates no list.
        /// </summary>
        [DataMember]
        public IList<MovimientosTarjetaDetalle> MovimientosDetalle
        {
            get { return _movimientosDetalle; }
            set { _movimientosDetalle = value; }
        }    
      
    }
}
