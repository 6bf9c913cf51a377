/*
 * Header of a special audit tied to a company, branch and inventory account, with a date, a time,
 * a year and month, remarks and a list of audit detail lines. Company, branch and inventory
 * account each appear twice: once as DTO objects and once as int keys. All of these are data
 * members, so both forms travel when the record is serialized. Nothing in the class keeps the keys
 * matching the objects. The list class wraps entries in an ObservableCollection for change
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AuditoriaEspecialParaCertificacion
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        /// <summary>
        /// Fecha and Hora are both full DateTime values; any split between a date part and a time
        /// part is up to the caller.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        /// <summary>
        /// Anio and Mes are plain ints with no check against Fecha or against a valid month range.
        /// </summary>
        private int _anio;
        private int _mes;
        /// <summary>
        /// Null until assigned; no constructor creates it.
        /// </summary>
        private IList<AuditoriaEspecialParaCertificacionDetalle> _listaAuditoriaEspecialParaCertificacionDetalle;
        /// <summary>
        /// Free text that may be null.
        /// </summary>
        private string _observaciones;
        private int _empresaClave;
        private int _sucursalClave;
        private int _cuentaInventarioClave;

        /// <summary>
        /// The Int64 property and the long field are the same type, so no conversion happens.
        /// </summary>
        [DataMember]
        public Int64 Id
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
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public IList<AuditoriaEspecialParaCertificacionDetalle> ListaAuditoriaEspecialParaCertificacionDetalle
        {
            get { return _listaAuditoriaEspecialParaCertificacionDetalle; }
            set { _listaAuditoriaEspecialParaCertificacionDetalle = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public int CuentaInventarioClave
        {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }
    }

    public class ListaAuditoriaEspecialParaCertificacion : System.Collections.ObjectModel.ObservableCollection<AuditoriaEspecialParaCertificacion>
    {  
    
    } 
}
