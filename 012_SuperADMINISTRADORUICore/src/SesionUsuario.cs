 /*
  * Holds one user session for a session list: its identity, connection details, and company and
  * branch context. Render properties turn the device and online flags into icon paths or Sí/No
  * text. Properties only store fields and report no changes. ListaSesionUsuario is an
  * ObservableCollection of these sessions with no extra members.
  */
 #region

using System.Collections.ObjectModel;
using VelleLio.Utilerias.Clases;

#endregion

namespace SuperADMINISTRADOR.UI.Core
{
    public class SesionUsuario
    {
        private long _id;
        private string _versionSAMovil;
        private bool _esMovil;
        private int _idUsuario;
        private bool _enLinea;
        /// <summary>
        /// The start time is kept as text, so this class does no date parsing or formatting of it.
        /// </summary>
        private string horaInicioSesion;
        private string _nombreUsuario;
        private string _mensaje;
        private string _ip;
        private string _appComputerId;
        private string _claveAcceso;
        private EmpresaSesion _empresa;
        private SucursalSesion _sucursal;

        public long Id {
            get { return _id; }
            set { _id = value; }
        }
        public string VersionSAMovil {
            get { return _versionSAMovil; }
            set { _versionSAMovil = value; }
        }
        public bool EsMovil {
            get { return _esMovil; }
            set { _esMovil = value; }
        }

        /// <summary>
        /// Returns a relative path under Content/css/iconos: the phone icon for a mobile session,
        /// the computer icon otherwise.
        /// </summary>
        public string EsMovilRender {
            get { return (EsMovil) ? "Content/css/iconos/phone.png" : "Content/css/iconos/computer.png"; }
        }

        /// <summary>
        /// Text form of the same flag, with the accented "Sí" for true and "No" for false.
        /// </summary>
        public string EsMovilSINORender {
            get { return (EsMovil) ? "Sí" : "No"; }
        }

        public int IdUsuario {
            get { return _idUsuario; }
            set {  _idUsuario = value; }
        }
        public bool EnLinea {
            get { return _enLinea; }
            set { _enLinea = value; }
        }

        /// <summary>
        /// Returns the accept icon path when the session is online and the other icon path when it
        /// is not.
        /// </summary>
        public string EnLineaRender {
            get { return (EnLinea) ? "Content/css/iconos/accept.png" : "Content/css/iconos/quis.png"; }
        }

        public string HoraInicioSesion
        {
            get
            {
                return this.horaInicioSesion;
            }
            set
            {
                this.horaInicioSesion = value;
            }
        }

        /// <summary>
        /// The same icon path for every session, with no setter.
        /// </summary>
        public string EliminarRender {
            get { return "Content/css/iconos/eliminar_sesion.png"; }
        }
        public string NombreUsuario {
            get { return _nombreUsuario; }
            set { _nombreUsuario = value; }
        }
        public string Mensaje {
            get { return _mensaje; }
            set { _mensaje = value; }
        }
        public string Ip {
            get { return _ip; }
            set { _ip = value; }
        }
        public string AppComputerId {
            get { return _appComputerId; }
            set { _appComputerId = value; }
        }
        public string ClaveAcceso {
            get { return _claveAcceso; }
            set { _claveAcceso = value; }
        }
        public EmpresaSesion Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalSesion Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
    }
    public class ListaSesionUsuario : ObservableCollection<SesionUsuario> {
        public ListaSesionUsuario() {}
    }
}
