/*
 * Describes the header of an accounts-receivable movement for transfer. It holds the id, key, date
 * and optional cancellation date, a month and a year, and the company, branch and policy type both
 * as int ids and as full DTOs. Only members marked DataMember are exchanged through
 * DataContractSerializer.
 */
#region Includes
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;
#endregion
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoCXCDTO
    {
        private int _id;

        private int _empresa;

        private int _sucursal;

        private int _tipoPoliza;

        private int _mes;

        private int _anio;

        /// <summary>
        /// Nothing keeps the int ids and these DTO references consistent. Each is set separately,
        /// and the DTO references start null.
        /// </summary>
        private EmpresaDTO _empresaDTO;
        private SucursalDTO _sucursalDTO;
        private DateTime _fecha;
        /// <summary>
        /// Null means the movement carries no cancellation date. Fecha is not nullable, so it is
        /// DateTime.MinValue when unset.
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
        /// Empresa, Sucursal, TipoPoliza, Mes and Anio carry no DataMember attribute, so
        /// DataContractSerializer drops them and they arrive as 0 on the receiving side. Only the
        /// DTO forms of company, branch and policy type travel.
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
