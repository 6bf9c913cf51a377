/*
 * Holds one counted line: system stock, physical count, pending quantity and difference for an
 * article within an inventory account, with the user and the date and time it was recorded. Most
 * properties are plain get/set data members. The link back to the parent record is not a data
 * member, and ConteoFisicoRender is a read-only formatted view of the count.
 * ListaAuditoriaEspecialParaCertificacionDetalle gathers these rows in an ObservableCollection
 * that notifies bound views of changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class AuditoriaEspecialParaCertificacionDetalle
    {
        #region Atributos
        private long _id;
        private AuditoriaEspecialParaCertificacion _auditoriaEspecialParaCertificacion;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private int _orden;
        private decimal _existenciaSistema;
        private string _nombreUnidad;
        private decimal _conteoFisico;
        private decimal _pendienteporSurtir;
        /// <summary>
        /// Difference is stored as given. Nothing here derives it from ExistenciaSistema,
        /// ConteoFisico or PendienteporSurtir, so callers that change those values must set it too.
        /// </summary>
        private decimal _diferencia;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Fecha and Hora are two separate DateTime values. Nothing here combines them or keeps
        /// their date parts in step.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private bool _actualizado;
        private string _causadeDiferencia;
        #endregion
        #region Constructores

        public AuditoriaEspecialParaCertificacionDetalle()
        {
        }
        #endregion

        #region Propiedades

        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// This property has no DataMember attribute, so DataContractSerializer leaves the
        /// back-reference out. A deserialized detail has it null until a caller sets it again.
        /// </summary>
        public AuditoriaEspecialParaCertificacion AuditoriaEspecialParaCertificacion
        {
            get { return _auditoriaEspecialParaCertificacion; }
            set { _auditoriaEspecialParaCertificacion = value; }
        }

        [DataMember()]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember()]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember()]
        public decimal ExistenciaSistema
        {
            get { return _existenciaSistema; }
            set { _existenciaSistema = value; }
        }

        [DataMember()]
        public string NombreUnidad
        {
            get { return _nombreUnidad; }
            set { _nombreUnidad = value; }
        }

        [DataMember()]
        public decimal ConteoFisico
        {
            get { return _conteoFisico; }
            set { _conteoFisico = value; }
        }

        [DataMember()]
        public decimal PendienteporSurtir
        {
            get { return _pendienteporSurtir; }
            set { _pendienteporSurtir = value; }
        }

        [DataMember()]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        [DataMember()]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember()]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        [DataMember()]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }
        [DataMember()]
        public string CausadeDiferencia
        {
            get { return _causadeDiferencia; }
            set { _causadeDiferencia = value; }
        }

        /// <summary>
        /// Formats the count using the current culture's group separator and up to five decimals,
        /// rounding beyond that. In an en-US culture 1234.5 gives "1,234.5" and 0.5 gives ".5".
        /// Zero gives an empty string, because the pattern has only optional digits. It is not a
        /// data member, so it is recomputed on every read and never serialized.
        /// </summary>
        public string ConteoFisicoRender
        {
            get { return _conteoFisico.ToString("#,###,###.#####"); }
        }
        #endregion
    }

    public class ListaAuditoriaEspecialParaCertificacionDetalle : ObservableCollection<AuditoriaEspecialParaCertificacionDetalle>
    {
        public ListaAuditoriaEspecialParaCertificacionDetalle()
            : base()
        {
        }
    }
}
