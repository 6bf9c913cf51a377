/*
 * Serializable record of Maximo, Minimo and Reorden amounts with sales figures for one Articulo
 * and Periodo, linked to company, branch and inventory account DTOs. [DataContract] makes
 * DataContractSerializer write only the [DataMember] properties, in alphabetical order because
 * none sets Order. Nullable amounts let a missing value stay distinct from zero.
 */
using System;
using System.Runtime.Serialization;
using NHibernate;

namespace SuperADMINISTRADOR.Core
{   
    [DataContract]
    public class ArticulosMaxMinReOPeriodo
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Null means no value and differs from 0. Reading .Value on null throws
        /// InvalidOperationException, so check HasValue or use GetValueOrDefault first.
        /// </summary>
        private System.Nullable<decimal> _maximo;
        private System.Nullable<decimal> _minimo;
        private System.Nullable<decimal> _reorden;
        private System.Nullable<decimal> _ventaTotalPeriodos;
        private System.Nullable<decimal> _ventaPromedioPeriodos;
        private System.Nullable<int> _periodosConsiderados;
        /// <summary>
        /// A nullable bool has three states: true, false and null.
        /// </summary>
        private System.Nullable<bool> _porFacturacion;
        /// <summary>
        /// Periodo is a plain int and reads 0 when unset, unlike the nullable counts.
        /// </summary>
        private int _periodo;
        private long _clave;
        /// <summary>
        /// This field holds the whole CuentaInventarioDTO, not an id. It is exposed and serialized
        /// under the property name CuentaInventario.
        /// </summary>
        private CuentaInventarioDTO _idCuentaInventario;
        private ArticuloDTO _articulo;
        /// <summary>
        /// Both dates default to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _fecha;
        private DateTime _fechaCambio;

        [DataMember]
        public long Id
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
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public long Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public Nullable<decimal> Maximo
        {
            get { return _maximo; }
            set { _maximo = value; }
        }
        [DataMember]
        public Nullable<decimal> Minimo
        {
            get { return _minimo; }
            set { _minimo = value; }
        }
        [DataMember]
        public Nullable<decimal> Reorden
        {
            get { return _reorden; }
            set { _reorden = value; }
        }
        [DataMember]
        public Nullable<decimal> VentaTotalPeriodos
        {
            get { return _ventaTotalPeriodos; }
            set { _ventaTotalPeriodos = value; }
        }
        [DataMember]
        public Nullable<decimal> VentaPromedioPeriodos
        {
            get { return _ventaPromedioPeriodos; }
            set { _ventaPromedioPeriodos = value; }
        }
        [DataMember]
        public Nullable<int> PeriodosConsiderados
        {
            get { return _periodosConsiderados; }
            set { _periodosConsiderados = value; }
        }
        [DataMember]
        public Nullable<bool> PorFacturacion
        {
            get { return _porFacturacion; }
            set { _porFacturacion = value; }
        }
        [DataMember]
        public int Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime FechaCambio
        {
            get { return _fechaCambio; }
            set { _fechaCambio = value; }
        }
        /// <summary>
        /// Leaves every DTO reference null and every nullable amount without a value.
        /// </summary>
        public ArticulosMaxMinReOPeriodo(){}
    }
}
