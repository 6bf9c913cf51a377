/*
 * Defines a notifying model with Id, Clave, Nombre, a TipoCuentaPorCobrar, an InformacionGenerica
 * and an EsPreAplicacionEfectivo flag. It also defines a named ObservableCollection of that model
 * and a plain DTO with only Id, Clave and Nombre. Each model setter stores its value and then
 * calls RaisePropertyChange with its own property name. The DTO only assigns, with no
 * notification.
 */
using System;
using System.ServiceModel.DomainServices.Client;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core 
{
    /// <summary>
    /// Neither constructor creates the reference-typed members, so TipoCuentaPorCobrar and
    /// InformacionGenerica stay null until a caller assigns them.
    /// </summary>
    public class CuentaDeCuentaPorCobrar : PropertyChange
    {
        #region Propiedades
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        private TipoCuentaPorCobrar _tipoCuentaPorCobrar;
        /// <summary>
        /// Unlike TipoCambio, this class does not create an InformacionGenerica in its constructor,
        /// so readers must check for null before dereferencing it.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        private bool _esPreAplicacionEfectivo;
        #endregion

        #region Propiedades Get/Set
        public Int32 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;

                // Each setter assigns first and calls RaisePropertyChange afterwards, so anything
                // reacting to the call reads the new value. Every notifying setter in this class
                // uses the same order.
                RaisePropertyChange("Id");
            }
        }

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

        public TipoCuentaPorCobrar TipoCuentaPorCobrar
        {
            get
            {
                return _tipoCuentaPorCobrar;
            }
            set
            {
                _tipoCuentaPorCobrar = value;

                RaisePropertyChange("TipoCuentaPorCobrar");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return _informacionGenerica;
            }
            set
            {
                _informacionGenerica = value;

                RaisePropertyChange("InformacionGenerica");
            }
        }

        public bool EsPreAplicacionEfectivo
        {
            get
            {
                return _esPreAplicacionEfectivo;
            }
            set
            {
                _esPreAplicacionEfectivo = value;
                RaisePropertyChange("EsPreAplicacionEfectivo");
            }
        }
        #endregion

        #region Constructor
        public CuentaDeCuentaPorCobrar()
        {

        }

        /// <summary>
        /// Sets Id through the property, so RaisePropertyChange("Id") runs during construction. All
        /// other members keep their defaults.
        /// </summary>
        public CuentaDeCuentaPorCobrar(int id)
        {
            Id = id;
        }
        #endregion

    }

    /// <summary>
    /// Empty subclass of ObservableCollection that gives the model list a named, non-generic type.
    /// It adds no behavior.
    /// </summary>
    public class ListaCuentaDeCuentaPorCobrar : ObservableCollection<CuentaDeCuentaPorCobrar>
    {
        public ListaCuentaDeCuentaPorCobrar()
        {

        }
    }

    /// <summary>
    /// Plain carrier for Id, Clave and Nombre. It does not derive from PropertyChange, and its
    /// setters only assign, with no RaisePropertyChange call.
    /// </summary>
    public class CuentaDeCuentaPorCobrarDTO
    {
        #region Propiedades
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        #endregion


        #region Propiedades Publicas
        public Int32 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }

        }
        public Int32 Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }

        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }

        }
        #endregion
    }
}
