/*
 * Represents one selectable module line in a quote, with a price, a currency and a link to its
 * CotizacionDetalle. When Seleccionado is set, the ActualizarImporte event fires so a listener can
 * recompute amounts. EjecutarEvento gates that event: it starts true, and setting it false lets
 * selection change without triggering recalculation. The event accessor keeps at most one handler
 * at a time.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CotizacionSNArticuloDetalle : PropertyChange
    {
        /// <summary>
        /// The backing delegate for ActualizarImporte. The add accessor only assigns it while it is
        /// null, so it holds a single handler.
        /// </summary>
        private EventHandler _actualizarImporte;

        private int _id;
        private int _clave;
        private int _orden;
        private CotizacionDetalle _cotizacionDetalle;
        private string _nombreModulo;
        private bool _seleccionado;
        private bool _ejecutarEvento;
        private Moneda _moneda;
        private decimal _precio;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public CotizacionDetalle CotizacionDetalle
        {
            get { return _cotizacionDetalle; }
            set
            {
                _cotizacionDetalle = value;
                RaisePropertyChange("CotizacionDetalle");
            }
        }

        public string NombreModulo
        {
            get { return _nombreModulo; }
            set
            {
                _nombreModulo = value;
                RaisePropertyChange("NombreModulo");
            }
        }

        /// <summary>
        /// The handler runs before the Seleccionado notification is raised. It runs on every set,
        /// including when the new value equals the old one.
        /// </summary>
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set
            {
                _seleccionado = value;
                if (_actualizarImporte != null && EjecutarEvento)
                    _actualizarImporte(this, new EventArgs());
                RaisePropertyChange("Seleccionado");
            }
        }

        /// <summary>
        /// This setter raises no change notification because it only controls whether Seleccionado
        /// fires its event.
        /// </summary>
        public bool EjecutarEvento
        {
            get { return _ejecutarEvento; }
            set
            {
                _ejecutarEvento = value;
            }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public decimal Precio
        {
            get { return _precio; }
            set
            {
                _precio = value;
                RaisePropertyChange("Precio");
            }
        }

        /// <summary>
        /// Reads the field directly. No notification is raised under this name when Precio changes.
        /// </summary>
        public string PrecioRender
        {
            get { return _precio.ToString("#,##0.00"); }
            set { }
        }

        /// <summary>
        /// A second subscription is silently ignored while a handler is attached. To replace the
        /// handler, remove the old one first. Removing a handler that is not attached leaves the
        /// current one in place.
        /// </summary>
        public event EventHandler ActualizarImporte
        {
            add
            {
                if (_actualizarImporte == null)
                    _actualizarImporte += value;
            }
            remove
            {
                _actualizarImporte -= value;
            }
        }

        /// <summary>
        /// The event is enabled by default, so selection changes recalculate unless a caller turns
        /// this off.
        /// </summary>
        public CotizacionSNArticuloDetalle()
        {
            EjecutarEvento = true;
        }
    }

    public class ListaCotizacionSNArticuloDetalle : System.Collections.ObjectModel.ObservableCollection<CotizacionSNArticuloDetalle>
    {
    }
}
