/*
 * A bindable totals heading with a key, a name, a type, a BalanceResultado and two flags, where
 * every stored property raises a change notification when set. TipoNombre and
 * AplicaResultadoEjercicioRender are derived display text with empty setters. The constructor
 * creates a BalanceResultado, so it starts non-null. ListaRubroTotal collects these rows in an
 * ObservableCollection.
 */
using System.Windows;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Support;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RubroTotal : PropertyChange
    {
        public RubroTotal()
        {
            // Starting with an instance means bindings into BalanceResultado find an object at
            // first. A later assignment of null replaces it.
            _balanceResultado = new BalanceResultado();
        }
        private int _id;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                this.RaisePropertyChange("Id");
            }
        }

        private int _clave;
        /// <summary>
        ///  clave correspondiente del rubro total 
        /// </summary>
        public int Clave
        {
            get { return this._clave; }
            set
            {
                this._clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        /// <summary>
        /// nombre del rubro
        /// </summary>
        public string Nombre
        {
            get { return this._nombre; }
            set
            {
                this._nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        private TipoRubro _tipo;
        /// <summary>
        /// relacion al tabla tipo de rubro ( tipos de rubros que existen hasta la fecha, cualquier nuevo rubro debera registrarse en esa tabla y relacionarse con este campo)
        /// </summary>
        public TipoRubro Tipo
        {
            get { return this._tipo; }
            set
            {
                this._tipo = value;
                // Setting Tipo raises only "Tipo", so TipoNombre is not announced as changed.
                this.RaisePropertyChange("Tipo");
            }
        }

        public string TipoNombre
        {
            get {
                // A null Tipo gives an empty string instead of throwing.
                return Tipo == null ? "" : Tipo.Nombre;
            }
            // The setter discards any value, because the name always comes from Tipo.
            set
            {

            }
        }

        private BalanceResultado _balanceResultado;
        /// <summary>
        ///  indica si el rubro totales es el resultado del ejercicio sea que pertenezca al estado de resultados o al balance general
        /// </summary>
        public BalanceResultado BalanceResultado
        {
            get { return this._balanceResultado; }
            set
            {
                this._balanceResultado = value;
                this.RaisePropertyChange("BalanceResultado");
            }
        }

        private bool _aplicaResultadoEjercicio;
        public bool AplicaResultadoEjercicio
        {
            get
            {
                return this._aplicaResultadoEjercicio;
            }
            set
            {
                this._aplicaResultadoEjercicio = value;
                this.RaisePropertyChange("AplicaResultadoEjercicio");
            }
        }


        public string AplicaResultadoEjercicioRender
        {
            get
            {
                // False shows "No" and true shows "Si". The empty setter below discards
                // assignments.
                return !AplicaResultadoEjercicio ? "No" : "Si";
            }
            set
            {
            }
        }

        private bool _usarSaldoAlMomento;
        public bool UsarSaldoAlMomento
        {
            get
            {
                return _usarSaldoAlMomento;
            }
            set
            {
                // Setting this flag raises its own notification, and nothing in this class derives
                // from it.
                _usarSaldoAlMomento = value;
                this.RaisePropertyChange("UsarSaldoAlMomento");
            }
        }
    }


    public class ListaRubroTotal : ObservableCollection<RubroTotal>
    {
    }
}
