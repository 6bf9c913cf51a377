/*
 * Holds a user's Id, Clave, Nombre, the strings Contrasena and ContrasenaAut, a nullable
 * FechaContrasena, a SucursalDTO, an EmpresaDTO and two authorization flags. Both constructors
 * give Sucursal and Empresa new empty instances, so code reading members of them on a fresh object
 * does not meet null. Every setter stores its value and passes its name to RaisePropertyChange.
 * ClaveNombre is a read-only label built from Clave and Nombre.
 */
using System;
using System.ServiceModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class UsuarioDTO : PropertyChange   
    {
        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        private string _contrasena;
        private string _contrasenaAut;
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresa;
        private DateTime ? _fechaContrasena;

        private Boolean _puedeAutorizarCostos;
        private Boolean _puedeAutorizarPrecios;
        #endregion Atributos

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value;
            RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value;
            RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value;
            RaisePropertyChange("Nombre");
            }
        }

        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value;
            RaisePropertyChange("Contrasena");
            }
        }

        public string ContrasenaAut
        {
            get { return _contrasenaAut; }
            set { _contrasenaAut = value;
            RaisePropertyChange("ContrasenaAut");
            }
        }

        /// <summary>
        /// Nullable, so null is the value until a date is assigned, unlike the non-nullable
        /// DateTime fields elsewhere in this namespace.
        /// </summary>
        public DateTime? FechaContrasena
        {
            get { return _fechaContrasena; }
            set { _fechaContrasena = value;
            RaisePropertyChange("FechaContrasena");
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value;
            RaisePropertyChange("Sucursal");
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value;
            RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// "000000#" pads Clave to seven digits: 42 gives "0000042", a space and then Nombre, and
        /// 12345678 keeps all eight digits. A null Nombre formats as empty, which leaves a trailing
        /// space. No setter passes "ClaveNombre" to RaisePropertyChange.
        /// </summary>
        public string ClaveNombre { get { return string.Format("{0} {1}", Clave.ToString("000000#"), this.Nombre); } }

        public bool PuedeAutorizarCostos
        {
            get { return _puedeAutorizarCostos; }
            set
            {
                _puedeAutorizarCostos = value;
                RaisePropertyChange("PuedeAutorizarCostos");
            }
        }


        public Boolean PuedeAutorizarPrecios
        {
            get { return _puedeAutorizarPrecios; }
            set
            {
                _puedeAutorizarPrecios = value;
                RaisePropertyChange("PuedeAutorizarPrecios");
            }
        }


        #endregion Propiedades

        #region Constructores

        public UsuarioDTO(int id)
        {

            // On a new object the fields are still null, so both branches run. Assigning through
            // the properties calls RaisePropertyChange for "Sucursal" and "Empresa" during
            // construction.
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            // The id is written to _id directly, so, unlike assigning through the Id setter, no
            // RaisePropertyChange("Id") call happens. The parameterless constructor leaves Id at
            // 0.
            _id = id;
        }

        public UsuarioDTO()
        {

            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
        }
        #endregion Constructores

    }
    #region Lista
    public class ListaUsuarioDTO : System.Collections.ObjectModel.ObservableCollection<UsuarioDTO>
    {
        #region Constructores
        public ListaUsuarioDTO() : base() { }
        #endregion Constructores
    }
    #endregion Lista
}
