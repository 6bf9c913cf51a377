/*
 * Drives the screen for capturing and editing personnel (Chofer entities) through the ctrlAP
 * persistence control: validation and a single save happen in AntesGrabarEntidad, and the screen
 * rebinds after DespuesGrabarEntidad and ResultadoBusqueda. A new record is prepared in
 * RequestManager_FormComplete by chaining company, branch and key lookups, then asking the server
 * for the next free key. A JPG picked by the user is held in _imagen and only uploaded after a
 * successful save, because the upload file name is the saved Id. The flags _grabando,
 * grabandoResult and cargandoForma carry state between these asynchronous events, so the order
 * save, DespuesGrabarEntidad, ResultadoBusqueda matters.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Data;
namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class Personal : PaginaBase
    {
        #region Variables

        /// <summary>
        /// True from the moment EjecutarGrabar is called until DespuesGrabarEntidad runs; blocks a
        /// second save request in the meantime.
        /// </summary>
        private bool _grabando;
        /// <summary>
        /// Set after a save so the next ResultadoBusqueda skips rebinding the DataContext, which
        /// DespuesGrabarEntidad already did; that handler clears it again.
        /// </summary>
        private bool grabandoResult;
        /// <summary>
        /// Stream of the image chosen but not yet uploaded; null means there is nothing to send
        /// after the next save.
        /// </summary>
        private Stream _imagen;
        /// <summary>
        /// Stays true until the first ResultadoBusqueda that does not follow a save, so the Loaded
        /// handler only subscribes to page events while it is true.
        /// </summary>
        private bool cargandoForma = true;

        /// <summary>
        /// Looked up through AdministradorPersistencia.ObtenerPadre on every access, not cached;
        /// callers check for null where the page may not be reachable yet.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Resolved the same way on each access; used for the current connection's company and
        /// branch and for opening other screens.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        #endregion

        #region Constructor e inicializador

        /// <summary>
        /// Wires every control event once at construction; page-level events that need the parent
        /// page are deferred to Personal_Loaded, because the parent is looked up through
        /// ObtenerPadre there.
        /// </summary>
        public Personal()
        {
            InitializeComponent();
            // Configures ctrlAP (entity types, key control, sub-keys, search handlers) before the
            // save handlers below are attached to it.
            InicializarAP();
            this.Loaded += Personal_Loaded;
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.DespuesGrabarEntidad += ctrlAP_DespuesGrabarEntidad;
            txtDomicilio.Aceptar_Click += txtDomicilio_Aceptar_Click;
            txtDomicilio.AntesAbrirCaptura += txtDomicilio_AntesAbrirCaptura;
            cboEmpresas.Hipervinculo_onClick += new System.EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new System.EventHandler(cboSucursales_Hipervinculo_onClick);
            cboEmpresas.ElementoSeleccionado += new System.EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new System.EventHandler(cboSucursales_ElementoSeleccionado);
            txtContacto1.Hipervinculo_onClick += new System.EventHandler(txtContacto1_Hipervinculo_onClick);
            lblCambiarImagen.Hipervinculo_onClick += new System.EventHandler(lblCambiarImagen_Hipervinculo_onClick);
            lblEliminarImagen.Hipervinculo_onClick += new System.EventHandler(lblEliminarImagen_Hipervinculo_onClick);
            
            // The skills grid edits HabilidadesChofer rows inside a ListaHabilidadesChofer;
            // starting with an empty list lets the user add rows on a new record.
            gridHabilidades.TipoEntidadCaptura = typeof(HabilidadesChofer);
            gridHabilidades.TipoEntidadCapturaLista = typeof(ListaHabilidadesChofer);
            gridHabilidades.FuenteDatos = new ListaHabilidadesChofer();
            gridHabilidades.HipervinculoColumnaClic += new EventHandler(gridHabilidades_HipervinculoColumnaClic);
            // When a cell edit ends, the combo's selection is copied into the selected row as a
            // new object, since the grid only holds the combo's Id, Clave and Nombre.
            gridHabilidades.FinEdicionCelda += (s, a) =>
            {
                // The sender is an object array whose second element holds the edited column
                // index; column 0 is the vehicle, column 1 the skill level, and any other column
                // is ignored.
                int idx = int.Parse(((object[])s)[1].ToString());
                if (idx == 0)
                {
                    HabilidadesChofer habilidadesChofer = (HabilidadesChofer)gridHabilidades.ItemSeleccionado;

                    Vehiculo vehiculo = new Vehiculo();
                    vehiculo.Id = ((ComboText)gridHabilidades.ObtenerControlColumna(idx)).SelectedId;
                    // Clave arrives as text on the dynamic SelectedItem and is parsed with
                    // int.Parse, so a non-numeric value throws here.
                    vehiculo.Clave = int.Parse(((dynamic)gridHabilidades.ObtenerControlColumna(idx)).SelectedItem.Clave);
                    vehiculo.Nombre = ((dynamic)gridHabilidades.ObtenerControlColumna(idx)).SelectedItem.Nombre;

                    habilidadesChofer.Vehiculo = vehiculo;
                }
                else if (idx == 1)
                {
                    HabilidadesChofer habilidadesChofer = (HabilidadesChofer)gridHabilidades.ItemSeleccionado;

                    NivelHabilidadChofer nivelHabilidadChofer = new NivelHabilidadChofer();
                    nivelHabilidadChofer.Id = ((ComboText)gridHabilidades.ObtenerControlColumna(idx)).SelectedId;
                    nivelHabilidadChofer.Clave = int.Parse(((dynamic)gridHabilidades.ObtenerControlColumna(idx)).SelectedItem.Clave);
                    nivelHabilidadChofer.Nombre = ((dynamic)gridHabilidades.ObtenerControlColumna(idx)).SelectedItem.Nombre;

                    habilidadesChofer.NivelHabilidadChofer = nivelHabilidadChofer;
                }
            };
        }
        
        /// <summary>
        /// The sender carries the clicked column index as a boxed int; only column 1 (skill level)
        /// has a catalog to open, and clicks on other columns do nothing.
        /// </summary>
        void gridHabilidades_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            int Index = (int)sender;
            switch (Index)
            {
                case 1:
                    ctrlCatalogoGenerico ctrlGenericoNivelHabilidad = new ctrlCatalogoGenerico(null)
                    {
                        Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.RelativeOrAbsolute)) },
                        Titulo = "Nivel de Habilidad del Personal/Operador (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                        CampoOrdenar = "Clave",
                        Width = 574,
                        EtiquetaClave = "Nivel de Habilidad del Personal/Operador",
                        EtiquetaTotales = "Nivel de Habilidades del Personal/Operador",
                        TituloReporte = "Nivel de Habilidades del Personal/Operador",
                        TipoEntidad = typeof(NivelHabilidadChofer),
                        TipoEntidadLista = typeof(ListaNivelHabilidadChofer),
                        Columnas = new ListaColumnaGrid{
                            new ColumnaGrid{Unico=true,  TipoEditor=enumTipoEditor.Texto,Encabezado="Clave",EsObligatorio=false, Longitud = 2,TipoDato=enumTipoDato.Numerico,PropiedadMapeo="Clave"},
                            new ColumnaGrid{Unico=true,  TipoEditor=enumTipoEditor.Texto,Encabezado="Nombre",EsObligatorio=false, Longitud = 20,TipoDato=enumTipoDato.Texto, Width = 330,PropiedadMapeo="Nombre"},
                        }
                    };
                    // Opens the generic catalog for skill levels, with two unique columns: a
                    // numeric Clave of length 2 and a Nombre of length 20.
                    ctrlGenericoNivelHabilidad.Show();
                    break;
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Permite alterar la imagen
        /// </summary>
        private void lblCambiarImagen_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Any previously selected image is discarded first, so cancelling the dialog or
            // choosing a non-JPG file leaves nothing to upload.
            _imagen = null;
            OpenFileDialog dialogoAbrirArchivo = new OpenFileDialog();
            dialogoAbrirArchivo.Multiselect = false;
            dialogoAbrirArchivo.Filter = "Archivos Jpg|*.Jpg";
            if (dialogoAbrirArchivo.ShowDialog().Value)
            {
                //obtengo el nombre del archivo con su extensión                    
                if (dialogoAbrirArchivo.File.Name.ToUpper().IndexOf(".JPG") > 0)
                {
                    // This stream is kept open until SubirImagen sends it after the save; a second
                    // stream is opened only to show the preview.
                    _imagen = dialogoAbrirArchivo.File.OpenRead();
                    var img = new BitmapImage();
                    img.SetSource(dialogoAbrirArchivo.File.OpenRead());
                    imgPersonal.Source = img;
                    // Marks the button bar as modified, so an image change alone counts as a
                    // change to the record.
                    if (PaginaBase != null)
                    {
                        var barra = PaginaBase.ObtenerBarraBotones();
                        barra.ModificarBarra(true);
                    }
                }
                else
                    _imagen = null;
            }
            else _imagen = null;


        }
        /// <summary>
        /// Encargado de subir la imagen al servidor
        /// </summary>
        private void SubirImagen(int idPersonal)
        {
            // Called only from DespuesGrabarEntidad, when the record has an Id; the busy indicator
            // stays on until the upload stream is written.
            busy_personal.IsBusy = true;
            var myUri = new UriBuilder(Tools.ServerUri() + "Ventas/SubirImagenPersonal");
            // The server file name is the personnel Id plus ".jpg"; for example, Id 15 gives the
            // query nombreArchivo=15.jpg.
            myUri.Query = "nombreArchivo=" + idPersonal + ".jpg";
            WebClient webClient = new WebClient();
            // Once the request stream is open, the whole image is copied into it and both streams
            // are closed; _imagen is reset so a later save does not upload it again.
            webClient.OpenWriteCompleted += (sender, e) =>
            {
                PushData(_imagen, e.Result);
                e.Result.Close();
                _imagen.Close();
                _imagen = null;
                busy_personal.IsBusy = false;
            };
            webClient.OpenWriteAsync(myUri.Uri);
        }

        private void PushData(Stream input, Stream output)
        {

            // Copies in 4096-byte chunks; a 10000-byte image is written as 4096, 4096 and 1808
            // bytes before Read returns 0.
            byte[] bBuffer = new byte[4096];
            // Rewinds the input so the copy starts at the beginning, whatever has already been
            // read from the stream.
            input.Position = 0;
            int g;

            // Mientras que se puede leer mediante el stream de entrada, 
            // guardar lo que se haya leído al stream de salida.
            while ((g = input.Read(bBuffer, 0, bBuffer.Length)) != 0)
            {
                output.Write(bBuffer, 0, g);
            }
        }
        /// <summary>
        /// Eliminar la imagen del vehiculo
        /// </summary>
        private void lblEliminarImagen_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((Vehiculo)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                CajaAlerta.Mostrar("¿Está seguro de eliminar la imagen.?",
                       enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNoCancelar,
                       (s, a) =>
                       {
                           // Only the Si button deletes; No and Cancelar close the question
                           // without changes.
                           if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                               EliminarImagen(((Vehiculo)LayoutRoot_Fuente.DataContext).Id);
                       });
            }
        }
        /// <summary>
        /// Elimina la imagen del personal
        /// </summary>
        private void EliminarImagen(int idVehiculo)
        {
            busy_personal.IsBusy = true;
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Ventas/EliminarImagenVehiculo",
                Params = new System.Collections.Generic.Dictionary<string, object> { 
                            {"idVehiculo",idVehiculo}
                    },
                AjaxResponse = (s, a) =>
                {
                    // The busy indicator is turned off before the reply is parsed; success clears
                    // the shown image, otherwise an error alert is shown and the image stays.
                    busy_personal.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        imgPersonal.Source = null;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se pudo eliminar la imagen, intente de nuevo.",
                                     enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar);
                    }

                }

            };
            request.Request();

        }

        private void txtContacto1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(0);
        }

        private void AbrirPopupContacto(int indexContacto)
        {
            // Makes sure the contact list has at least one entry before index 0 is used.
            RellenarContactos();
            if (((Chofer)ctrlAP.Entidad).Contactos[indexContacto] == null)
            {
                ((Chofer)ctrlAP.Entidad).Contactos[indexContacto] = new Contacto();
            }

            // The popup edits the contact at indexContacto and receives indexContacto + 1, so slot
            // 0 is passed as 1, along with the page's button bar.
            SuperADMINISTRADOR.UI.Catalagos.ctrlContacto ctrlContacto = new SuperADMINISTRADOR.UI.Catalagos.ctrlContacto(((Chofer)ctrlAP.Entidad).Contactos[indexContacto], indexContacto + 1, PaginaBase.ObtenerBarraBotones());
            ctrlContacto.Aceptar_Click += (s, a) =>
            {
                // On accept, the returned Contacto replaces the entry at the same index in the
                // entity's list.
                if (((Chofer)ctrlAP.Entidad).Contactos.Count != 0)
                {
                    if (((Chofer)ctrlAP.Entidad).Contactos[indexContacto] == null)
                    {
                        ((Chofer)ctrlAP.Entidad).Contactos[indexContacto] = new Contacto();
                    }
                    ((Chofer)ctrlAP.Entidad).Contactos[indexContacto] = (Contacto)s;
                }
            };

            ctrlContacto.Show();
        }

        private void RellenarContactos()
        {
            // Pads the list up to one contact: with 0 entries the loop adds one (i from 0 to 0);
            // with 1 or more it adds none. A null list is left null.
            int contactos = 1;
            if (((Chofer)ctrlAP.Entidad).Contactos != null)
            {
                int numContactos = ((Chofer)ctrlAP.Entidad).Contactos.Count;
                for (int i = numContactos; i <= contactos - 1; i++)
                {
                    ((Chofer)ctrlAP.Entidad).Contactos.Add(new Contacto());
                }
            }

        }

        private void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Hands the address editor the entity's current Direccion and the button bar before it
            // opens.
            txtDomicilio.EntidadDireccion = ((Chofer)LayoutRoot_Fuente.DataContext).Direccion;
            txtDomicilio.Barra = PaginaBase.ObtenerBarraBotones();
        }

        private void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ((Chofer)LayoutRoot_Fuente.DataContext).Direccion = (Direccion)sender;
            // After an address is accepted, focus moves on to the license number field.
            txtNumLicencia.Foco(1);

        }


        #region CONTROL DE ADMINISTRACON DE PERSISTENCIA

        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // Rebinds the form to the entity the save returned, so later reads of the DataContext
            // see the saved Id.
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            
            // The image can only be uploaded now, because its file name is the Id assigned by the
            // save.
            if (_imagen != null)
            {
                SubirImagen(((Chofer)LayoutRoot_Fuente.DataContext).Id);
            }
            
            // Tells the following ResultadoBusqueda not to rebind again, and releases the save
            // guard.
            grabandoResult = true;
            _grabando = false;
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads branches filtered by the chosen company; for company Id 5 the filter is
            // "entidad.Empresa.Id =5".
            cboSucursales.Recargar(String.Format("entidad.Empresa.Id ={0}",((ConsultaGenerica)cboEmpresas.SelectedItem).Id),
                (s, a) =>
                {
                    cboSucursales.Foco(0);
                });
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads keys for the company and branch pair, e.g. "entidad.Empresa.Id =5 and
            // entidad.Sucursal.Id =2", then asks the server for the next key of that pair.
            cboClave.Recargar(
                String.Format("entidad.Empresa.Id ={0} and entidad.Sucursal.Id ={1}",
                cboEmpresas.SelectedId, cboSucursales.SelectedId),
                (s, a) =>
                {
                    // Runs inside the reload callback so the suggested key is written into
                    // cboClave after its list has been refreshed.
                    SiguienteClaveporEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    cboClave.Foco(0);
                });
        }

        private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal Padre = (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            Padre.AbrirPantalla("Sucursales");
        }

        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal Padre = (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            Padre.AbrirPantalla("Empresas");
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Checks run in order: key text, then name, then a nonzero Tipo; the first failure
            // shows an alert and returns focus to that field, and nothing is saved.
            if (!string.IsNullOrEmpty(cboClave.Text))
            {
                if (!string.IsNullOrEmpty(txtNombre.Text))
                {
                    if (cboTipo.SelectedId != 0)
                    {
                // The grid's rows are copied into the entity through a JSON round trip, giving it
                // its own ListaHabilidadesChofer; an empty grid leaves the entity's existing list
                // as it is.
                if (gridHabilidades.ObtenerListaDatos() != null && gridHabilidades.ObtenerListaDatos().Count > 0)
                {
                    ((Chofer)LayoutRoot_Fuente.DataContext).HabilidadesChofer = 
                        (ListaHabilidadesChofer)JsonManager.ConvertJsonToObject(
                        typeof(ListaHabilidadesChofer), 
                        JsonManager.ConvertObjectToJSON((ListaHabilidadesChofer)gridHabilidades.ObtenerListaDatos()
                        ));
                }

                // Only one save may be pending; DespuesGrabarEntidad clears this flag.
                if (!_grabando)
                {
                    _grabando = true;
                    ctrlAP.EjecutarGrabar();

                }}
                else
                    CajaAlerta.Mostrar("Debe capturar el Tipo",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                        (s, a) =>
                        {
                            cboTipo.Foco(1);
                        });
                }
                else
                    CajaAlerta.Mostrar("Debe capturar el nombre",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                        (s, a) =>
                        {
                            txtNombre.Foco(1);
                        });
            }
            else
                CajaAlerta.Mostrar("Clave Invalida",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                        (s, a) =>
                        {
                            cboClave.Foco(1);
                        });
        }

        #endregion

        private void Personal_Loaded(object sender, RoutedEventArgs e)
        {
            // The page events are subscribed only while the form is still loading, so a later
            // Loaded event does not add the handlers a second time.
            if (cargandoForma)
            {
                 
                if (PaginaBase != null)
                {
                    // FormComplete starts a new record once the page's requests finish; the print
                    // and new buttons are also routed to this screen.
                    PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;
                    PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += Chequeras_btnNuevo_onClick;
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.BarraScroll, true);
                    PaginaBase.AyudaPagina = "Ayuda02-09-2Ventas-Personal.htm";
                }
                txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
                txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;

            }
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // A new Chofer becomes both the persisted entity and the binding source, with the
            // company preset from the current connection.
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad = new Chofer();
            cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;

            // Steps are chained: branches reload for the connection's company, then the branch is
            // selected, keys reload, and the next key is requested.
            cboSucursales.Recargar(String.Format("entidad.Empresa.Id ={0}", Principal.DatosConexion.idEmpresa),
                (sss, aaa) =>
                {
                    cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                    cboClave.Recargar(
                        String.Format("entidad.Empresa.Id ={0} and entidad.Sucursal.Id ={1}",
                        cboEmpresas.SelectedId, cboSucursales.SelectedId),
                        (s, a) =>
                        {
                        });
                    // Requested inside the branch callback, but not after the cboClave reload
                    // completes; the two requests run side by side.
                    SiguienteClaveporEmpresaSucursal(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);

                });
        }

        public void SiguienteClaveporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Ventas/SiguienteClaveChoferEmpresaSucursal",
                Params = new System.Collections.Generic.Dictionary<string, object> { 
                            {"idEmpresa",idEmpresa},
                            {"idSucursal",idSucursal} 
                    },
                AjaxResponse = (s, a) =>
                {
                    // The form is switched to a new record before the key is set, then the
                    // server's reply text is parsed as the entity's Clave.
                    ctrlAP.MostrarNuevo();
                    ((Chofer)ctrlAP.Entidad).Clave = int.Parse(a.Result.ToString());
                    // SelectedId 0 together with the reply text shows the suggested key as a value
                    // that is not yet in the key list.
                    cboClave.SelectedId = 0;
                    cboClave.Text = a.Result;
                    txtNombre.Foco(200);
                }
            };
            request.Request();
        }

        /// <summary>
        /// Al presionar nuevo en la barra de botones, reinicia la lista de habilidades
        /// </summary>
        private void Chequeras_btnNuevo_onClick(object sender, EventArgs e)
        {
            // Gives the grid a fresh empty list so rows from the previous record are not carried
            // into the new one.
            gridHabilidades.FuenteDatos = new ListaHabilidadesChofer();
        }
        #endregion
        

        #region Información Genérica

        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // The editor gets the entity's InformacionGenerica, or a new empty one when the entity
            // has none.
            txtInformacionGenerica.EntidadInformacionGenerica = ((Chofer)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Chofer)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            // The editor also receives the button bar and ctrlAP.
            txtInformacionGenerica.Ap = ctrlAP;
        }

        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Chofer)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        #endregion

        #region Impresión

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the personnel print popup with both constructor arguments as null.
            PopupImpresionPersonal popupImpresion = new PopupImpresionPersonal(null, null);
            popupImpresion.Show();
        }
        #endregion

        #region miscelaneos

        void InicializarAP()
        {
            // ctrlAP shows busy_personal during its requests and persists Chofer entities, using
            // cboClave and the Clave property as the key.
            ctrlAP.Busy = busy_personal;
            ctrlAP.TipoEntidad = typeof(Chofer);
            ctrlAP.TipoEntidadLista = typeof(ListaChofer);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            // Sub-keys are the company and branch combos, given as pipe-separated pairs of control
            // name and flag.
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            // Generic search opens the shared search screen for Venta-Chofer.
            ctrlAP.ResultadoObtenerBusquedaGenerica +=
             (s, a) =>
             {
                 ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Venta-Chofer", "");
             };
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                return;
            };
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Each search result refreshes the record count before the form is updated.
            ctrlAP.TotalRegistros();

            // A null or empty skills list is replaced by a new empty list, so the grid always has
            // a source to edit.
            if ((((Chofer)ctrlAP.Entidad).HabilidadesChofer == null) || (((Chofer)ctrlAP.Entidad).HabilidadesChofer.Count == 0))
                gridHabilidades.FuenteDatos = new ListaHabilidadesChofer();
            else
                gridHabilidades.FuenteDatos = ((Chofer)ctrlAP.Entidad).HabilidadesChofer;

            // Only saved records (Id > 0) have an image; its URL is PersonalImagenes/{Id}.jpg,
            // e.g. PersonalImagenes/15.jpg.
            if (((Chofer)ctrlAP.Entidad).Id > 0)
            {
                // The image is requested once, 2000 ms after the result arrives, through a
                // one-shot timer.
                Tools.TimerUnaSolaVez(2000, (ss, aa) =>
                {
                    Uri imagen = new Uri(Tools.ServerUri() + "PersonalImagenes/" + ((Chofer)ctrlAP.Entidad).Id + ".jpg");
                    imgPersonal.Source = new BitmapImage(imagen);
                });
            }
            else
                imgPersonal.Source = null;

            // After a save the form is already bound, so only the flag is reset; otherwise loading
            // is over and the form binds to the found entity.
            if (!grabandoResult)
            {
                cargandoForma = false;
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            }
            else
                grabandoResult = false;
        }
   

        #endregion


        
    }
}
