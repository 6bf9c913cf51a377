/*
 * A lighter transfer form of a payables movement that names the company, branch and policy type
 * twice: as integer ids and as DTO objects. Only Id, Clave, the three DTO references, Fecha and
 * FechaCancelacion have DataMember. Under data contract serialization, Empresa, Sucursal,
 * TipoPoliza, Mes and Anio are therefore not written. A received instance holds zero in them,
 * because the serializer runs no constructor and those fields are never filled.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoCXPDTO
    {
        private int _id;
        private int _empresa;
        private int _sucursal;
        private int _tipoPoliza;
        private int _mes;
        private int _anio;
        private EmpresaDTO _empresaDTO;
        private SucursalDTO _sucursalDTO;
        private DateTime _fecha;
        /// <summary>
        /// Null means no cancellation date is recorded for the movement.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private int _clave;
        private TipoPolizaDTO _tipoPolizaDTO;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        /// <summary>
        /// No DataMember: this id and the four plain integers after it stay on the side that sets
        /// them. Code on the far side of a service boundary must read EmpresaDTO instead.
        /// </summary>
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Same name as the TipoPoliza type used elsewhere, but here it is only an int id; the
        /// object form is TipoPolizaDTO.
        /// </summary>
        public int TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public EmpresaDTO EmpresaDTO
        {
            get { return _empresaDTO; }
            set { _empresaDTO = value; }
        }
        [DataMember]
        public SucursalDTO SucursalDTO
        {
            get { return _sucursalDTO; }
            set { _sucursalDTO = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        [DataMember]
        public TipoPolizaDTO TipoPolizaDTO
        {
            get { return _tipoPolizaDTO; }
            set { _tipoPolizaDTO = value; }
        }
    }
}
