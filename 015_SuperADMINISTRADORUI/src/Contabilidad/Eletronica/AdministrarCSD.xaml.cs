/*
 * Maintains the CSD records of each company. A persistence manager loads and saves a
 * CSDContabilidad entity that is bound through LayoutRoot_Fuente's DataContext, and the fuKey and
 * fuCer pickers upload the two files. A save runs in order: the password field is Base64-encoded
 * into the entity, the entity is saved, then the chosen files are uploaded one after the other.
 * After each upload, a Contabilidad/GrabarCSD request stores the file name against the record id.
 * The busy indicator is cleared only when this chain ends.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Contabilidad.Eletronica {
    public partial class AdministrarCSD : PaginaBase {
        /// <summary>
        /// Ensures the help page and the FormComplete handler are set up only once.
        /// </summary>
        bool _loaded;
        public AdministrarCSD() {
            InitializeComponent();
            _loaded = false;
            this.Loaded += new RoutedEventHandler(AdministrarCSD_Loaded);
            InicializarAP();
            // The company hyperlink opens the Empresas screen. Selecting a company reloads its
            // keys before focusing the key field.
            cboEmpresas.Hipervinculo_onClick += (s, a) => {
                PaginaPrincipal.AbrirPantalla("Empresas");
            };
            cboEmpresas.ElementoSeleccionado += (s, a) => {
                cboEmpresas_Cambio(cboEmpresas.SelectedId, (ss, aa) => {
                    cboClave.Foco(10);
                });
            };
            // Runs when the fuKey upload finishes and records the key file name for the current
            // record. The fuCer upload starts only after that response, so the two uploads never
            // overlap. With no certificate file chosen, the busy indicator is cleared here.
            fuKey.TerminoSubirArchivos += (s, a) => {
                new AjaxRequest {
                    Uri = "Contabilidad/GrabarCSD",
                    Params = new Dictionary<string, object> { { "id", CSDActual.Id }, { "nombre", CSDActual.RutaKey } },
                    AjaxResponse = (ss, aa) => {
                        fuKey.IsEnabled = true;
                        if (fuCer.TieneArchivoSeleccionado) {
                            fuCer.SubirArchivos();
                        } else {
                            busy_contabilidad_electronica_administracion_csd.IsBusy = false;
                        }
                    }
                }.Request();
            };
            // Choosing a file marks the bar as modified and stores the file name in the entity, so
            // the name is part of the record saved before the upload runs.
            fuKey.TerminoSeleccionarArchivo += (s, a) => {
                if (fuKey.TieneArchivoSeleccionado) {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    CSDActual.RutaKey = fuKey.ObtenerNombreArchivo();
                    fuCer.Foco(0);
                }
            };
            // Last step of the upload chain: records the certificate file name, then clears the
            // busy indicator.
            fuCer.TerminoSubirArchivos += (s, a) => {
                new AjaxRequest {
                    Uri = "Contabilidad/GrabarCSD",
                    Params = new Dictionary<string, object> { { "id", CSDActual.Id }, { "nombre", CSDActual.RutaCer } },
                    AjaxResponse = (ss, aa) => {
                        fuCer.IsEnabled = true;
                        busy_contabilidad_electronica_administracion_csd.IsBusy = false;
                    }
                }.Request();
            };
            fuCer.TerminoSeleccionarArchivo += (s, a) => {
                if (fuCer.TieneArchivoSeleccionado) {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    CSDActual.RutaCer = fuCer.ObtenerNombreArchivo();
                    PaginaBase.ObtenerBarraBotones().EnviarFoco();
                }
            };
        }

        void AdministrarCSD_Loaded(object sender, RoutedEventArgs e) {
            if (!_loaded) {
                if (PaginaBase != null) {
                    PaginaBase.AyudaPagina = "Ayuda08-15-7Contabilidad-CSD.htm";
                    // The entity is requested by parameter, with id 0 and an empty key, only after
                    // the form's requests complete.
                    this.PaginaBase.RequestManager.FormComplete += (s, a) => {
                        Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.PorParametro, 0, string.Empty, busy_contabilidad_electronica_administracion_csd);
                    };
                }
                _loaded = true;
            }
        }

        /// <summary>
        /// Obtiene o establece el CSD actual de contabilidad
        /// </summary>
        public CSDContabilidad CSDActual {
            // The current entity lives in the DataContext of LayoutRoot_Fuente. Reading it returns
            // what the bindings show, and setting it rebinds the form.
            get {
                return (CSDContabilidad)LayoutRoot_Fuente.DataContext;
            }
            set {
                LayoutRoot_Fuente.DataContext = value;
            }
        }

        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        private Home.Principal PaginaPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }
        /// <summary>
        /// Inicializa el administrador de persistencia del formulario
        /// </summary>
        private void InicializarAP() {
            // Records are identified by the Clave property, which cboClave supplies. SubClaves is
            // passed to the manager as given.
            Pmanager.Busy = busy_contabilidad_electronica_administracion_csd;
            Pmanager.TipoEntidad = typeof(CSDContabilidad);
            Pmanager.TipoEntidadLista = typeof(ListaCSDContabilidad);
            Pmanager.ControlFoco = this.txtVigenciaInicio.Name;
            Pmanager.PropiedadClave = "Clave";
            Pmanager.SubClaves = "cboEmpresas,true";
            Pmanager.ControlClave = cboClave.Name;
            // Generic search results open the shared search dialog. The next-key result needs no
            // handling here.
            Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) => {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Contabilidad-Administración de CSD", "");
            };
            Pmanager.ResultadoClaveSiguiente += (s, a) => { };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
        }

        /// <summary>
        /// Cuando el administrador de persistencia obtenga una entidad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e) {
            AsignarResultadoBusqueda((CSDContabilidad)Pmanager.Entidad);
        }
        /// <summary>
        /// Este metodo se ejecuta cuando ya tengo disponible la entidad que se obtuvo
        /// </summary>
        /// <param name="entity"></param>
        void AsignarResultadoBusqueda(CSDContabilidad entity) {
            //En caso que no exista la entidad, entonces selecciono "Alta" en la lista
            if (entity.Id == 0 && cboClave.Text == "0") cboClave.Text = "1";
            // The company comes from the entity if it has one, else from the combo's current
            // selection, else from the connection. For example, an entity company of 0, a combo of
            // 0 and a connection company of 3 give 3.
            int empId = 0;
            if (entity.Empresa.Id == 0) {
                empId = cboEmpresas.SelectedId > 0 ? cboEmpresas.SelectedId : PaginaPrincipal.DatosConexion.idEmpresa;
            } else {
                empId = entity.Empresa.Id;
            }
            cboEmpresas.SelectedId = empId;
            // The key list is reloaded for that company before the record is selected, so
            // SelectedId can find the entity's Id in the new list. The stored password is
            // Base64-decoded for display, and CSDActual is bound last.
            cboEmpresas_Cambio(empId, (s, a) => {
                cboClave.SelectedId = entity.Id;
                if (!string.IsNullOrEmpty(entity.Contrasena)) {
                    txtContrasena.Text = Security.Base64Decode(entity.Contrasena);
                } else {
                    txtContrasena.Text = "";
                }
                CSDActual = entity;
            });
        }

        /// <summary>
        /// Cuando cambia la empresa en la tabla de CSD
        /// </summary>
        /// <param name="idEmpresa">Es la empresa seleccionada en el cbo</param>
        void cboEmpresas_Cambio(int idEmpresa, EventHandler _callback = null) {
            //Recargo las claves
            cboClave.Recargar("entidad.Empresa.Id=" + idEmpresa, (ss, aa) => {
                if (_callback != null) {
                    _callback.Invoke(this, new EventArgs());
                }
            }, null, "0");
        }

        /// <summary>
        /// Cuando se está por grabar la entidad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e) {
            // An empty password field leaves the entity's stored password unchanged. The save then
            // continues through EjecutarGrabar.
            if(!string.IsNullOrEmpty(txtContrasena.Text)){
                ((CSDContabilidad)Pmanager.Entidad).Contrasena = Security.Base64Encode(txtContrasena.Text);
            }
            Pmanager.EjecutarGrabar();
        }

        /// <summary>
        /// Despues de grabar la entidad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e) {
            // The saved entity arrives as sender. Its files are uploaded before the form is
            // rebound to it.
            CSDContabilidad csdSaved = (CSDContabilidad)sender;
            UploadFiles(csdSaved);
            AsignarResultadoBusqueda(csdSaved);
        }

        private void UploadFiles(CSDContabilidad _csd) {
            // Only one upload starts here. When a key file is chosen, the certificate upload is
            // started later by fuKey's completion handler; otherwise the certificate is uploaded
            // directly. With neither file chosen, the busy indicator stays off.
            if (fuKey.TieneArchivoSeleccionado) {
                busy_contabilidad_electronica_administracion_csd.IsBusy = true;
                fuKey.SubirArchivos();
            } else if (fuCer.TieneArchivoSeleccionado) {
                busy_contabilidad_electronica_administracion_csd.IsBusy = true;
                fuCer.SubirArchivos();
            }
        }

        private void PushData(System.IO.Stream input, System.IO.Stream output) {
            // Copies input to output in 4096-byte chunks until Read returns 0, without closing
            // either stream.
            byte[] buffer = new byte[0x1000];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0) {
                output.Write(buffer, 0, bytesRead);
            }
        }
    }
}
