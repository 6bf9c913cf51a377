/*
 * Describes one record with an id, key, name, a ContrasenaTipo, a token, the UsuarioDTO that uses
 * it, and flags plus a ClienteDTO and a ProveedorDTO. It also holds an ImporteAutorizar amount, an
 * enumContrasenaEstado state, an InformacionGenerica and a ContrasenaActual string. Every setter
 * except ImporteAutorizar calls RaisePropertyChange with its own property name after storing the
 * value, so bound views follow all other edits. ListaContrasena groups records in an
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Contrasena: PropertyChange
    {
        #region Atributos
        /// <summary>
        /// Id and Clave are long here, unlike the int ids of most other models in this namespace.
        /// </summary>
        private long _id;
        private long _clave;
        private string _nombre;
        private  ContrasenaTipo _contrasenaTipo;
        private string _token;
        private UsuarioDTO _usuarioUtilizaContrasena;
        /// <summary>
        /// EsCliente and EsProveedor are independent flags. Nothing here keeps them exclusive or
        /// ties them to whether Cliente or Proveedor is set, so both may be true or false at once.
        /// </summary>
        private Boolean _esCliente;
        private Boolean _esProveedor;
        private ClienteDTO _cliente;
        private Decimal _importeAutorizar;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// Estado starts at the enum's zero value, whichever member that is, until assigned.
        /// </summary>
        private enumContrasenaEstado _estado;
        private InformacionGenerica _informacionGenerica;
        private String _contrasenaActual;
        #endregion

        /// <summary>
        /// Leaves every field at its default: 0, false, null or the enum's zero value.
        /// </summary>
        public Contrasena()
        { }

        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                this.RaisePropertyChange("Id");
            }
        }

        public long Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        public ContrasenaTipo ContrasenaTipo
        {
            get
            {
                return this._contrasenaTipo;
            }
            set
            {
                this._contrasenaTipo = value;
                this.RaisePropertyChange("ContrasenaTipo");
            }
        }

        /// <summary>
        /// Token is kept as an opaque string; this class neither creates nor checks it.
        /// </summary>
        public string Token
        {
            get
            {
                return this._token;
            }
            set
            {
                this._token = value;
                this.RaisePropertyChange("Token");
            }
        }

        /// <summary>
        /// UsuarioUtilizaContrasena may stay null; nothing here requires it.
        /// </summary>
        public UsuarioDTO UsuarioUtilizaContrasena
        {
            get
            {
                return this._usuarioUtilizaContrasena;
            }
            set
            {
                this._usuarioUtilizaContrasena = value;
                this.RaisePropertyChange("UsuarioUtilizaContrasena");
            }
        }

        public Boolean EsCliente
        {
            get
            {
                return this._esCliente;
            }
            set
            {
                this._esCliente = value;
                this.RaisePropertyChange("EsCliente");
            }
        }

        public Boolean EsProveedor
        {
            get
            {
                return this._esProveedor;
            }
            set
            {
                this._esProveedor = value;
                this.RaisePropertyChange("EsProveedor");
            }
        }

        public ClienteDTO Cliente
        {
            get
            {
                return this._cliente;
            }
            set
            {
                this._cliente = value;
                this.RaisePropertyChange("Cliente");
            }
        }

        /// <summary>
        /// This setter stores the value without calling RaisePropertyChange. A bound view is not
        /// told when ImporteAutorizar changes until something else makes it read the property
        /// again.
        /// </summary>
        public Decimal ImporteAutorizar
        {
            get
            {
                return this._importeAutorizar;
            }
            set
            {
                this._importeAutorizar = value;
            }
        }

        public ProveedorDTO Proveedor
        {
            get
            {
                return this._proveedor;
            }
            set
            {
                this._proveedor = value;
                this.RaisePropertyChange("Proveedor");
            }
        }

        public enumContrasenaEstado Estado
        {
            get
            {
                return this._estado;
            }
            set
            {
                this._estado = value;
                this.RaisePropertyChange("Estado");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return this._informacionGenerica;
            }
            set
            {
                this._informacionGenerica = value;
                this.RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// ContrasenaActual is separate from Token and Nombre; setting one never changes the
        /// others.
        /// </summary>
        public string ContrasenaActual
        {
            get
            {
                return this._contrasenaActual;
            }
            set
            {
                this._contrasenaActual = value;
                this.RaisePropertyChange("ContrasenaActual");
            }
        }

    }

    public class ListaContrasena : ObservableCollection<Contrasena>
    { }
}
