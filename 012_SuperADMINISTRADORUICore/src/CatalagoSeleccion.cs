/*
 * Holds report selection criteria as bindable properties: a report name, two plain integer
 * options, optional integer filters for Empresa, Sucursal, Clave and Usuario, four text filters,
 * and three optional start/end date pairs. Each criteria setter stores the value and then calls
 * RaisePropertyChange from the PropertyChange base with the property's name. There is no equality
 * check, so every assignment reports a change even when the value is the same. Nullable types let
 * a filter stay unset, and nothing here checks that a start comes before its end. The three Col
 * properties are plain storage and report nothing.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CatalagoSeleccion : PropertyChange
    {
        private string _nombreReporte;
        private int _contenido;
        /// <summary>
        /// _contenido and _ordenadoPor are plain int, so an unset option reads 0 rather than null,
        /// unlike the nullable filters below.
        /// </summary>
        private int _ordenadoPor;
        private int? _empresa;
        private int? _sucursal;
        private int? _clave;
        private string _nombre;
        private string _clase;
        private string _grupo;
        private string _tipo;
        /// <summary>
        /// Each date pair is two independent nullable values; either end may be null, and a start
        /// later than its end is stored as given.
        /// </summary>
        private DateTime? _fechaAltaInicio;
        private DateTime? _fechaAltaFin;
        private DateTime? _fechaCambioInicio;
        private DateTime? _fechaCambioFin;
        private DateTime? _fechaBajaInicio;
        private DateTime? _fechaBajaFin;
        private int? _usuario;
        /// <summary>
        /// Backing fields for Col1 to Col3, whose setters skip RaisePropertyChange, so changes to
        /// them go unreported, unlike every field above.
        /// </summary>
        private string col1;
        private string col2;
        private string col3;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                // The name is passed as a string literal; if the property is renamed, the compiler
                // does not flag a literal left unchanged, and the reported name no longer matches.
                RaisePropertyChange("NombreReporte");
            }
        }

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set
            {
                _ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
        }

        public int? Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public int? Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public int? Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public string Clase
        {
            get { return _clase; }
            set
            {
                _clase = value;
                RaisePropertyChange("Clase");
            }
        }

        public string Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }

        public string Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public DateTime? FechaAltaInicio
        {
            get { return _fechaAltaInicio; }
            set
            {
                _fechaAltaInicio = value;
                RaisePropertyChange("FechaAltaInicio");
            }
        }

        public DateTime? FechaAltaFin
        {
            get { return _fechaAltaFin; }
            set
            {
                _fechaAltaFin = value;
                RaisePropertyChange("FechaAltaFin");
            }
        }

        public DateTime? FechaCambioInicio
        {
            get { return _fechaCambioInicio; }
            set
            {
                _fechaCambioInicio = value;
                RaisePropertyChange("FechaCambioInicio");
            }
        }

        public DateTime? FechaCambioFin
        {
            get { return _fechaCambioFin; }
            set
            {
                _fechaCambioFin = value;
                RaisePropertyChange("FechaCambioFin");
            }
        }

        public DateTime? FechaBajaInicio
        {
            get { return _fechaBajaInicio; }
            set
            {
                _fechaBajaInicio = value;
                RaisePropertyChange("FechaBajaInicio");
            }
        }

        public DateTime? FechaBajaFin
        {
            get { return _fechaBajaFin; }
            set
            {
                _fechaBajaFin = value;
                RaisePropertyChange("FechaBajaFin");
            }
        }

        public int? Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        /// <summary>
        /// Unlike the criteria properties, this setter calls no RaisePropertyChange, so a listener
        /// waiting for that call gets nothing when Col1 changes.
        /// </summary>
        public string Col1
        {
            get
            {
                return col1;
            }
            set
            {
                col1 = value;
            }
        }

        public string Col2
        {
            get
            {
                return col2;
            }
            set
            {
                col2 = value;
            }
        }

        public string Col3
        {
            get
            {
                return col3;
            }
            set
            {
                col3 = value;
            }
        }
    }
}
