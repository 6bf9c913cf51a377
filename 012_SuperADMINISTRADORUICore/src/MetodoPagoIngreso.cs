/*
 * Defines a notifying payment-method model together with two small Id/Clave/Nombre types it refers
 * to, MetodoPagoIngresoTipo and TipoMetodo, plus named list types for all three. Every setter
 * stores its value and then calls RaisePropertyChange with the property name. The model holds
 * references to a c_FormaPago, a MetodoPagoIngresoTipo and a TipoMetodo that no constructor
 * creates, so they stay null until assigned. NoGeneraComplementoRender turns the
 * NoGeneraComplemento flag into display text.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so every field starts at its default: 0
    /// ints, null strings and references, and a false flag.
    /// </summary>
    public class MetodoPagoIngreso : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        private string _abreviacion;
        /// <summary>
        /// Only the reference is stored, and nothing in this class reads its members.
        /// </summary>
        private c_FormaPago _formaPagoSAT;
        private MetodoPagoIngresoTipo _tipo;
        private TipoMetodo _tipoMetodo;
        /// <summary>
        /// Starts false, which NoGeneraComplementoRender shows as "Si genera".
        /// </summary>
        private bool _noGeneraComplemento;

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
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public string Abreviacion
        {
            get { return _abreviacion; }
            set
            {
                _abreviacion = value;
                RaisePropertyChange("Abreviacion");
            }
        }

        public c_FormaPago FormaPagoSAT
        {
            get { return _formaPagoSAT; }
            set
            {
                _formaPagoSAT = value;
                RaisePropertyChange("FormaPagoSAT");
            }
        }

        public MetodoPagoIngresoTipo Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }


        public TipoMetodo TipoMetodo
        {
            get { return _tipoMetodo; }
            set
            {
                _tipoMetodo = value;
                RaisePropertyChange("TipoMetodo");
            }
        }


        public bool NoGeneraComplemento
        {
            get { return _noGeneraComplemento; }
            set
            {
                _noGeneraComplemento = value;
                RaisePropertyChange("NoGeneraComplemento");
            }
        }

        /// <summary>
        /// Inverts the flag into text: false gives "Si genera" and true gives "No genera". It is
        /// computed on each read, and setting NoGeneraComplemento raises only
        /// "NoGeneraComplemento", not this property's name.
        /// </summary>
        public string NoGeneraComplementoRender
        {
            get
            {
                if (NoGeneraComplemento == false)
                {
                    return "Si genera";
                }
                return "No genera";
            }
        }

    }
    /// <summary>
    /// Type of the Tipo property, with the same Id, Clave, Nombre shape and setter pattern as
    /// TipoMetodo. Because it is a separate type, instances of the two cannot be assigned to each
    /// other's property.
    /// </summary>
    public class MetodoPagoIngresoTipo : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;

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
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }
    /// <summary>
    /// Type of the TipoMetodo property. Each setter stores its value and then calls
    /// RaisePropertyChange with its own name.
    /// </summary>
    public class TipoMetodo : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;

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
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }
    /// <summary>
    /// One of three named ObservableCollection subclasses, one per type above, each with only an
    /// empty constructor.
    /// </summary>
    public class ListaMetodoPagoIngreso : ObservableCollection<MetodoPagoIngreso>
    {
        public ListaMetodoPagoIngreso()
        {

        }
    }
    public class ListaMetodoPagoIngresoTipo : ObservableCollection<MetodoPagoIngresoTipo>
    {
        public ListaMetodoPagoIngresoTipo()
        {

        }
    }
    public class ListaTipoMetodo : ObservableCollection<TipoMetodo>
    {
        public ListaTipoMetodo()
        {

        }
    }
}
