/*
 * One line of a special certification audit. For an article or service in an inventory account, it
 * keeps the system stock, the physical count, the quantity pending fulfilment, the difference and
 * its stated cause, along with the user, date, time and an updated flag. It points back to its
 * parent audit header. Every setter stores the value and then calls the inherited
 * RaisePropertyChange with the property's own name, so bound views refresh as fields are edited.
 * Diferencia is stored as given rather than computed from the counts.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AuditoriaEspecialParaCertificacionDetalle : PropertyChange
    {
        #region Variables

        private long _id;
        /// <summary>
        /// Back-reference to the header this line belongs to; this class never creates or fills it.
        /// </summary>
        private AuditoriaEspecialParaCertificacion _auditoriaEspecialParaCertificacion;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        /// <summary>
        /// Position of the line within its audit; it is stored without any check for duplicates.
        /// </summary>
        private int _orden;
        private decimal _existenciaSistema;
        private string _nombreUnidad;
        private decimal _conteoFisico;
        private decimal _pendienteporSurtir;
        private decimal _diferencia;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Date and time are kept in two separate DateTime values, and nothing here combines them.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        /// <summary>
        /// Set only by callers; the class never changes it itself.
        /// </summary>
        private bool _actualizado;
        private string _causadeDiferencia;

        #endregion

        public AuditoriaEspecialParaCertificacionDetalle() { }

        #region Propiedades

        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public AuditoriaEspecialParaCertificacion AuditoriaEspecialParaCertificacion
        {
            get { return _auditoriaEspecialParaCertificacion; }
            set { _auditoriaEspecialParaCertificacion = value; RaisePropertyChange("AuditoriaEspecialParaCertificacion"); }
        }

        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; RaisePropertyChange("ArticuloServicio"); }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        public decimal ExistenciaSistema
        {
            get { return _existenciaSistema; }
            set { _existenciaSistema = value; RaisePropertyChange("ExistenciaSistema"); }
        }

        public string NombreUnidad
        {
            get { return _nombreUnidad; }
            set { _nombreUnidad = value; RaisePropertyChange("NombreUnidad"); }
        }

        public decimal ConteoFisico
        {
            get { return _conteoFisico; }
            set { _conteoFisico = value; RaisePropertyChange("ConteoFisico"); }
        }

        public decimal PendienteporSurtir
        {
            get { return _pendienteporSurtir; }
            set { _pendienteporSurtir = value; RaisePropertyChange("PendienteporSurtir"); }
        }

        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; RaisePropertyChange("Diferencia"); }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; RaisePropertyChange("Hora"); }
        }

        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; RaisePropertyChange("Actualizado"); }
        }

        public string CausadeDiferencia
        {
            get { return _causadeDiferencia; }
            set { _causadeDiferencia = value; RaisePropertyChange("CausadeDiferencia"); }
        }

        /// <summary>
        /// "#,###,###.#####" shows up to five decimals without padding and has no forced digit. So
        /// 1234.5 gives "1,234.5", 0.25 gives ".25" and 0 gives an empty string. Setting
        /// ConteoFisico raises a notification only under the name ConteoFisico, not under this one.
        /// </summary>
        public string ConteoFisicoRender
        {
            get { return _conteoFisico.ToString("#,###,###.#####"); }
        }
        #endregion
    }

    /// <summary>
    /// Observable list of audit lines, so grids see rows added or removed.
    /// </summary>
    public class ListaAuditoriaEspecialParaCertificacionDetalle : ObservableCollection<AuditoriaEspecialParaCertificacionDetalle>
    {
        public ListaAuditoriaEspecialParaCertificacionDetalle()
        {
        }
    }
}
