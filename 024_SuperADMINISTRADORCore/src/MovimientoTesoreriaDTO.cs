using System;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{

    /// <summary>
    /// Clase que representa los datos necesarios para la entidad MovimientoTesoreria
    /// </summary>
    [DataContract]
    public class MovimientoTesoreriaDTO
    {
        #region Propiedades
        private int _id;
        /// <summary>
        /// Empresa, Sucursal, TipoPoliza, Mes and Anio carry no DataMember attribute, so they are
        /// dropped when the DTO crosses the service boundary. A receiver sees them as zero.
        /// </summary>
        private int _empresa;
        private int _sucursal;
        private int _tipoPoliza;
        private int _mes;
        private int _anio;
        /// <summary>
        /// Of the company, branch and policy-type data, only EmpresaDTO, SucursalDTO and
        /// TipoPolizaDTO reach the receiver.
        /// </summary>
        private EmpresaDTO _empresaDTO;
        private SucursalDTO _sucursalDTO;
        private DateTime _fecha;
        /// <summary>
        /// In this DTO the nullable date is named FechaCancelacion, while the entity names it
        /// FechaCancelado. Code that maps between the two must pair them by hand.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private int _clave;
        private TipoPolizaDTO _tipoPolizaDTO;
        #endregion

        #region Getter Setter

        /// <summary>
        /// Clase que representa el dato de Id
        /// </summary>
        [DataMember]
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// Clase que representa la clave .
        /// </summary>
        [DataMember]
        public int Clave
        {
            set { _clave = value; }
            get { return _clave; }
        }

        /// <summary>
        /// Clase que representa la empresa .
        /// </summary>
        public int Empresa
        {
            set { _empresa = value; }
            get { return _empresa; }
        }
        /// <summary>
        /// Clase que representa el sucursal .
        /// </summary>
        public int Sucursal
        {
            set { _sucursal = value; }
            get { return _sucursal; }
        }
        /// <summary>
        /// Clase que representa el tipopoliza .
        /// </summary>
        public int TipoPoliza
        {
            set { _tipoPoliza = value; }
            get { return _tipoPoliza; }
        }
        /// <summary>
        /// Clase que representa el mes .
        /// </summary>
        public int Mes
        {
            set { _mes = value; }
            get { return _mes; }
        }
        /// <summary>
        /// Clase que representa el anio .
        /// </summary>
        public int Anio
        {
            set { _anio = value; }
            get { return _anio; }
        }

        /// <summary>
        /// Clase que representa la empresa .
        /// </summary>
        [DataMember]
        public EmpresaDTO EmpresaDTO
        {
            set { _empresaDTO = value; }
            get { return _empresaDTO; }
        }

        /// <summary>
        /// Clase que representa la sucursal .
        /// </summary>
        [DataMember]
        public SucursalDTO SucursalDTO
        {
            set { _sucursalDTO = value; }
            get { return _sucursalDTO; }
        }

        /// <summary>
        /// Clase que representa la fecha .
        /// </summary>
        [DataMember]
        public DateTime Fecha
        {
            set { _fecha = value; }
            get { return _fecha; }
        }
        /// <summary>
        /// Clase que representa la fechacancelacion .
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelacion
        {
            set { _fechaCancelacion = value; }
            get { return _fechaCancelacion; }
        }

        /// <summary>
        /// Clase que representa el tipopolizadto .
        /// </summary>
        [DataMember]
        public TipoPolizaDTO TipoPolizaDTO
        {
            set { _tipoPolizaDTO = value; }
            get { return _tipoPolizaDTO; }
        }
        #endregion Setter Getter

    }
}
