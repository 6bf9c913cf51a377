/*
 * Holds a reduced form of the CapturaPoliza record as a data contract: Id, Empresa, Sucursal,
 * TipoPoliza, Clave, Fecha, Mes, Estado, EstadoAnterior, InformacionGenerica and a list of
 * CapturaPolizaDetalleAS lines. Every property is a plain field pass-through marked DataMember, so
 * all of them are serialized. It has no totals; its only logic is the constructor, which sets the
 * same defaults as CapturaPoliza.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturaPolizaAS
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private EmpresaDTO _empresa;
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private SucursalDTO _sucursal;
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// The lines are typed CapturaPolizaDetalleAS, not CapturaPolizaDetalle, so this list
        /// cannot be assigned directly to or from the CapturaPoliza list. It stays null until
        /// assigned.
        /// </summary>
        private IList<CapturaPolizaDetalleAS> _capturaPolizaDetalle;
        [DataMember]
        public IList<CapturaPolizaDetalleAS> CapturaPolizaDetalle
        {
            get { return _capturaPolizaDetalle; }
            set { _capturaPolizaDetalle = value; }
        }

        private TipoPoliza _tipoPoliza;
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private int _mes;
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private enumEstadoPoliza _estado;
        [DataMember]
        public enumEstadoPoliza Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        private enumEstadoPoliza _estadoAnterior;
        [DataMember]
        public enumEstadoPoliza EstadoAnterior
        {
            get { return _estadoAnterior; }
            set { _estadoAnterior = value; }
        }

        private InformacionGenerica _informacionGenerica;
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// Runs only for objects created in code. DataContractSerializer does not call
        /// constructors, so deserialized instances keep whatever InformacionGenerica and
        /// EstadoAnterior the payload held.
        /// </summary>
        public CapturaPolizaAS()
        {
            // The field is always null here in a new instance, so a fresh InformacionGenerica is
            // always created.
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
            EstadoAnterior = enumEstadoPoliza.Ninguno;
        }
    }
}
