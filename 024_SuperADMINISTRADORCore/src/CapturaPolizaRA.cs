/*
 * Holds a short CapturaPoliza form whose Empresa and Sucursal are EmpresaSesion and SucursalSesion
 * values rather than the DTO types used by the other forms. It also carries Id, Clave, TipoPoliza,
 * Fecha, Mes, Estado and CapturaPolizaDetalleRA lines, each a plain serialized field pass-through.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturaPolizaRA
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        /// <summary>
        /// The type differs from CapturaPoliza.Empresa, so values cannot be copied across between
        /// the two forms without converting.
        /// </summary>
        private EmpresaSesion _empresa;

        [DataMember]
        public EmpresaSesion Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private SucursalSesion _sucursal;

        [DataMember]
        public SucursalSesion Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private TipoPoliza _tipoPoliza;

        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        /// <summary>
        /// Null until assigned; there is no constructor that creates an empty list.
        /// </summary>
        private IList<CapturaPolizaDetalleRA> _capturaPolizaDetalle;
        [DataMember]
        public IList<CapturaPolizaDetalleRA> CapturaPolizaDetalle
        {
            get { return _capturaPolizaDetalle; }
            set { _capturaPolizaDetalle = value; }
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
    }
}
