using System;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{

    /// <summary>
    /// Clase que representa los datos necesarios para la entidad MovimientoTesoreria
    /// </summary>
    [DataContract]
    public class MovimientoTesoreria
    {
        #region Propiedades
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPoliza _tipoPoliza;
        private int _clave;
        private DateTime _fecha;
        /// <summary>
        /// Anio and Mes are stored apart from Fecha. Nothing here keeps them consistent, so a
        /// caller that changes Fecha must also update the period.
        /// </summary>
        private int _anio;
        private int _mes;
        /// <summary>
        /// Hora is a full DateTime kept separately from Fecha, so both values carry a date part.
        /// </summary>
        private DateTime _hora;
        /// <summary>
        /// FechaCancelado is the only nullable date in this entity and may be absent.
        /// </summary>
        private DateTime? _fechaCancelado;
        private int _consecutivo1;
        private int _consecutivo2;
        /// <summary>
        /// There is no constructor, so this list starts as null, not empty. Callers must check for
        /// null before they enumerate or add.
        /// </summary>
        private System.Collections.Generic.IList<MovimientoTesoreriaDetalle> _movimientoTesoreriaDetalles;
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
        /// Clase que representa la empresa .
        /// </summary>
        [DataMember]
        public EmpresaDTO Empresa
        {
            set { _empresa = value; }
            get { return _empresa; }
        }

        /// <summary>
        /// Clase que representa la sucursal .
        /// </summary>
        [DataMember]
        public SucursalDTO Sucursal
        {
            set { _sucursal = value; }
            get { return _sucursal; }
        }

        /// <summary>
        /// Clase que representa los MovimientoTesoreriaDetalles.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.IList<MovimientoTesoreriaDetalle> MovimientosTesoreriaDetalles
        {
            set { _movimientoTesoreriaDetalles = value; }
            get { return _movimientoTesoreriaDetalles; }
        }

        /// <summary>
        /// Clase que representa el tipo de poliza.
        /// </summary>
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            set { _tipoPoliza = value; }
            get { return _tipoPoliza; }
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
        /// Clase que representa el anio .
        /// </summary>
        [DataMember]
        public int Anio
        {
            set { _anio = value; }
            get { return _anio; }
        }

        /// <summary>
        /// Clase que representa el mes .
        /// </summary>
        [DataMember]
        public int Mes
        {
            set { _mes = value; }
            get { return _mes; }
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
        /// Clase que representa la hora
        /// </summary>
        [DataMember]
        public DateTime Hora
        {
            set { _hora = value; }
            get { return _hora; }
        }

        /// <summary>
        /// Clase que representa la fechacancelado.
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelado
        {
            set { _fechaCancelado = value; }
            get { return _fechaCancelado; }
        }

        /// <summary>
        /// Clase que representa la consecutivo1
        /// </summary>
        [DataMember]
        public int Consecutivo1
        {
            set { _consecutivo1 = value; }
            get { return _consecutivo1; }
        }
        
        /// <summary>
        /// Clase que representa la consecutivo2
        /// </summary>
        [DataMember]
        public int Consecutivo2
        {
            set { _consecutivo2 = value; }
            get { return _consecutivo2; }
        }
        #endregion Setter Getter

    }
}
