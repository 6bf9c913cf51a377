#pragma warning disable 109
using System;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Errores;
using VelleLio.Silverlight.Controls.Servicios;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Catalagos.Contabilidad;

namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos
{
    public   partial class ctrlCatalogoCuentasContables : UserControl
    {


        public ctrlCatalogoCuentasContables()
        {

            InitializeComponent();
            // Guards the one-time setup in the Loaded handler, so the combos are filled only on
            // the first load.
            _loaded = false;
            // Configures Pmanager before anything else uses it; the Loaded handler later hands the
            // same Pmanager to ctrlNivel.
            InicializarAP();
            this.Loaded += new RoutedEventHandler(ctrlCatalogoCuentasContables_Loaded);

            // Goes through the CuentaContableActual setter, so it also sets
            // LayoutRoot_Fuente.DataContext and runs RecargarCuentaContableAgrupa for this empty
            // account.
            CuentaContableActual = new CuentaContable();
            // Mode 3 hides both the identification and the level-1 panels until an account is
            // loaded.
            mostrarOcultarPaneles(3);

            // When the tree selection is cleared, or the selected item is not of type
            // CuentasContables, the account panels are hidden again. Account selections leave the
            // panels as they are.
            ctrlNivel.ItemSeleccionado += delegate(object s, EventArgs a)
            {
                if (s != null)
                {
                    if (((ItemNivel)s).Tipo != enumTipoNivel.CuentasContables)
                    {
                        mostrarOcultarPaneles(3);
                    }
                }
                else
                {
                    mostrarOcultarPaneles(3);
                };
            };

            //imprimir
            ctrlNivel.Click_Imprimir += delegate(object s, EventArgs a)
            {

                // Passes the company id to the print popup only when it equals 9999; any other
                // company id becomes 0.
                int _chkEcoId = _idEmpresa == 9999 ? _idEmpresa : 0;

                PopupImpresionCuentasContables catPop = new PopupImpresionCuentasContables(PaginaPrincipal, _chkEcoId);
                catPop.Show();
            };


            // After a cell edit, copies Nombre from the item chosen in the column-0 combo into the
            // grid's selected ClaseCentroCosto row. The item is read through dynamic because the
            // combo holds untyped items.
            gridClasesCentrosdeCostos.FinEdicionCelda += delegate(object s, EventArgs a)
            {
                ClaseCentroCosto _item = (ClaseCentroCosto)gridClasesCentrosdeCostos.ItemSeleccionado;
                _item.Nombre = ((dynamic)((ComboText)gridClasesCentrosdeCostos.ObtenerControlColumna(0)).SelectedItem).Nombre;
            };
            // These types tell the grid which entity to create for new rows and which list type
            // holds them.
            gridClasesCentrosdeCostos.TipoEntidadCaptura = typeof(ClaseCentroCosto);
            gridClasesCentrosdeCostos.TipoEntidadCapturaLista = typeof(ListaClaseCentroCosto);
            // Deleting a row first asks the server, in
            // gridClasesCentrosdeCostos_AntesEliminarRegistro, whether the class can be removed.
            gridClasesCentrosdeCostos.AntesEliminarRegistro += new EventHandler(gridClasesCentrosdeCostos_AntesEliminarRegistro);

            gridCuentasAgrupa.FinEdicionCelda += delegate(object s, EventArgs a)
            {

                // The column-0 editor of the grouping grid is itself a ctrlNivel. The first
                // account in its CuentasContables whose Id matches the picked item is taken.
                ctrlNivel _grid = (ctrlNivel)gridCuentasAgrupa.ObtenerControlColumna(0); 
                var xItemSel = _grid.CuentasContables.Where((f) => f.Id == ((dynamic)_grid.SelectedItem).Id).ToList()[0];;


                // Compares only the first space-separated token of each print line. For example,
                // "1101 Caja" and "1101 Bancos" both give "1101" and are treated as the same
                // account.
                var xLinea1s = CuentaContableActual.LineaImpresion.Split(' ')[0];
                var xLinea2s = xItemSel.LineaImpresion.Split(' ')[0];

                // A different account is copied into the edited CuentaContableCombo row. Picking
                // the current account itself is rejected.
                if (xLinea1s != xLinea2s)
                {
                    ((CuentaContableCombo)gridCuentasAgrupa.ItemSeleccionado).Id = xItemSel.Id;
                    ((CuentaContableCombo)gridCuentasAgrupa.ItemSeleccionado).Nombre = xItemSel.Nombre;
                    ((CuentaContableCombo)gridCuentasAgrupa.ItemSeleccionado).LineaImpresion = xItemSel.LineaImpresion;
                }
                else
                {
                    // Edit cancellation stays on while the alert is open. The alert's callback
                    // turns it off and returns focus to the picker.
                    gridCuentasAgrupa.CancelarEdicion = true;

                    string vMensaje = "Debe de seleccionar una Cuenta distinta a la actual [" + xLinea1s + "]";

                    CajaAlerta.Mostrar(vMensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                        delegate(object sss, EventArgs ss)
                        {
                            gridCuentasAgrupa.CancelarEdicion = false;
                            _grid.Foco(0);
                        });

                    
                }
            };
            gridCuentasAgrupa.TipoEntidadCaptura = typeof(CuentaContableCombo);
            gridCuentasAgrupa.TipoEntidadCapturaLista = typeof(ListaCuentaContableCombo);



            // The sender of Aceptar_Click is the edited InformacionGenerica. It is stored on
            // whichever account is the current DataContext.
            txtFechasycomentarios.Aceptar_Click += delegate(object s, EventArgs a)
            {
                ((CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)s;
            };


            // Before the dates-and-comments editor opens, the form is rebound directly to
            // Pmanager.Entidad, bypassing the CuentaContableActual setter. The editor gets that
            // entity's InformacionGenerica, or a new empty one when it has none.
            txtFechasycomentarios.AntesAbrirCaptura += delegate(object s, EventArgs a)
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                txtFechasycomentarios.EntidadInformacionGenerica = ((CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica;
                if (((CuentaContable)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                {
                    txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
                }
                txtFechasycomentarios.Ap = Pmanager;
            };


            LayoutRoot_Fuente.AsignarNavegacion();

            // Any left or right click on the control closes ctrlNivel's context menu.
            this.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                ctrlNivel.CerrarContextMenu();
            });
            this.MouseRightButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                ctrlNivel.CerrarContextMenu();
            });


            imgImprimirCodigoAgrupador.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                // Marking the press handled keeps it from bubbling to this control's
                // MouseLeftButtonDown handler above.
                a.Handled = true;
            });
            imgImprimirCodigoAgrupador.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s,
                MouseButtonEventArgs a)
            {
                // Opens the PDF under the server base URI from Tools.ServerUri in a new browser
                // window, through JavaScript.
                System.Windows.Browser.HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() +
                                                            "Documentos/codigo_agrupador.pdf');");
            });

            // Each hyperlink opens the generic catalog editor for its entity type, bound to that
            // combo.
            cboTipoCuenta.Hipervinculo_onClick += delegate { ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TipoCuentaContable), cboTipoCuenta); };
            // cboTipoCXP starts collapsed. Only CambioOperacionAdicional shows it.
            cboTipoCXP.Visibility = System.Windows.Visibility.Collapsed;
           cboTipoCXP.Hipervinculo_onClick += delegate { ServiciosCatalogoGenerico.MostrarCatalogo(typeof(CarteraContabilidadCXPTipo), cboTipoCXP, delegate { cboTipoCXP.Foco(100); }); };

            // Changing the additional operation re-evaluates whether cboTipoCXP is visible.
            cboOperacionAdicional.ElementoSeleccionado += delegate {
                CambioOperacionAdicional();
            };

            // After a new account is added, validates last-level accounts over the current
            // calendar year, from January 1 to December 31 formatted as yyyyMMdd. The follow-up
            // runs in the service callback.
            ctrlNivel.Click_AltaDespues += delegate (object s, EventArgs a)
            {
                DateTime dt = DateTime.Now;
                DateTime pInicioAnio = new DateTime(dt.Year,1,1);
                DateTime pFinAnio = new DateTime(dt.Year,12,31);

                ItemNivel _cuentaContable = (ItemNivel)s;
                
                ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(pInicioAnio.ToString("yyyyMMdd"), pFinAnio.ToString("yyyyMMdd"),"", new EventHandler(delegate(object vs, EventArgs va)
                {

                    // A level-1 account offers three buttons. Si is relabelled Balance and No is
                    // relabelled Estado de Resultados; Cancelar does nothing.
                    if (_cuentaContable.NumeroNivel == 1)
                    {

                        string btnBalance = "_Balance";
                        string btnEdoResultados = "Edo. _Resultados";
                        string msj = "¿Desea Configurar Cuenta Contable en el Balance o Estado de Resultados?";
                        enumTipoAlerta tipoAlerta = enumTipoAlerta.Pregunta;
                        enumTipoSecuenciaBotones tipoSecuenciaBotones = enumTipoSecuenciaBotones.SiNoCancelar;


                        CajaAlerta.Mostrar(msj, tipoAlerta, tipoSecuenciaBotones,
                            delegate(object sss, EventArgs aaa)
                            {
                                var itemseleccionado = (enumTipoBotonAlerta) sss;
                                switch (itemseleccionado)
                                {
                                    case enumTipoBotonAlerta.Si:
                                    case enumTipoBotonAlerta.No:

                                            // Reads the last typed date record, clears its Empresa
                                            // field and saves it again before the configuration
                                            // popup opens.
                                            var pErrorAnt =
                                                ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(PaginaPrincipal);

                                            pErrorAnt.Empresa = "";
                                            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(pErrorAnt);


                                        // The last argument is true when Balance (Si) was chosen
                                        // and false for Estado de Resultados (No).
                                        PopupConfigurarEstadoResultados pcer =
                                            new PopupConfigurarEstadoResultados(IdEmpresa, PaginaPrincipal,
                                                itemseleccionado == enumTipoBotonAlerta.Si);
                                        pcer.Show();
                                        break;
                                }
                            }, "", "_Aceptar", btnBalance, btnEdoResultados, "_Cancelar");
                    }
                    else
                    {
                        // For deeper accounts, the server reports whether the account belongs to
                        // fixed assets. Only then is the user offered the fixed-asset capture
                        // screen.
                        int idCuentaContableActivo = _cuentaContable.Id;

                        ServiciosCapturaPoliza.VerificaCuentaContableActivoFijo(idCuentaContableActivo, new EventHandler(delegate(object ss, EventArgs aa)
                        {
                            bool _es = (bool) ss;

                            if (_es)
                            {
                                string msj =
                                    "La Cuenta de Mayor indica que es de Activo Fijo, ¿Desea ir al catalogo de activos fijos para dar de alta?";
                                enumTipoAlerta tipoAlerta = enumTipoAlerta.Pregunta;
                                enumTipoSecuenciaBotones tipoSecuenciaBotones = enumTipoSecuenciaBotones.SiNo;


                                CajaAlerta.Mostrar(msj, tipoAlerta, tipoSecuenciaBotones,
                                    delegate(object sss, EventArgs aaa)
                                    {
                                        enumTipoBotonAlerta _itemseleccionado = (enumTipoBotonAlerta) sss;
                                        if (_itemseleccionado == enumTipoBotonAlerta.Si)
                                        {
                                            PaginaPrincipal.AbrirPantalla("Captura de Activos Fijos");
                                        }
                                    });

                            }
                        }));
                    }


                }),false); // false = no cargar png informacion generica
                
            };



            // The permissions link stays hidden until Pmanager_ResultadoBusqueda finds that user
            // permissions apply to a leaf account.
            lblPermisosUsuarios.Visibility = System.Windows.Visibility.Collapsed;
            lblPermisosUsuarios.Hipervinculo_onClick += delegate
                                                    {
                                                        // Permissions are only handled for leaf accounts (no
                                                        // children). The fetched permission data is passed
                                                        // as a string to the tree view.
                                                        if (CuentaContableActual.NumeroHijos == 0)
                                                        {
                                                            int _idCuentaContable = ((Nivel) CuentaContableActual).Id;

                                                            ServiciosCuentaContable.PermisosUsuariosCuenta(
                                                                _idCuentaContable,
                                                                new EventHandler(
                                                                    delegate (object ss, EventArgs aa)
                                                                    {
                                                                        ctrlPermisosTreeview _usuariosPermisos =
                                                                            new ctrlPermisosTreeview((int)enumTipoNivel.CuentasContables, ss.ToString());
                                                                        _usuariosPermisos.Click_Guardar +=
                                                                            new EventHandler(
                                                                                delegate (object sss, EventArgs aaa)
                                                                                {
                                                                                    // The tree view returns the edited permissions as
                                                                                    // XML text. They are saved for the account that is
                                                                                    // current when Guardar is clicked, and no completion
                                                                                    // callback is given.
                                                                                    string xXML = sss.ToString();
                                                                                    ServiciosCuentaContable.GuardarPermisosUsuariosCuenta(((Nivel)CuentaContableActual).Id, xXML, null);
                                                                                });
                                                                        _usuariosPermisos.Show();

                                                                    }));


                                                        }
                                                    };







        }




        #region AP

        private bool _loaded;
        private bool _aplicandoTextChanged;
        /// <summary>
        /// Set from outside through BussyIndicatorPantalla. Some methods check it for null and
        /// others use it directly.
        /// </summary>
        BusyIndicator _bussyIndicatorPantalla = null;
        /// <summary>
        /// Holds the company set by CargarCuentas or IdEmpresa. The print handler and the
        /// configuration popups read it.
        /// </summary>
        int _idEmpresa;

        /// <summary>
        /// Loaded can fire again whenever the control re-enters the visual tree. The _loaded flag
        /// keeps cargarCombos from appending the nature items a second time.
        /// </summary>
        void ctrlCatalogoCuentasContables_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Inicializado de controles
                ctrlNivel.Principal = PaginaPrincipal;
                ctrlNivel.PManager = Pmanager;
                cargarCombos();
                _loaded = true;
                
            }
        }
        /// <summary>
        /// Tells Pmanager to work with CuentaContable entities keyed by Clave, and subscribes to
        /// its search and pre-save events.
        /// </summary>
        void InicializarAP()
        {
            Pmanager.TipoEntidad = typeof(CuentaContable);
            Pmanager.TipoEntidadLista = typeof(ListaCuentaContable);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";

            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            // Next-key results are deliberately ignored with an empty handler.
            Pmanager.ResultadoClaveSiguiente += delegate { };

            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            
        }

        /// <summary>
        /// Runs only when an entity exists and ctrlNivel reports a save. The save itself happens
        /// inside this handler, after validation.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (Pmanager.Entidad != null && ctrlNivel.Grabar)
            {
                ((CuentaContable)Pmanager.Entidad).ClaseCentroCosto = fixClassGrid((ListaClaseCentroCosto)gridClasesCentrosdeCostos.FuenteDatos);

                if (((CuentaContable)Pmanager.Entidad).ClaseCentroCosto != null)
                {
                    if (((CuentaContable)Pmanager.Entidad).ClaseCentroCosto.Count == 0)
                    {
                        ((CuentaContable)Pmanager.Entidad).ClaseCentroCosto = null;
                    }
                }

                ((CuentaContable)Pmanager.Entidad).CuentasAgrupa = fixClassGridCuenta((ListaCuentaContableCombo)gridCuentasAgrupa.FuenteDatos);

                if (((CuentaContable)Pmanager.Entidad).CuentasAgrupa != null)
                {
                    if (((CuentaContable)Pmanager.Entidad).CuentasAgrupa.Count == 0)
                    {
                        ((CuentaContable)Pmanager.Entidad).CuentasAgrupa = null;
                    }
                }





                // The nature is checked on CuentaContableActual, the DataContext. Without a value,
                // the method returns without saving and focuses the nature combo after the alert.
                if (!CuentaContableActual.NaturalezaDelSaldo.HasValue)
                {
                        string xMensaje = "Debe Indicar la Naturaleza de la Cuenta Contable.";
                        CajaAlerta.Mostrar(xMensaje, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar,
                            delegate(object s, EventArgs a)
                            {
                                cboNaturalezadelSaldo.Foco(100);
                            });
                        return;
                }

                // Flags the main page before saving so it knows the accounts changed.
                PaginaPrincipal.CambiaronCuentasContables = true;
                Pmanager.EjecutarGrabar();
            }

            
        }

        /// <summary>
        /// Called when Pmanager finishes loading an account. It rebinds the form, resets dependent
        /// controls to their disabled or hidden defaults, and then re-enables them from the loaded
        /// data.
        /// </summary>
        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            CuentaContableActual = (CuentaContable)Pmanager.Entidad;

            var cuentaNivel1 = ObtenerCuentaNivel1(CuentaContableActual);

            lblPermisosUsuarios.Visibility = Visibility.Collapsed;
            cboBanco.IsEnabled = false;
            cboMoneda.IsEnabled = false;
            txtCuentaOrigen.IsEnabled = false;

            // The result arrives asynchronously. The leaf check reads CuentaContableActual at that
            // moment, and the link is shown only when the server returns true.
            ServiciosCuentaContable.TienePermisosUsuarios(new EventHandler(delegate (object s, EventArgs a)
            {
                if (CuentaContableActual.NumeroHijos == 0)
                {
                    lblPermisosUsuarios.Visibility = ((bool)s ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
                }
            }));



            // Level-1 accounts show both panels (mode 1); other levels show only identification
            // (mode 2).
            mostrarOcultarPaneles(CuentaContableActual.NumeroNivel == 1 ? 1 : 2);

            // Bank, currency and source-account fields are enabled only for a leaf account whose
            // top-level ancestor has OperacionAdicional with Clave 4.
            if (CuentaContableActual.NumeroHijos == 0)
            {
                if (cuentaNivel1.OperacionAdicional != null)
                {
                    if (cuentaNivel1.OperacionAdicional.Clave == 4)
                    {
                        cboBanco.IsEnabled = true;
                        cboMoneda.IsEnabled = true;
                        txtCuentaOrigen.IsEnabled = true;
                    }
                }
            }

            // For example, print line "1101" and name "Caja" give the title "1101 Caja".
            fsIdentificacion.Etiqueta = string.Format("{0} {1}", CuentaContableActual.LineaImpresion, CuentaContableActual.Nombre);

            // fixClassGrid removes blank rows from the entity's own list in place. A null list
            // becomes a new empty one that is not stored back on the entity.
            gridClasesCentrosdeCostos.FuenteDatos = fixClassGrid(CuentaContableActual.ClaseCentroCosto);

            gridCuentasAgrupa.FuenteDatos = fixClassGridCuenta(CuentaContableActual.CuentasAgrupa);

            CambioOperacionAdicional();
        }

        /// <summary>
        /// Opens the generic search dialog for Pmanager, which is the sender. The exit handler is
        /// left empty.
        /// </summary>
        void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            BusquedaGenerica _BSObject = ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender, "Contabilidad - CuentasContrables");
            _BSObject.clickBotonSalir += delegate { };
        }


        #endregion


        /// <summary>
        /// Resets the account picker inside the grouping grid for the company, with sucursal 0.
        /// </summary>
        private void CargarCuentasAgrupa(int idEmpresa, EventHandler callback = null)
        {
            ReiniciarEstructuraCtrlNivel(idEmpresa, 0, callback);
        }

        /// <summary>
        /// Appends a key/name item to the combo, creating its list on first use. ClaveNombre joins
        /// the two, for example "A1 Name".
        /// </summary>
        private void AgregarItemCombo2(ComboText cbo, int id, string clave, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
                                                         {
                                                             Id = id,
                                                             Clave = clave,
                                                             Nombre = nombre,
                                                             ClaveNombre = string.Format("{0} {1}", clave, nombre)
                                                         });
        }

        /// <summary>
        /// Hides cboTipoCXP first, then shows it only when the selected operation's Clave equals
        /// the string "5".
        /// </summary>
        void CambioOperacionAdicional()
        {
            cboTipoCXP.Visibility = System.Windows.Visibility.Collapsed;
            if (cboOperacionAdicional.SelectedItem != null)
            {
                try
                {
                    cboTipoCXP.Visibility = (((dynamic)cboOperacionAdicional.SelectedItem).Clave == "5"
                             ? System.Windows.Visibility.Visible
                             : System.Windows.Visibility.Collapsed);
                }
                catch
                {
                    cboTipoCXP.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// The sender is the row being deleted. BussyIndicatorPantalla must be assigned beforehand,
        /// because it is used here without a null check.
        /// </summary>
        void gridClasesCentrosdeCostos_AntesEliminarRegistro(object sender, EventArgs e)
        {
            ClaseCentroCosto _ccc = (ClaseCentroCosto)sender;
            this.BussyIndicatorPantalla.IsBusy = true;
            ServiciosCuentaContable.EliminarClaseCentroCosto(CuentaContableActual.
                Id, _ccc.Id, delegate(object s, EventArgs a)
                {
                    this.BussyIndicatorPantalla.IsBusy = false;
                    // A reply of "0" means the server refused because postings use the class.
                    // After the alert, the row is appended back to the cleaned grid list and
                    // rebound, so it reappears at the end.
                    if ((s.ToString()) == ("0"))
                    {
                        string xmsj = "No se pudo eliminar la Clase de Centro de Costo, Existen registros de Pólizas con esta Cuenta Contable y un Centro de Costo con esta Clase.";
                        CajaAlerta.Mostrar(xmsj, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar,
                            delegate(object ss, EventArgs aa)
                            {
                                ListaClaseCentroCosto _list = fixClassGrid((ListaClaseCentroCosto)gridClasesCentrosdeCostos.FuenteDatos);
                                _list.Add(_ccc);
                                gridClasesCentrosdeCostos.FuenteDatos = _list;
                                
                            });
                    }
                });
        }

        /// <summary>
        /// Removes placeholder rows, meaning rows with no Nombre and Id 0, from the given list and
        /// returns that same list. Null input gives a new empty list. Rows are collected first and
        /// removed in a second loop, so the list is never changed while it is being enumerated.
        /// </summary>
        private ListaClaseCentroCosto fixClassGrid(ListaClaseCentroCosto _list)
        {
            // For example, [{Id 0, Nombre null}, {Id 3, Nombre "X"}] becomes [{Id 3, Nombre "X"}].
            if (_list == null)
                _list = new ListaClaseCentroCosto(); //Inicializamos la lista

            ListaClaseCentroCosto _listremover = new ListaClaseCentroCosto();

            foreach (ClaseCentroCosto _item in _list)
            {
                if (_item.Nombre==null && _item.Id == 0)
                {
                    _listremover.Add(_item);
                }
            }

            foreach (ClaseCentroCosto _removeitem in _listremover)
            {
                _list.Remove(_removeitem);
            }


            return _list;
        }


        /// <summary>
        /// Same placeholder removal as fixClassGrid, applied to the grouped-account rows.
        /// </summary>
        private ListaCuentaContableCombo fixClassGridCuenta(ListaCuentaContableCombo _list)
        {
            if (_list == null)
                _list = new ListaCuentaContableCombo(); //Inicializamos la lista

            ListaCuentaContableCombo _listremover = new ListaCuentaContableCombo();

            foreach (CuentaContableCombo _item in _list)
            {
                if (_item.Nombre == null && _item.Id == 0)
                {
                    _listremover.Add(_item);
                }
            }

            foreach (CuentaContableCombo _removeitem in _listremover)
            {
                _list.Remove(_removeitem);
            }


            return _list;
        }

        /// <summary>
        /// Points the grid's column-0 ctrlNivel at the company: for idEmpresa 5 the filter is
        /// "Empresa.Id=5". Last-level capture is turned off and the tree is rebuilt. When the grid
        /// has no column-0 control, nothing runs and _callback is not called.
        /// </summary>
        public void ReiniciarEstructuraCtrlNivel(int idEmpresa, int idSucursal, EventHandler _callback = null)
        {
            if (gridCuentasAgrupa.ObtenerControlColumna(0) != null)
            {
                ((ctrlNivel)gridCuentasAgrupa.ObtenerControlColumna(0)).Filtro = string.Format("Empresa.Id={0}",
                                                             idEmpresa);
                ((ctrlNivel)gridCuentasAgrupa.ObtenerControlColumna(0)).IdEmpresa = idEmpresa;
                ((ctrlNivel)gridCuentasAgrupa.ObtenerControlColumna(0)).IdSucursal = idSucursal;
                ((ctrlNivel)gridCuentasAgrupa.ObtenerControlColumna(0)).Principal = PaginaPrincipal;
                ((ctrlNivel)gridCuentasAgrupa.ObtenerControlColumna(0)).CapturarUltimoNivel = false;
                ((ctrlNivel)gridCuentasAgrupa.ObtenerControlColumna(0)).ReiniciarEstructura(
                    delegate(object ss, EventArgs aa)
                    {
                        if (_callback != null)
                        {
                            _callback(this, new EventArgs());
                        }
                    });
            }
        }

        /// <summary>
        /// Mode 1 shows the identification and level-1 panels, mode 2 shows identification only,
        /// and mode 3 (or higher) hides both.
        /// </summary>
        void mostrarOcultarPaneles(int tipoMostrar)
        {
            fsIdentificacion.Visibility = tipoMostrar < 3 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            spIdentificacion.Visibility = tipoMostrar < 3 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            fsNivel1.Visibility = tipoMostrar < 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            spNivel1.Visibility = tipoMostrar < 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Sets the company, shows the busy indicator when one is assigned, then chains three
        /// steps: reset the grouping picker, reload the tree, and hide the indicator.
        /// </summary>
        public void CargarCuentas(int idEmpresa, EventHandler callBack = null)
        {

            this._idEmpresa = idEmpresa;
            ctrlNivel.IdEmpresa = idEmpresa;

            if (this.BussyIndicatorPantalla != null)
            {
                BussyIndicatorPantalla.IsBusy = true;
            }
            CargarCuentasAgrupa(idEmpresa, delegate(object css, EventArgs caa)
            {
                ctrlNivel.Recargar(delegate(object s, EventArgs a)
                {
                    if (this.BussyIndicatorPantalla != null)
                    {
                        this.BussyIndicatorPantalla.IsBusy = false;
                    }
                    // An empty tree leads to a server count of the company's accounts to tell
                    // apart an empty catalog and a visibility problem.
                    if (ctrlNivel.Count == 0)
                    {
                        int _idEmpresaSeleccionada = idEmpresa;
                        ServiciosCapturaPoliza.CuentasContablesCount(_idEmpresaSeleccionada,
                            delegate(object cs, EventArgs ca)
                            {
                                int _ccCount;

                                _ccCount = Convert.ToInt32(cs);



                                // With zero accounts the user is offered the base catalog. Si
                                // opens the configuration window, and No runs callBack.
                                if (_ccCount == 0)
                                {
                                    string msg = "¿Desea cargar el Catálogo de Cuentas NORVALIA?";
                                    enumTipoAlerta tipoAlerta = enumTipoAlerta.Pregunta;
                                    enumTipoSecuenciaBotones tipoSecuenciaBotones = enumTipoSecuenciaBotones.SiNo;

                                    CajaAlerta.Mostrar(msg, tipoAlerta, tipoSecuenciaBotones,
                                                       delegate(object ss, EventArgs aa)
                                                           {
                                                               if ((enumTipoBotonAlerta) ss ==
                                                                   enumTipoBotonAlerta.Si)
                                                               {
                                                                   MostrarConfiguracion();
                                                               }
                                                               else
                                                               {
                                                                   if (callBack!=null)
                                                                   {
                                                                       callBack(s, new EventArgs());
                                                                   }
                                                               }
                                                           });
                                }
                                else
                                {
                                    // If accounts exist but none are visible, a permissions
                                    // warning is shown and callBack is not invoked.
                                    CajaAlerta.Mostrar("Favor de Revisar que cuente con los permisos para ver este Catálogo.",
                                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                                }

                            });
                    }
                    else
                    {
                        // callBack receives the reload's sender, not this control.
                        if (callBack!=null)
                        {
                            callBack(s, new EventArgs());
                        }
                    }



                        
                });

            });


        }

        /// <summary>
        /// Once the configuration window loads a catalog, CargarCuentas reloads the tree for the
        /// same company without a callback.
        /// </summary>
        private void MostrarConfiguracion()
        {
            // Configuracion de Cuentas contables
            CatalogoCuentasContablesConfiguracion win = new CatalogoCuentasContablesConfiguracion(this.IdEmpresa);
            win.TerminoCargarCatalogo += delegate(object ss, EventArgs aa) { CargarCuentas(this.IdEmpresa); };
            win.Show();
        }

        /// <summary>
        /// Fills the balance-nature combo with its two values. Id 1 is deudora and id 2 is
        /// acreedora.
        /// </summary>
        private void cargarCombos()
        {
            AgregarItemCombo(cboNaturalezadelSaldo, 1, "Deudora: los cargos suman y los abonos restan al saldo");
            AgregarItemCombo(cboNaturalezadelSaldo, 2, "Acreedora: los cargos restan y los abonos suman al saldo");


        }

        /// <summary>
        /// Same as AgregarItemCombo2, except the key is the id itself. For example, id 2 gives
        /// Clave "2" and ClaveNombre "2 " followed by the name.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
                                                            {
                                                                Id = id,
                                                                Clave = id.ToString(),
                                                                Nombre = nombre,
                                                                ClaveNombre = string.Format("{0} {1}", id, nombre)
                                                            });
        }

        #region Propiedades

        public BusyIndicator BussyIndicatorPantalla
        {
            get { return _bussyIndicatorPantalla; }
            set { _bussyIndicatorPantalla = value; }
        }

        public void Foco()
        {

            ctrlNivel.Foco();
        }

        /// <summary>
        /// Follows Padre links recursively until an account with no parent is reached, and returns
        /// that top-level account. A parentless account returns itself.
        /// </summary>
        private CuentaContable ObtenerCuentaNivel1(CuentaContable cuenta)
        {
            CuentaContable cuentaNivel1 = cuenta;

            if (cuenta.Padre != null)
            {
                cuentaNivel1 = ObtenerCuentaNivel1(cuenta.Padre);
            }

            return cuentaNivel1;
        }

        /// <summary>
        /// For a level-1 account only, reloads cboCuentaAgrupa with level-1 accounts of the same
        /// company other than itself. For example, Id 12 and company 3 give "entidad.Id != 12 and
        /// entidad.NumeroNivel=1 and entidad.Empresa.Id=3".
        /// </summary>
        private void RecargarCuentaContableAgrupa()
        {
            if (CuentaContableActual != null)
            {
                if (CuentaContableActual.NumeroNivel == 1)
                {
                    int idCuentaContableAgrupa = 0;

                    if (CuentaContableActual.CuentaContableAgrupa != null)
                    {
                        idCuentaContableAgrupa = ((Nivel)CuentaContableActual.CuentaContableAgrupa).Id;
                    }
                    

                    ((ComboText)cboCuentaAgrupa).Recargar(
                            "entidad.Id != " + ((Nivel)CuentaContableActual).Id + ""
                            + " and entidad.NumeroNivel=1"
                            + " and entidad.Empresa.Id=" + CuentaContableActual.Empresa.Id,
                            null, null, "0");

                }
            }
        }


        /// <summary>
        /// The current account is whatever LayoutRoot_Fuente is bound to. Setting it rebinds the
        /// form and refreshes the grouping combo.
        /// </summary>
        public CuentaContable CuentaContableActual
        {
            get { return (CuentaContable)LayoutRoot_Fuente.DataContext; }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
                RecargarCuentaContableAgrupa();
            }
        }

        /// <summary>
        /// Shares its backing field with CargarCuentas, which overwrites it on each load.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// Looked up on every access through AdministradorPersistencia.ObtenerPadre, using the
        /// Principal type and this control.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this);
            }
        }
        #endregion

    }


}
