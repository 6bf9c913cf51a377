/*
 * Models a platform record with a key, name, economic number, plates, brand, rental text,
 * condition, notes and owning company. It also models a route with origin and destination flags
 * and one flag per weekday. Both derive from PropertyChange, and every setter stores the value and
 * then passes the property's name to RaisePropertyChange. Their constructors fill in default
 * related objects through those setters, so a new instance already has a company and, for a
 * platform, a condition. Bindings can therefore read those members without null checks.
 * InformacionGenerica is left null by both constructors.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Plataforma : PropertyChange
    {
        /// <summary>
        /// Fields are still null when the constructor runs, so both tests always pass. Every new
        /// Plataforma gets a condition with Id 1 and an empty EmpresaDTO, and RaisePropertyChange
        /// runs for Condicion and Empresa during construction.
        /// </summary>
        public Plataforma()
        {
            if (Condicion == null)
                Condicion = new CondicionPlataforma { Id = 1 };

            if (Empresa == null)
                Empresa = new EmpresaDTO();
        }
        #region Propiedades Principales

        int _id;
        int _clave;
        String _nombre;
        EmpresaDTO _empresa;
        String _numeroEconomico;
        String _placas;
        /// <summary>
        /// Rental status is held as text, not as a Boolean, and the setter accepts any string, null
        /// included.
        /// </summary>
        String _esRentada;
        String _marca;
        /// <summary>
        /// Starts as the Id 1 condition created by the constructor. Assigning a new one swaps the
        /// whole object and announces Condicion.
        /// </summary>
        CondicionPlataforma _condicion;
        String _observaciones;
        InformacionGenerica _informacionGenerica;

        /// <summary>
        /// Id and Clave are separate integers, and neither setter checks range or uniqueness.
        /// </summary>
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

        public String NumeroEconomico
        {
            get { return _numeroEconomico; }
            set
            {
                _numeroEconomico = value;
                RaisePropertyChange("NumeroEconomico");
            }
        }

        public String Placas
        {
            get { return _placas; }
            set
            {
                _placas = value;
                RaisePropertyChange("Placas");
            }
        }

        public String EsRentada
        {
            get { return _esRentada; }
            set
            {
                _esRentada = value;
                RaisePropertyChange("EsRentada");
            }
        }

        public String Marca
        {
            get { return _marca; }
            set
            {
                _marca = value;
                RaisePropertyChange("Marca");
            }
        }

        public CondicionPlataforma Condicion
        {
            get { return _condicion; }
            set
            {
                _condicion = value;
                RaisePropertyChange("Condicion");
            }
        }

        public String Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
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
        #endregion
    }

    /// <summary>
    /// Route record. The seven weekday flags are independent Booleans, so any mix of days can be
    /// stored, including none. EsOrigen and EsDestino may also both be true.
    /// </summary>
    public class RutaPlataforma : PropertyChange
    {
        /// <summary>
        /// As in Plataforma, the null test always passes at construction, so every route starts
        /// with an empty EmpresaDTO set through the notifying setter.
        /// </summary>
        public RutaPlataforma()
        {
            if (Empresa == null)
                Empresa = new EmpresaDTO();
        }
        #region Propiedades Principales

        int _id;
        EmpresaDTO _empresa;
        int _clave;
        String _nombre;
        Boolean _esOrigen;
        Boolean _esDestino;
        Boolean _lunes;
        Boolean _martes;
        Boolean _miercoles;
        Boolean _jueves;
        Boolean _viernes;
        Boolean _sabado;
        Boolean _domingo;
        InformacionGenerica _informacionGenerica;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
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

        public int Clave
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

        public Boolean EsOrigen
        {
            get { return _esOrigen; }
            set
            {
                _esOrigen = value;
                RaisePropertyChange("EsOrigen");
            }
        }

        public Boolean EsDestino
        {
            get { return _esDestino; }
            set
            {
                _esDestino = value;
                RaisePropertyChange("EsDestino");
            }
        }

        /// <summary>
        /// Lunes through Domingo all start false, so a new route has no day flagged until a caller
        /// sets one.
        /// </summary>
        public Boolean Lunes
        {
            get { return _lunes; }
            set
            {
                _lunes = value;
                RaisePropertyChange("Lunes");
            }
        }

        public Boolean Martes
        {
            get { return _martes; }
            set
            {
                _martes = value;
                RaisePropertyChange("Martes");
            }
        }

        public Boolean Miercoles
        {
            get { return _miercoles; }
            set
            {
                _miercoles = value;
                RaisePropertyChange("Miercoles");
            }
        }

        public Boolean Jueves
        {
            get { return _jueves; }
            set
            {
                _jueves = value;
                RaisePropertyChange("Jueves");
            }
        }

        public Boolean Viernes
        {
            get { return _viernes; }
            set
            {
                _viernes = value;
                RaisePropertyChange("Viernes");
            }
        }

        public Boolean Sabado
        {
            get { return _sabado; }
            set
            {
                _sabado = value;
                RaisePropertyChange("Sabado");
            }
        }

        public Boolean Domingo
        {
            get { return _domingo; }
            set
            {
                _domingo = value;
                RaisePropertyChange("Domingo");
            }
        }

        /// <summary>
        /// Not created by the constructor, so it stays null until assigned.
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }
        #endregion
    }
}
