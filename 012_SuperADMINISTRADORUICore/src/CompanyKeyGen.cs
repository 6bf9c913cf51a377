/*
 * Holds one search record with numeric company and branch keys, several text fields, a date and a
 * UUID string, and groups such records in an observable list. Each setter stores the new value
 * first and then calls RaisePropertyChange with the property name written as a literal, so the
 * value is already in place when that call runs.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// DatosDIOTBusqueda para utilizarlo en el WS
    /// </summary>
    public class DatosDIOTBusqueda : PropertyChange
    {
        private Int32 _id;
        private String _modulo;
        private Int32 _empresa;
        private Int32 _sucursal;
        private String _detalle;
        private String _factura;
        /// <summary>
        /// Fecha is a non-nullable DateTime, so a record whose date was never set carries
        /// DateTime.MinValue. Callers cannot tell "no date" apart from that value.
        /// </summary>
        private DateTime _fecha;
        private String _uUID;

        public DatosDIOTBusqueda()
        {
            // void
        }

        public Int32 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                // The setter does no comparison first, so RaisePropertyChange runs on every
                // assignment, even one that repeats the current value.
                RaisePropertyChange("Id");
            }
        }

        public String Modulo
        {
            get
            {
                return _modulo;
            }
            set
            {
                _modulo = value;
                RaisePropertyChange("Modulo");
            }
        }

        public Int32 Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public Int32 Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public String Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        public String Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                _factura = value;
                RaisePropertyChange("Factura");
            }
        }

        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public String UUID
        {
            get
            {
                return _uUID;
            }
            set
            {
                _uUID = value;
                // The literal "UUID" must match the property name exactly. If the property is
                // renamed without editing the string, the notification names a property that no
                // longer exists.
                RaisePropertyChange("UUID");
            }
        }
    }

    /// <summary>
    /// Colección de DatosDIOTBusqueda para utilizarlo en el WS
    /// </summary>
    public class ListaDatosDIOTBusqueda : ObservableCollection<DatosDIOTBusqueda>
    {
        /// <summary>
        /// Starts empty. Adding or removing items raises ObservableCollection's CollectionChanged,
        /// while edits to an item's properties surface only through that item's own notifications.
        /// </summary>
        public ListaDatosDIOTBusqueda()
        {
            // void
        }
    }
}
