/*
 * Popup screen that edits an interest-averages record (PromedioInteres), with the header held in
 * LayoutRoot_Fuente's DataContext and the detail rows in the grid grdDetalles. The constructor
 * wires the persistence control ctrlAP, the company combo and the grid events. On first load it
 * waits for the request manager's FormComplete, then selects the session company and asks ctrlAP
 * for a record by key. A search result goes through AsignarResultadoBusqueda, which fills defaults
 * for new records, rebuilds the account editor for the record's company and binds the detail rows
 * only after that finishes. Before a save, the grid's rows are copied into the record's Detalle.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Service;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PromediosIntereses : Popup
    {
        /// <summary>
        /// Guards the Loaded handler so its subscriptions are added only once, even if the popup
        /// raises Loaded again.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// Company id used for the initial combo selection and as the company of new records. It
        /// starts as the session's company and is replaced whenever RecargarPorEmpresa runs.
        /// </summary>
        int _idEmpresa;
        public PromediosIntereses(Home.Principal principal)
        {
            InitializeComponent();

            _principal = principal;
            _idEmpresa = _principal.DatosConexion.idEmpresa;
            base.Loaded += new RoutedEventHandler(PromediosIntereses_Loaded);

            InicializarAP();

            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);

            // Column 3 holds the account. FinEdicionCelda and RecargarCuentas read this column's
            // editor control back by index.
            grdDetalles.Columnas[3].TipoControl = typeof(Core.CuentaContable);
            grdDetalles.TipoEntidadCaptura = typeof(Core.PromedioInteresDetalle);
            grdDetalles.TipoEntidadCapturaLista = typeof(Core.ListaPromedioInteresDetalle);
            grdDetalles.FinEdicionRenglon += new EventHandler(grdDetalles_FinEdicionRenglon);
            grdDetalles.InicioEdicion += new EventHandler(grdDetalles_InicioEdicion);
            grdDetalles.DespuesEliminarRegistro += new EventHandler(grdDetalles_DespuesEliminarRegistro);
            grdDetalles.FinEdicionCelda += new EventHandler(grdDetalles_FinEdicionCelda);
            grdDetalles.ImagenCeldaClic += new EventHandler(grdDetalles_ImagenCeldaClic);
            grdDetalles.AntesDibujarCelda += new EventHandler(grdDetalles_AntesDibujarCelda);
            grdDetalles.TerminoEdicionRenglon += new EventHandler(grdDetalles_TerminoEdicionRenglon);
            grdDetalles.HipervinculoColumnaClic += (s, a) =>
            {
                Principal.AbrirPantalla("Cuentas");
            };
            grdDetalles.CambioSeleccion += (s, a) =>
            {


            };
            grdDetalles.RenglonClic += (s, a) =>
            {

            };
            grdDetalles.DespuesInsertarRenglon_ModoInsert += (s, a) =>
            {


            };
            grdDetalles.MouseLeaveRow += (s, a) =>
            {


            };

            // Starts with an empty record so the bound header fields have a DataContext before any
            // search result arrives.
            PromedioActual = new PromedioInteres();
        }



        void PromediosIntereses_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // The company selection and the lookup of key 0 under the Clave property run when
                // the request manager raises FormComplete, not at load time.
                PopupBase.RequestManager.FormComplete += (s, a) =>
                {
                    cboEmpresa.SelectedId = _idEmpresa;
                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_con_promedios);
                };
                
                // Printing goes through MetodoImprimir, which does nothing for records without a
                // positive Id.
                barrraBotones.btnImprimir_onClick += (s, a) => {
                    MetodoImprimir();
                };
                _loaded = true;
            }
        }

        #region Eventos de Grid
        void grdDetalles_FinEdicionRenglon(object sender, EventArgs e)
        {
            
        }

        void grdDetalles_InicioEdicion(object sender, EventArgs e)
        {
            
        }

        void grdDetalles_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            
        }

        void grdDetalles_FinEdicionCelda(object sender, EventArgs e)
        {
            // Sender is an object array whose element at index 1 is the edited column index. Only
            // columns 0, 2 and 3 are handled; for example, index 2 copies the option combo's
            // choice into the selected row.
            int _numeroCelda = System.Convert.ToInt32(((object[])sender)[1]);

            if (_numeroCelda == 0)
            {
                ComboText _cbo = (ComboText)grdDetalles.ObtenerControlColumna(_numeroCelda);
                // A SelectedId of zero or less counts as no choice. The alert only returns focus
                // to the combo, so the row keeps whatever type it had before.
                if (_cbo.SelectedId > 0)
                {
                        PromedioInteresDetalle _con = (PromedioInteresDetalle)grdDetalles.ItemSeleccionado;
                        // The type object is built from just the combo's id and name, not looked
                        // up elsewhere.
                        var tipoPromedioInteres = new TipoPromedioInteres();
                        tipoPromedioInteres.Id = _cbo.SelectedId;
                        tipoPromedioInteres.Nombre = _cbo.SelectedItem.Nombre;
                        _con.TipoPromedioInteres = tipoPromedioInteres;
                }
                else
                    CajaAlerta.Mostrar("Debe indicar un tipo.", enumTipoAlerta.AdvertenciaOk, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                    {
                        _cbo.Foco();
                    });
            }

            if (_numeroCelda == 2)
            {
                ComboText _cbo = (ComboText)grdDetalles.ObtenerControlColumna(_numeroCelda);
                if (_cbo.SelectedId > 0)
                {
                        PromedioInteresDetalle _con = (PromedioInteresDetalle)grdDetalles.ItemSeleccionado;
                        var tipoOpcionPromedioInteres = new TipoOpcionPromedioInteres();
                        tipoOpcionPromedioInteres.Id = _cbo.SelectedId;
                        tipoOpcionPromedioInteres.Nombre = _cbo.SelectedItem.Nombre;
                        _con.TipoOpcionPromedioInteres = tipoOpcionPromedioInteres;
                }
                else
                    CajaAlerta.Mostrar("Debe indicar una Opción.", enumTipoAlerta.AdvertenciaOk, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                    {
                        _cbo.Foco();
                    });
            }
                        

            if (_numeroCelda == 3)
            {
                // Resolves the chosen account id to a CuentaContable with its parent chain, using
                // the account lists the editor control already holds.
                ctrlNivel ctrl = (ctrlNivel)grdDetalles.ObtenerControlColumna(_numeroCelda);
                if (ctrl.SelectedItem != null)
                {
                    int _idCuenta = ctrl.SelectedItem.Id;
                    if (_idCuenta > 0)
                    {
                        ListaCuentaContableCombo listaCuentas = ctrl.CuentasContables;
                        ListaCuentaContable listaCuentasMayor = ctrl.CuentasContablesMayor;
                        ((PromedioInteresDetalle)grdDetalles.ItemSeleccionado).CuentaContable = LlenarCuentaContableCombo(_idCuenta, listaCuentas, listaCuentasMayor);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe indicar una Cuenta Contable", enumTipoAlerta.AdvertenciaOk, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                        {
                            ((ctrlNivel)grdDetalles.ObtenerControlColumna(_numeroCelda)).Foco();
                            grdDetalles.CancelarEdicion = false;
                        });
                        // Edit cancelling is switched on as soon as the alert is shown. The
                        // alert's close callback switches it off again after focus returns to the
                        // account editor.
                        grdDetalles.CancelarEdicion = true;
                    }
                }
                else
                {
                    // Having no selection at all is handled the same way as an account id of zero.
                    CajaAlerta.Mostrar("Debe indicar una Cuenta Contable", enumTipoAlerta.AdvertenciaOk, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                    {
                        ((ctrlNivel)grdDetalles.ObtenerControlColumna(_numeroCelda)).Foco();
                        grdDetalles.CancelarEdicion = false;
                    });
                    grdDetalles.CancelarEdicion = true;
                }
            }
        }

        void grdDetalles_ImagenCeldaClic(object sender, EventArgs e)
        {
            
        }

        void grdDetalles_AntesDibujarCelda(object sender, EventArgs e)
        {
            
        }

         void grdDetalles_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            
        }
        #endregion


         void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
         {
             // Changing company reloads the key combo for that company and then focuses it.
             RecargarPorEmpresa(cboEmpresa.SelectedId, (s, a) =>
             {
                 cboClave.Foco();
             });
         }
        

        #region Propiedades
        private Home.Principal _principal;
        public Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Looked up on every access by asking AdministradorPersistencia.ObtenerPadre for the
        /// nearest PaginaBase ancestor of this popup.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// The current record is stored only as LayoutRoot_Fuente's DataContext. Assigning this
        /// property is how the bound header fields pick up a new record.
        /// </summary>
        public PromedioInteres PromedioActual
        {
            get { return (PromedioInteres)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }
        #endregion

        #region Administrador Persistencia
        void InicializarAP()
        {
            // Configures ctrlAP with the entity and list types and the busy indicator. The key
            // combo and its Clave property identify records, and txtNombre receives focus and is
            // also named as the control for duplicate checks.
            ctrlAP.Busy = busy_con_promedios;
            ctrlAP.TipoEntidad = typeof(PromedioInteres);
            ctrlAP.TipoEntidadLista = typeof(ListaPromedioInteres);
            ctrlAP.ControlFoco = txtNombre.Name;
            ctrlAP.ControlClave = cboClave.Name;
            ctrlAP.PropiedadClave = "Clave";

            // A generic-search request opens the shared search under the
            // Contabilidad-PromediosIntereses key.
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Contabilidad-PromediosIntereses");
            };

            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                txtNombre.Focus();
            };

            ctrlAP.ResultadoBusqueda += (s, a) =>
            {
                AsignarResultadoBusqueda((PromedioInteres)ctrlAP.Entidad);
            };

            ctrlAP.ControlValidarDuplicado = txtNombre.Name;

            // The grid's current rows replace the record's Detalle, and the record is handed back
            // to ctrlAP before EjecutarGrabar runs. This way the saved entity carries what the
            // grid shows.
            ctrlAP.AntesGrabarEntidad += (s, a) =>
            {
                var promedio = PromedioActual;
                promedio.Detalle = grdDetalles.ObtenerListaDatos();
                ctrlAP.Entidad = PromedioActual;
                ctrlAP.EjecutarGrabar();
            };
        }


        void AsignarResultadoBusqueda(PromedioInteres promedio)
        {
            // Id 0 marks a new record. It receives the current company if it has none, and a key
            // taken from the key combo's text.
            if (promedio.Id == 0)
            {
                if (promedio.Empresa == null)
                {
                    promedio.Empresa = new EmpresaDTO { Id = _idEmpresa };
                }

                // Text that is not a number, or is 0, gives key 1. For example, "abc" or "0"
                // becomes 1, while "7" stays 7.
                int _clave = 0;
                if (!int.TryParse(cboClave.Text, out _clave))
                    _clave = 1;
                if (_clave == 0)
                    _clave = 1;

                promedio.Clave = _clave;
                cboClave.Text = _clave.ToString();

                barrraBotones.ModificarBarra(true);
            }

            
            // Detail rows are bound only inside the callback, after the account editor has been
            // rebuilt for the record's company. PromedioActual is assigned immediately, before
            // that callback runs.
            RecargarCuentas(promedio.Empresa.Id, (s, a) => 
            {
                grdDetalles.FuenteDatos = promedio.Detalle;
            });

            PromedioActual = promedio;
        }

        void RecargarPorEmpresa(int empresaId, EventHandler callback = null)
        {
            _idEmpresa = empresaId;

            // The key combo is reloaded with a filter expression on the company id. The caller's
            // callback is raised with a null sender once the reload completes.
            cboClave.Recargar("entidad.Empresa.Id = " + empresaId, (s, a) =>
            {
                if (callback != null)
                    callback(null, new EventArgs());
            }, null, "0");
        }

        void RecargarCuentas(int empresaId, EventHandler callback = null)
        {
            // Column 3's editor is pointed at the given company, with CapturarUltimoNivel turned
            // off, and its structure is rebuilt before the callback is raised.
            ctrlNivel ctrlColumna = (ctrlNivel)grdDetalles.ObtenerControlColumna(3);

            ctrlColumna.CapturarUltimoNivel = false;
            ctrlColumna.IdEmpresa = empresaId;
            ctrlColumna.ReiniciarEstructura((s, a) =>
            {
                if (callback != null)
                    callback(null, new EventArgs());
            });
        }

        /// <summary>
        /// Builds a CuentaContable from the flat combo list, recursing through IdPadre so every
        /// ancestor is filled in. For example, account 30 with parent 20, whose parent 10 has
        /// IdPadre 0, gives the chain 30, 20, 10. A parentless account at level 1 is replaced by
        /// its entry from the major-accounts list, and an empty flat list returns null.
        /// </summary>
        CuentaContable LlenarCuentaContableCombo(int idCuenta, ListaCuentaContableCombo lista, ListaCuentaContable listaMayor)
        {
            CuentaContable _cuenta = null;
            if (lista.Count > 0)
            {
                var cuenta = lista.Where(t => t.Id == idCuenta).ToList()[0];
                _cuenta = new CuentaContable
                {
                    Id = idCuenta
                    , Clave = cuenta.Clave
                    , Nombre = cuenta.Nombre
                    , NumeroNivel = cuenta.NumeroNivel
                    , LineaImpresion = cuenta.LineaImpresion
                    , NumeroHijos = cuenta.NumeroHijos
                };

                if (cuenta.IdPadre > 0)
                    _cuenta.Padre = LlenarCuentaContableCombo(cuenta.IdPadre, lista, listaMayor);
                else
                {
                    if (cuenta.NumeroNivel == 1)
                    {
                        _cuenta = listaMayor.Where(t => t.Id == idCuenta).ToList()[0];
                    }
                }
            }
            return _cuenta;
        }

        void MetodoImprimir()
        {
            // A record whose Id is not positive has not been stored under an id, so there is
            // nothing to print.
            if (PromedioActual.Id <= 0)
                return;

            // The print is requested from the service by the record's Id.
            ServiciosCapturaPoliza.ImprimirPromedioInteres(PromedioActual.Id, (s, a) =>
            {
                
            });
        }
        #endregion
    }
}
