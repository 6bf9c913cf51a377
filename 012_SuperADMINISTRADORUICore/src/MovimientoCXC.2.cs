/*
 * Defines two bindable records deriving from PropertyChange: MovimientoCXCDTO, which carries a
 * movement's ids, company and branch, policy type, period and dates, and DiotOperacion, an id, key
 * and name entry, plus an observable list of DiotOperacion. Each property setter stores its value
 * and then passes the property's name as a string to RaisePropertyChange, so that string must
 * match the property name for listeners to react.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Keeps company, branch and policy type twice, as int ids and as DTO references; setting one
    /// does not touch the other, and nothing here keeps them in step.
    /// </summary>
    public class MovimientoCXCDTO : PropertyChange
    {
        private int _id;
        private int _empresa;
        private int _sucursal;
        private int _tipoPoliza;
        private int _mes;
        private int _anio;
        private EmpresaDTO _empresaDTO;
        private SucursalDTO _sucursalDTO;
        private DateTime _fecha;
        /// <summary>
        /// Nullable, so null stands for a movement with no cancellation date, unlike Fecha, which
        /// always holds a value.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private int _clave;
        private TipoPolizaDTO _tipoPolizaDTO;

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
        public int Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public int Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public int TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }
        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }
        public EmpresaDTO EmpresaDTO
        {
            get { return _empresaDTO; }
            set
            {
                _empresaDTO = value;
                RaisePropertyChange("EmpresaDTO");
            }
        }
        public SucursalDTO SucursalDTO
        {
            get { return _sucursalDTO; }
            set
            {
                _sucursalDTO = value;
                RaisePropertyChange("SucursalDTO");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set
            {
                _fechaCancelacion = value;
                RaisePropertyChange("FechaCancelacion");
            }
        }
        public TipoPolizaDTO TipoPolizaDTO
        {
            get { return _tipoPolizaDTO; }
            set
            {
                _tipoPolizaDTO = value;
                RaisePropertyChange("TipoPolizaDTO");
            }
        }
    }

    public class DiotOperacion : PropertyChange
    {
        private int _id;
        public int Id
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
        private int _clave;
        public int Clave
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
        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        /// <summary>
        /// Calls the PropertyChange parameterless constructor; the other two constructors chain
        /// through this one.
        /// </summary>
        public DiotOperacion()
            : base()
        {
        }
        /// <summary>
        /// Sets Id through the property, so a change notification for Id is raised during
        /// construction.
        /// </summary>
        public DiotOperacion(int id)
            : this()
        {
            this.Id = id;
        }
        /// <summary>
        /// Writes the three fields directly, so unlike the one-argument form no notification is
        /// raised while constructing.
        /// </summary>
        public DiotOperacion(int id, int clave, string nombre)
            : this()
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }
    }
    /// <summary>
    /// Adding or removing entries raises CollectionChanged; edits inside an entry are reported by
    /// that entry itself.
    /// </summary>
    public class ListaDiotOperacion : ObservableCollection<DiotOperacion>
    {
        public ListaDiotOperacion()
            : base()
        {

        }
    }
}
