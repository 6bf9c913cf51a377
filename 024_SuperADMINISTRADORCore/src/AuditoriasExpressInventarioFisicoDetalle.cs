/*
 * Describes one line of a physical inventory audit as a data contract. It records the account and
 * article counted, the line's position, the system stock, the unit name, the physical count, the
 * quantity pending to be supplied, the difference, the user, and the date and time. It only stores
 * values: callers set Diferencia, and nothing here computes it from the count and the stock. The
 * link back to the parent audit is kept out of the serialized contract.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AuditoriasExpressInventarioFisicoDetalle
    {
        #region Constructor

        public AuditoriasExpressInventarioFisicoDetalle()
        {
        }

        #endregion

        #region Variables private

        /// <summary>
        /// Id is Int64, unlike the int Ids of the other records in this document.
        /// </summary>
        private Int64 _id;                             
        private AuditoriasExpressInventarioFisico _auditoriasExpressInventarioFisico;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private int _orden;
        private decimal _existenciaSistema;
        private string _nombreUnidad;
        private decimal _conteoFisico;
        private decimal _pendienteporSurtir;
        private decimal _diferencia;
        private UsuarioDTO _usuario;
        private DateTime _fecha;
        private DateTime _hora;
        private bool _actualizado;

        #endregion 
        #region Propiedades

        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// This property lacks [DataMember], so the data contract skips it. A serialized copy
        /// carries no parent audit, and after deserialization this property is null until code sets
        /// it again.
        /// </summary>
        public AuditoriasExpressInventarioFisico AuditoriasExpressInventarioFisico
        {
            get { return _auditoriasExpressInventarioFisico; }
            set { _auditoriasExpressInventarioFisico = value; }
        }

        [DataMember]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public decimal ExistenciaSistema
        {
            get { return _existenciaSistema; }
            set { _existenciaSistema = value; }
        }

        [DataMember]
        public string NombreUnidad
        {
            get { return _nombreUnidad; }
            set { _nombreUnidad = value; }
        }

        [DataMember]
        public decimal ConteoFisico
        {
            get { return _conteoFisico; }
            set { _conteoFisico = value; }
        }

        [DataMember]
        public decimal PendienteporSurtir
        {
            get { return _pendienteporSurtir; }
            set { _pendienteporSurtir = value; }
        }

        /// <summary>
        /// Diferencia is independent of ConteoFisico, ExistenciaSistema and PendienteporSurtir.
        /// Whoever sets those must set Diferencia too, because nothing here recalculates it.
        /// </summary>
        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// Fecha and Hora are two separate DateTime values. Nothing here combines them, strips the
        /// time from Fecha or strips the date from Hora.
        /// </summary>
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        /// <summary>
        /// Actualizado defaults to false on a new instance.
        /// </summary>
        [DataMember]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }

        #endregion
    }
}
