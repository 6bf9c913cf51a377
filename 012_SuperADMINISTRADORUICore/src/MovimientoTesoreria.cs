/*
 * Holds a movement record's period, type, company, branch and date fields as bindable properties,
 * and declares a collection type for movement objects. Every setter in MovimientoTesoreriaDTO
 * stores its value and then calls RaisePropertyChange from the PropertyChange base with the
 * property's name. No setter compares against the old value, so assigning the same value still
 * makes the call. Nothing in the class validates or links its values, and callers may fill them in
 * any order.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Xml.Serialization;
namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Collection of MovimientoTesoreria items, a type distinct from the MovimientoTesoreriaDTO
    /// declared below. As an ObservableCollection it reports additions, removals and moves, but not
    /// changes made inside an item.
    /// </summary>
    public class ListaMovimientoTesoreria : ObservableCollection<MovimientoTesoreria>
    {
        public ListaMovimientoTesoreria()
        { }
    }

    /// <summary>
    /// Each property pairs a private field with a setter that calls RaisePropertyChange. The name
    /// string is typed by hand, so renaming a property means changing its string too.
    /// </summary>
    public class MovimientoTesoreriaDTO : PropertyChange
    {

        #region Variables

        private Int32 _id;
        /// <summary>
        /// Integer code kept apart from _tipoPolizaDTO; setting one does not update the other, so
        /// code that reads both must keep them consistent.
        /// </summary>
        private Int32 _tipoPoliza;
        private Int32 _mes;
        private Int32 _anio;
        private EmpresaDTO _empresaDTO;
        private SucursalDTO _sucursalDTO;
        /// <summary>
        /// Non-nullable, so an unset Fecha holds default(DateTime) rather than null, unlike
        /// _fechaCancelacion.
        /// </summary>
        private DateTime _fecha;
        /// <summary>
        /// Null means no cancellation date has been assigned.
        /// </summary>
        private DateTime? _fechaCancelacion;
        #endregion
        private Int32 _clave;
        private TipoPolizaDTO _tipoPolizaDTO ;
     
        #region Propiedades

        public Int32 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        #region Propiedades para backup a Contpaq
        /// <summary>
        /// Clave, TipoPoliza, Mes and Anio are plain integers with no range check; Mes and Anio
        /// accept any Int32, including zero or negative values.
        /// </summary>
        public Int32 Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public Int32 TipoPoliza
        {
            get
            {
                return _tipoPoliza;
            }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }
        public Int32 Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }
        public Int32 Anio
        {
            get
            {
                return _anio;
            }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }
        
        public EmpresaDTO EmpresaDTO
        {
            get
            {
                return _empresaDTO;
            }
            set
            {
                _empresaDTO = value;
                RaisePropertyChange("EmpresaDTO");
            }
        }
        public SucursalDTO SucursalDTO
        {
            get
            {
                return _sucursalDTO;
            }
            set
            {
                _sucursalDTO = value;
                RaisePropertyChange("SucursalDTO");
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
        public DateTime? FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
                RaisePropertyChange("FechaCancelacion");
            }
        }
        
        /// <summary>
        /// Object form of the type; it is not synchronised with the numeric TipoPoliza.
        /// </summary>
        public TipoPolizaDTO TipoPolizaDTO
        {
            get
            {
                return _tipoPolizaDTO;
            }
            set
            {
                _tipoPolizaDTO = value;
                RaisePropertyChange("TipoPolizaDTO");
            }
        }

        #endregion


        #endregion
    }
}
