/*
 * Holds one commission setup whose changes are reported: scalar settings, a validity date range,
 * an Empresa and a Sucursal, and two child collections of ComisionDetalle and ComisionRegla items.
 * Each settable property stores its value and then passes its own name to the inherited
 * RaisePropertyChange. The two Render properties turn the nullable dates into display text on
 * every read. The constructor fills the reference members, so a new instance can be read without
 * null checks on Detalle, Reglas, Empresa or Sucursal.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Comision : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Both validity dates are nullable. Null means no date was set, and the matching Render
        /// property then shows an empty string.
        /// </summary>
        private DateTime? _fechaVigenciaInicio;
        private DateTime? _fechaVigenciaFin;
        private ListaComisionDetalle _detalle;
        private ListaComisionRegla _reglas;
        /// <summary>
        /// The constructor does not create this member, so it stays null until it is assigned.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        private Boolean _descuentaNotaCredito;
        private Boolean _comisionPorUtilidad;
        private Boolean _aplicaTodasSucursales;

        /// <summary>
        /// Fields start null on a new object, so every check below succeeds and all four members
        /// are created here. The assignments go through the setters, so RaisePropertyChange also
        /// runs during construction.
        /// </summary>
        public Comision()
        {
            if (Detalle == null)
            {
                Detalle = new ListaComisionDetalle();
            }
            if (Reglas == null)
            {
                Reglas = new ListaComisionRegla();
            }

            if (Empresa == null)
            {
                Empresa = new EmpresaDTO();
            }

            if (Sucursal == null)
            {
                Sucursal = new SucursalDTO();
            }
        }

        /// <summary>
        /// Every settable property follows this pattern: store the field, then pass the property's
        /// exact name as a string to RaisePropertyChange. That string must change whenever the
        /// property is renamed.
        /// </summary>
        public Int32 Id
        {
            get { return _id; }

            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public Int32 Clave
        {
            get { return _clave; }

            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public String Nombre
        {
            get { return _nombre; }

            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }

            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }

            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public DateTime? FechaVigenciaInicio
        {
            get { return _fechaVigenciaInicio; }

            set
            {
                _fechaVigenciaInicio = value;
                RaisePropertyChange("FechaVigenciaInicio");
            }
        }

        /// <summary>
        /// Computed on each read and has no setter. A null FechaVigenciaInicio gives "". Otherwise
        /// the result is a two-digit day and month and a four-digit year, joined by the current
        /// culture's date separator, because '/' in a custom format stands for that separator.
        /// </summary>
        public String FechaVigenciaInicioRender
        {
            get
            {
                String dato = "";

                if (this.FechaVigenciaInicio != null)
                {
                    dato = this.FechaVigenciaInicio.Value.ToString("dd/MM/yyyy");
                }

                return dato;
            }
        }

        public DateTime? FechaVigenciaFin
        {
            get { return _fechaVigenciaFin; }

            set
            {
                _fechaVigenciaFin = value;
                RaisePropertyChange("FechaVigenciaFin");
            }
        }

        /// <summary>
        /// Same rule as FechaVigenciaInicioRender, applied to FechaVigenciaFin.
        /// </summary>
        public String FechaVigenciaFinRender
        {
            get
            {
                String dato = "";

                if (this.FechaVigenciaFin != null)
                {
                    dato = this.FechaVigenciaFin.Value.ToString("dd/MM/yyyy");
                }

                return dato;
            }
        }

        /// <summary>
        /// Assigning here replaces the whole collection object. Items added to or removed from the
        /// list are reported by the ObservableCollection itself, not by this setter.
        /// </summary>
        public ListaComisionDetalle Detalle
        {
            get { return _detalle; }

            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        public ListaComisionRegla Reglas
        {
            get { return _reglas; }

            set
            {
                _reglas = value;
                RaisePropertyChange("Reglas");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }

            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public Boolean DescuentaNotaCredito
        {
            get { return _descuentaNotaCredito; }

            set
            {
                _descuentaNotaCredito = value;
                RaisePropertyChange("DescuentaNotaCredito");
            }
        }

        public Boolean ComisionPorUtilidad
        {
            get { return _comisionPorUtilidad; }

            set
            {
                _comisionPorUtilidad = value;
                RaisePropertyChange("ComisionPorUtilidad");
            }
        }

        public Boolean AplicaTodasSucursales
        {
            get { return _aplicaTodasSucursales; }

            set
            {
                _aplicaTodasSucursales = value;
                RaisePropertyChange("AplicaTodasSucursales");
            }
        }

    }
}
