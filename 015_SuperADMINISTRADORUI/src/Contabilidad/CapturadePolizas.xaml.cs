/*
 * Drives an accounting entry (póliza) capture screen. The user picks company, branch, entry type,
 * number, date and a state checkbox, and the page loads the matching entry from
 * ServiciosCapturaPoliza into the ctrlCaptura row grid. PolizaActual and ComprobanteActual both
 * read and write LayoutRoot_Fuente.DataContext, and ctrlAP.Entidad holds the entity that is saved.
 * Searches run BuscarPoliza, then ResultadoBusqueda, which reloads the account structure first
 * when the company changes, then AsignarResultadoBusqueda, which binds everything and uses
 * _tipoSubmit to decide where focus goes next. Saves run AntesGrabarEntidad, then
 * ValidarAntesGrabar, then ValidarTotalPoliza, then GuardarActualizarCapturaPoliza, and the saved
 * entity is shown again. CSV import, extra-libro generation, printing and shortcuts to related
 * screens hang off the same state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Sockets;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Net;
using C1.Silverlight;
using SuperADMINISTRADOR.UI.Utilerias;
using Lite.ExcelLibrary.BinaryDrawingFormat;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class CapturadePolizas : PaginaBase
    {
        private delegate void SocketHandler(string mensaje);
        #region <Variables>
        private bool _tienePermiso = false;
        /// <summary>
        /// Set to true at the end of the first Loaded pass. Handlers on the button bar are wired
        /// only once, and later Loaded events only reopen a requested entry.
        /// </summary>
        private bool _cargo = false;
        private ListaCentroCosto _listaCICG;
        /// <summary>
        /// Stops overlapping print requests. It is set once a server print starts and cleared in
        /// the print callback.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// Keeps BuscarPoliza from starting a second search while one is pending. It is set right
        /// after the request goes out and cleared when the response arrives.
        /// </summary>
        private bool _buscando = false;
        /// <summary>
        /// Chooses the import kind in ProcesoImportar. It is false for the first CSV and becomes
        /// true when the user agrees to import the transactions file next.
        /// </summary>
        private bool _esArchivoTransaccion = false;
        private SocketImportacionCatalogo _socketPoliza;
        /// <summary>
        /// Running totals rewritten by SumarTotalCapturado. ValidarTotalPoliza reads them right
        /// after recomputing.
        /// </summary>
        private decimal cargos;
        private decimal abonos;
        /// <summary>
        /// While this is true, tcMeses_SelectionChanged ignores the change. Code that selects a
        /// month tab itself sets it around the call so no search is triggered.
        /// </summary>
        private bool tcMeses_action = false;
        /// <summary>
        /// Replaced with the company's configuration on every AsignarResultadoBusqueda and by the
        /// configuration popup. ValidarTotalPoliza reads NoPolizaDescuadrada from it.
        /// </summary>
        private CapturaPolizaConfiguracion _configuracion;
        /// <summary>
        /// A nonzero id makes FormComplete and later Loaded events fetch that entry through ctrlAP,
        /// and it disables the month-tab search. AsignarResultadoBusqueda resets it to 0 after the
        /// first display.
        /// </summary>
        private int _idCapturaPoliza = 0;
        /// <summary>
        /// Detail row to highlight after the entry loads. The default branch of
        /// AsignarResultadoBusqueda consumes it and resets it to 0.
        /// </summary>
        private long _idCapturaPolizaDetalle = 0;
        private Principal _principal;
        /// <summary>
        /// Records what started the current search or save, so that AsignarResultadoBusqueda and
        /// the txtNumero LostFocus handler can react. Most paths reset it to Ninguno once handled.
        /// </summary>
        private enumTipoSubmitCapturaPoliza _tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
        #endregion
        #region <Propiedades>
        public CapturaPolizaConfiguracion Configuracion
        {
            set
            {
                this._configuracion = value;
            }

            get
            {
                return this._configuracion;
            }
        }

        public int IdCapturaPoliza
        {
            get
            {
                return this._idCapturaPoliza;
            }

            set
            {
                _idCapturaPoliza = value;
            }
        }

        public long IdCapturaPolizaDetalle
        {
            get
            {
                return this._idCapturaPolizaDetalle;
            }

            set
            {
                _idCapturaPolizaDetalle = value;
            }
        }

        /// <summary>
        /// Walks up the visual tree to the hosting PaginaBase. It can be null before the page is
        /// placed, which Loaded checks.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }
        /// <summary>
        /// Same backing store as PolizaActual. Assigning either one replaces the bound entity for
        /// every control under LayoutRoot_Fuente.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.CapturaPoliza ComprobanteActual
        {
            set
            {
                this.LayoutRoot_Fuente.DataContext = value;
            }
            get
            {
                return (SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.LayoutRoot_Fuente.DataContext;
            }
        }
        private SuperADMINISTRADOR.UI.Core.CapturaPoliza PolizaActual
        {
            set
            {
                this.LayoutRoot_Fuente.DataContext = value;
            }
            get
            {
                return (SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.LayoutRoot_Fuente.DataContext;
            }
        }
        /// <summary>
        /// Fetched from the hosting page on each access, so it depends on PaginaBase being
        /// available.
        /// </summary>
        private VelleLio.Silverlight.Controls.BarraBotones Barra
        {
            get
            {
                return this.PaginaBase.ObtenerBarraBotones();
            }
        }
        public enumTipoSubmitCapturaPoliza TipoSubmit { set { this._tipoSubmit = value; } get { return this._tipoSubmit; } }
        #endregion
        #region <CONSTRUCTOR>
        private ListaAcumuladoMensualCXC _listaAcumulados = new ListaAcumuladoMensualCXC();
        /// <summary>
        /// Wires every control event; loading starts in CapturadePolizas_Loaded. The optional ids
        /// open a given entry and highlight one of its rows once it loads.
        /// </summary>
        public CapturadePolizas(Principal principal, int idCapturaPoliza = 0, long idCapturaPolizaDetalle = 0)
        {
            InitializeComponent();
            InicializarAP();
            this.Loaded += new RoutedEventHandler(CapturadePolizas_Loaded);
            this._listaCICG = new ListaCentroCosto();
            this._principal = principal;
            _tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
            _idCapturaPoliza = idCapturaPoliza;
            _idCapturaPolizaDetalle = idCapturaPolizaDetalle;
            _buscando = false;
            Servicios.ServiciosBusquedaGenerica _ServiciosBusqueda = new Servicios.ServiciosBusquedaGenerica();

            // F2 opens the generic search, A asks for the next free number, forward navigation
            // arms an exact search by number, and back navigation returns to the type combo. Every
            // key reaching this handler is marked handled.
            this.txtNumero.CajaTexto_KeyDown += (s, a) =>
            {

                if (a.Key == Key.F2)
                {
                    _tipoSubmit = enumTipoSubmitCapturaPoliza.BusquedaGeneria;
                    BusquedaGenerica();
                }

                if (a.Key == Key.A)
                {
                    BuscarClaveSiguientePoliza();
                }

                // CancelarNavegacion suppresses the control's own move. Moving focus to the grid
                // fires LostFocus, which runs the search, and BusquedaPorNumero then sends focus
                // on to txtFecha.
                if (Tools.teclaNavegacionSiguiente(a))
                {
                    this.txtNumero.CancelarNavegacion = true;
                    _tipoSubmit = enumTipoSubmitCapturaPoliza.BusquedaPorNumero;
                    this.ctrlCaptura.Focus();
                }

                if (Tools.teclaNavegacionAnterior(a))
                {
                    this.txtNumero.CancelarNavegacion = true;
                    _tipoSubmit = enumTipoSubmitCapturaPoliza.ControlAtrasNumero;
                    this.cboTipoPoliza.Foco(0);
                }
                a.Handled = true;
                return;
            };

            this.txtNumero.CajaTexto_KeyUp += (s, a) => { return; };

            // Leaving the number field searches for that number unless a new entry is being
            // prepared (Nueva). The search runs on a one-shot 100 ms timer rather than inline.
            this.txtNumero.LostFocus += (s, a) =>
            {
                if (_tipoSubmit != enumTipoSubmitCapturaPoliza.Nueva)
                {
                    Tools.TimerUnaSolaVez(100, (ss, aa) =>
                    {
                        BuscarPoliza();
                    });
                }

                return;
            };

            this.txtFecha.ctrlFecha_KeyDown += (s, a) =>
            {
                if (Tools.teclaNavegacionAnterior(a))
                {
                    _tipoSubmit = enumTipoSubmitCapturaPoliza.ControlAtrasFecha;
                    this.ctrlCaptura.Focus();
                }
                return;
            };

            // Leaving the date field searches by the current key and handles the result in the
            // callback below instead of the default display.
            this.txtFecha.LostFocus += (s, a) =>
            {
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                    BuscarPoliza(0, (sss, aaa) =>
                    {
                        busy_captura_poliza.IsBusy = false;
                        SuperADMINISTRADOR.UI.Core.CapturaPoliza _cpResult = (SuperADMINISTRADOR.UI.Core.CapturaPoliza)sss;
                        // Both dates become yyyyMMdd integers, so only the calendar day is
                        // compared and any time of day is ignored.
                        int _fecha = Convert.ToInt32(_cpResult.Fecha.ToString("yyyyMMdd"));
                        int _fechaSelecionada = Convert.ToInt32(txtFecha.Fecha.Value.ToString("yyyyMMdd"));
                        if (_fecha != _fechaSelecionada)
                        {
                            // The entry found for this number already exists under a different
                            // date. The user chooses between starting a new blank entry from the
                            // header controls and showing the existing one.
                            if (_cpResult.Id > 0)
                            {
                                CajaAlerta.Mostrar(
                                string.Format("Ya existe la Póliza {0} con la fecha {1}, ¿Desea continuar dando de alta con la fecha {2}?"
                                , _cpResult.PolizaRender, _cpResult.FechaRender, _cpResult.Fecha.ToString("dd/MM/yyyy"))
                                , enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ssss, aaaa) =>
                                {
                                    if ((enumTipoBotonAlerta)ssss == enumTipoBotonAlerta.Aceptar)
                                    {
                                        ResultadoBusqueda(NuevaCapturaPoliza());
                                    }
                                    else
                                    {
                                        ResultadoBusqueda(_cpResult, (sssss, aaaaa) =>
                                        {
                                            this.txtConcepto.Foco(0);
                                        });
                                    }
                                }
                                );
                                return;
                            }
                        }
                        // Same date, or no saved entry found: shows the result and moves to the
                        // concept field.
                        ResultadoBusqueda(_cpResult, (ssss, aaaa) =>
                        {
                            this.txtConcepto.Foco(0);
                        });
                    });
                });
                return;
            };

            #region <VERIFICADOR DE PÓLIZAS>

            //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
            this.btnVerificadorPolizas.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            this.btnVerificadorPolizas.MouseLeftButtonUp += (s, a) =>
            {
                _principal.AbrirPantalla("Verificador de Pólizas");
            };

            #endregion
            #region <ESTADO DE CUENTA CONTABLE>

            //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
            this.btnEstadoCuentaContable.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            this.btnEstadoCuentaContable.MouseLeftButtonUp += (s, a) =>
            {
                _principal.AbrirPantalla("Estado de Cuenta Contable");
            };

            #endregion
            #region <TOMAR PÓLIZA ANTERIOR>

            //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
            this.btnTomarPolizas.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            // Opens a picker of earlier entries for the selected company, branch, type and year of
            // the typed date, then copies the chosen entry's rows into the entry being edited.
            this.btnTomarPolizas.MouseLeftButtonUp += (s, a) =>
            {
                CapturadePolizasTomarPoliza _ctp = new CapturadePolizasTomarPoliza(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboTipoPoliza.SelectedId, txtFecha.Fecha.Value.Year);
                _ctp.SeleccionoPoliza += (ss, aa) =>
                {
                    int _id = Convert.ToInt32(ss);
                    Servicios.ServiciosCapturaPoliza.BuscarPolizaId(Convert.ToInt32(ss), (sss, aaa) =>
                    {
                        SuperADMINISTRADOR.UI.Core.CapturaPoliza _cp = (SuperADMINISTRADOR.UI.Core.CapturaPoliza)sss;
                        // Header identity comes from the current entry, so saving writes into it
                        // and not into the source entry.
                        _cp.Id = this.PolizaActual.Id;
                        _cp.Empresa = this.PolizaActual.Empresa;
                        _cp.Sucursal = this.PolizaActual.Sucursal;
                        _cp.TipoPoliza = this.PolizaActual.TipoPoliza;
                        _cp.Fecha = this.PolizaActual.Fecha;
                        _cp.Clave = this.PolizaActual.Clave;
                        _cp.Estado = this.PolizaActual.Estado;
                        _cp.Mes = this.PolizaActual.Mes;
                        // Blank rows are removed. Each remaining row loses its id and parent link
                        // so it saves as a new row, and its SAT, IVA recovery and payables links
                        // are cleared.
                        _cp.CapturaPolizaDetalle = fixClassGrid(_cp.CapturaPolizaDetalle);
                        foreach (var _d in _cp.CapturaPolizaDetalle)
                        {
                            _d.Id = 0;
                            _d.CapturaPoliza = null;
                            _d.CapturasSAT = new CapturasSAT();
                            _d.RecuperacionIVA = null;
                            _d.CarteraCXP = null;
                        }
                        ResultadoBusqueda(_cp);
                        // Marks the button bar as modified, so the copied rows are treated as
                        // unsaved; ModificarBarra(false) is the call used after saving.
                        Barra.ModificarBarra(true);
                    });
                };
                _ctp.Show();
            };
            #endregion
            #region <COPIAR Y GENERAR PÓLIZAS MODELO>

            //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
            this.btnCopiarPolizasModelo.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            this.btnCopiarPolizasModelo.MouseLeftButtonUp += (s, a) =>
            {
                CajaAlerta.Mostrar(
                "¿Desea Guardar está Póliza en \"Pólizas Modelo\"?"
                , enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                {
                    enumTipoBotonAlerta _boton = (enumTipoBotonAlerta)ss;
                    if (_boton == enumTipoBotonAlerta.Aceptar)
                    {
                        // A JSON round trip makes an independent copy, so setting Id 0 and state
                        // Modelo does not touch the bound entry. The save result is ignored.
                        SuperADMINISTRADOR.UI.Core.CapturaPoliza _copiarPoliza = (SuperADMINISTRADOR.UI.Core.CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.CapturaPoliza), JsonManager.ConvertObjectToJSON(PolizaActual));
                        _copiarPoliza.Id = 0;
                        _copiarPoliza.Estado = enumEstadoPoliza.Modelo;
                        _copiarPoliza.CapturaPolizaDetalle = fixClassGrid(_copiarPoliza.CapturaPolizaDetalle);
                        foreach (var _d in _copiarPoliza.CapturaPolizaDetalle)
                        {
                            _d.Id = 0;
                            _d.CapturaPoliza = null;
                        }
                        Servicios.ServiciosCapturaPoliza.GuardarActualizarCapturaPoliza(_copiarPoliza, (sss, aaa) =>
                        {
                            return;
                        }, 0, true);
                    }
                    return;
                }
                );
            };
            #endregion
            #region <ACTUALIZAR PÓLIZAS /REFRESH>

            //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
            this.btnActualizarMovimientos.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            // Asks the server about the day entry. A non-empty message is shown with a warning
            // about duplicate DIOT data before converting; an empty one converts straight away.
            this.btnActualizarMovimientos.MouseLeftButtonUp += (s, a) =>
            {
                CajaAlerta.Mostrar(
                "¿Desea Actualizar los Movimientos?"
                , enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                {
                    enumTipoBotonAlerta _boton = (enumTipoBotonAlerta)ss;
                    if (_boton == enumTipoBotonAlerta.Aceptar)
                    {
                        int _idPoliza=PolizaActual.Id;

                        Servicios.ServiciosCapturaPoliza.VerificarPolizaDiaActualizar(_idPoliza, (sss, aaa) => 
                        {
                            var _mensaje = sss.ToString();
                            if (!string.IsNullOrEmpty(_mensaje))
                            {
                                CajaAlerta.Mostrar(_mensaje + "¿Desea Continuar? ya que pudiera duplicar datos para la DIOT"
                                , enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNo, (vs, va) => 
                                {
                                    if ((enumTipoBotonAlerta)vs == enumTipoBotonAlerta.Aceptar)
                                    {
                                        ConvertirPolizaDiaAEjercicio();
                                    }
                                    return;
                                }
                            );
                        }
                        else
                        {
                            ConvertirPolizaDiaAEjercicio();
                        }
                        return;
                        }
                        );
                    }
                    return;
                }
                );
            };
            #endregion
            #region <EDITAR ENCABEZADO>
            //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
            this.btnEditar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            this.btnEditar.MouseLeftButtonUp += (s, a) =>
            {
                //VALIDA QUE EL PERMISO EXISTA NO ESTE BLOQUEADA EN BUSQUEDA GENERICA Y QUE SE ESTE EDITANDO EN MODO MANTENIMIENTO
                if (this.gridMensaje.Visibility == System.Windows.Visibility.Visible || !this.PaginaBase.Mantenimiento || this._principal.PermisosUsuario.NoPuedeEditarEncabezadoPoliza)
                {
                    CajaAlerta.Mostrar("No se pueden editar los encabezados");
                    return;
                }
                // The popup gets a new object holding only ids and key fields, so nothing it
                // changes reaches the bound entry unless the server call below succeeds.
                SuperADMINISTRADOR.UI.Core.CapturaPoliza _capturaPoliza = new SuperADMINISTRADOR.UI.Core.CapturaPoliza()
                {
                    Id = PolizaActual.Id,
                    Empresa = new EmpresaDTO() { Id = PolizaActual.Empresa.Id },
                    Sucursal = new SucursalDTO() { Id = PolizaActual.Sucursal.Id },
                    TipoPoliza = new TipoPoliza() { Id=PolizaActual.TipoPoliza.Id },
                    Clave= PolizaActual.Clave,
                    Estado = PolizaActual.Estado,
                    Mes=PolizaActual.Mes,
                    Fecha=PolizaActual.Fecha
                };
                PopupEditarEncabezadoMovimiento _popup = new PopupEditarEncabezadoMovimiento(_capturaPoliza, this._principal);
                _popup.CambiarPoliza += (ss, aa) => 
                {
                    SuperADMINISTRADOR.UI.Core.CapturaPoliza _polizaCambiar = (SuperADMINISTRADOR.UI.Core.CapturaPoliza)ss;
                    // The new date must pass the minimum-date check for the new company. The
                    // header change is sent with the date as yyyyMMdd, then the entry is reloaded
                    // by its id and rebound.
                    _principal.ValidarFechaMinimaProcesoContabilidad(_polizaCambiar.Fecha, _polizaCambiar.Empresa.Id, (fs, fa) =>
                    {
                        if (Convert.ToBoolean(fs))
                        {
                            int _id = this.PolizaActual.Id;
                            int _idEmpresa = _polizaCambiar.Empresa.Id;
                            int _idSucursal = _polizaCambiar.Sucursal.Id;
                            int _idTipoPoliza = _polizaCambiar.TipoPoliza.Id;
                            int _clave = _polizaCambiar.Clave;
                            string _fecha = _polizaCambiar.Fecha.ToString("yyyyMMdd");
                            Servicios.ServiciosCapturaPoliza.CambiarEncabezadoPoliza(_id, _idEmpresa, _idSucursal,
                                _idTipoPoliza, _clave, _fecha, (sss, aaa) =>
                                {
                                    Servicios.ServiciosCapturaPoliza.BuscarPolizaId(this.PolizaActual.Id, (bs, ba) =>
                                    {
                                        AsignarResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)bs);
                                    });
                                });
                        }
                    }, true);
                };
                _popup.Show();
            };
        #endregion
        #region <IMPORTAR POLIZAS>

        //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
        this.btnImportarPolizas.MouseLeftButtonDown += (s, a) =>
        {
            a.Handled = true;
        };

        this.btnImportarPolizas.MouseLeftButtonUp += (s, a) =>
        {
            // Resets the import sequence, so the first file is always imported as the entries
            // file.
            this._esArchivoTransaccion = false;
            this.AbrirImportacion();
        };
        #endregion
        #region <CHEQUES>

        //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
        this.btnCheques.MouseLeftButtonDown += (s, a) =>
        {
            a.Handled = true;
        };

        this.btnCheques.MouseLeftButtonUp += (s, a) =>
        {
            // TipoChequera 2 opens the transfer screen and any other value opens the cheque
            // screen. Both pass IdCheque with tipoBusquedaPadre 1.
            if (this.PolizaActual.TipoChequera == 2)
            {
                this._principal.AbrirPantalla("Realizar Transferencia", null, null, "", false, true, this.PolizaActual.IdCheque, tipoBusquedaPadre: 1);
            }
            else
            {
                this._principal.AbrirPantalla("Emisión Comprobantes de Cheques", null, null, "", false, true, this.PolizaActual.IdCheque, tipoBusquedaPadre: 1);
            }
        };

        #endregion
        #region <COMPRAS>

        //SE EVITA EL EVENTO PREDETERMINADO PARA EVITAR QUE SE BORRE EL LINK CUANDO SE PRESIONA.
        this.btnCompras.MouseLeftButtonDown += (s, a) =>
        {
            a.Handled = true;
        };

        this.btnCompras.MouseLeftButtonUp += (s, a) =>
        {
            this._principal.AbrirPantalla("Emitir Comprobantes de COMPRAS", null, null, "", false, true, this.PolizaActual.IdCompra, tipoBusquedaPadre: 1);
        };
        #endregion

        this.cboEmpresa.ElementoSeleccionado += (s, a) =>
        {
            // Reloads the account-level structure for the new company before doing anything else.
            // The combo values are then read in the callback, and the busy flag set just after the
            // call is cleared there.
            this.ctrlCaptura.ReiniciarEstructuraCtrlNivel(this.cboEmpresa.SelectedId, 0, (sss, aaa) =>
            {
                this.busy_captura_poliza.IsBusy = false;
                // The RFC handed to the grid is the text of the company's Extra field up to its
                // first space.
                this.ctrlCaptura.Rfc = ((ConsultaGenerica)this.cboEmpresa.SelectedItem).Extra.Split(' ')[0];
                ListaConsultaGenerica temp = this._principal.ObtenerSucursalesCombo(this.cboEmpresa.SelectedId);
                this.cboSucursal.ItemsSource = temp;
                LimpiarPoliza();
                // With exactly one branch it is selected automatically and focus skips to the
                // entry type.
                if (temp.Count == 1)
                {
                    this.cboSucursal.SelectedId = temp[0].Id;
                    this.cboTipoPoliza.Foco(100);
                }
                else
                {
                    this.cboSucursal.Foco(100);
                }
            });
            busy_captura_poliza.IsBusy = true;
        };

        this.cboSucursal.ElementoSeleccionado += (s, a) =>
        {
            CambiarTitulo();
            LimpiarPoliza();
        };

        // A new type clears the entry and immediately requests the next free number for it.
        this.cboTipoPoliza.ElementoSeleccionado += (s, a) =>
        {
            LimpiarPoliza();
            BuscarClaveSiguientePoliza();
        };

        this.linkEmpresa.Hipervinculo_onClick += (s, a) =>
        {
            _principal.AbrirPantalla("Empresas");
        };

        this.linkSucursal.Hipervinculo_onClick += (s, a) =>
        {
            _principal.AbrirPantalla("Sucursales");
        };

        this.linkTipoPoliza.Hipervinculo_onClick += (s, a) =>
        {
            Servicios.ServiciosTipoPoliza.AbrirCatalogoTipoPoliza((ss, aa) =>
            {
                // After the catalog closes, the combo is reloaded with its existing filter so new
                // or renamed types appear.
                this.cboTipoPoliza.Recargar(this.cboTipoPoliza.FiltroHQL, (sss, aaa) => 
                {
                    this.cboTipoPoliza.Foco(0);
                });
            });
        };

        this.ctrlCaptura.InicioEdicion += (s, a) =>
        {
            // Once a row starts editing, the header controls are disabled so company, type,
            // number, date and state cannot change under the rows.
            ModoBloqueoCaptura(false);
            this.SumarTotalCapturado();
        };
        this.ctrlCaptura.FinEdicionCelda += (s, a) =>
        {
            this.SumarTotalCapturado();
        };
        this.ctrlCaptura.DespuesEliminarRegistro += (s, a) =>
        {
            this.SumarTotalCapturado();
        };
        this.ctrlCaptura.CanceloEdicion += (s, a) =>
        {
            this.SumarTotalCapturado();
        };
        this.ctrlCaptura.NombreCuentaSeleccionada += (s, a) =>
        {
            this.lblNombreCuentaSeleccionada.Text = s.ToString();
        };
        this.ctrlCaptura.RenglonSeleccionado += (s, a) =>
        {
            this.lblRenglonSeleccionado.Text = String.Format("Renglon Seleccionado: {0}", s);
        };
        this.ctrlCaptura.GrabarCapturaPoliza += (s, a) =>
        {
            // Saves started from the grid keep the grid's submit type, so the display that follows
            // the save reacts accordingly.
            this._tipoSubmit = this.ctrlCaptura.TipoSubmit;
            this.AntesGrabarEntidad();
        };
        ctrlCaptura.Principal = _principal;
        ctrlCaptura.Busy = busy_captura_poliza;
        this.ctrlCaptura.TerminoEdicionRenglon += (s, a) =>
        {
            SumarTotalCapturado();
        };

        this.ctrlCaptura.FinEdicionRenglon += (s, a) =>
        {
            // When saving row by row is allowed, the first finished row of an unsaved entry saves
            // the header to obtain an Id, and only then saves that row (sender s).
            if (this.PolizaActual.Id == 0 && !this._principal.PermisosUsuario.NoGuardarPorRenglon)
            {
                GuardarCapturaPolizaEncabezado((ss, aa) =>
                {
                    this.ctrlCaptura.GuardarCapturaPolizaDetalle((SuperADMINISTRADOR.UI.Core.CapturaPolizaDetalle)s);
                });

            }
        };

        // Refreshes the company and branch lists, rebuilds the account structure, and returns
        // focus to the ctrlNivel that asked for it.
        this.ctrlCaptura.SolicitudReinicioEstructura += (s, a) =>
        {
            if (this.busy_captura_poliza != null)
            {
                this.busy_captura_poliza.IsBusy = true;
            }
            this._principal.ObtenerEmpresasSucursalesCombo(delegate(object cs, EventArgs ca)
            {
                this.ctrlCaptura.ReiniciarEstructuraCtrlNivel(this.cboEmpresa.SelectedId, 0, (ss, aa) =>
                {
                    if (this.busy_captura_poliza != null)
                    {
                        this.busy_captura_poliza.IsBusy = false;
                    }
                    ((SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlNivel)s).Foco();
                });
            });
            return;
        };

        this.tcMeses.SelectionChanged += tcMeses_SelectionChanged;

        // Each checkbox passes its index in the list used by SeleccionarEstadoPoliza (0 Ejercicio,
        // 1 Día, 2 Modelo, 5 ExtraLibro) and asks for a new search.
        this.chkPolizaEjercicio.Click += (s, a) =>
        {
            this.SeleccionarEstadoPoliza(0, true);

        };
        this.chkPolizaDia.Click += (s, a) =>
        {
            this.SeleccionarEstadoPoliza(1, true);
        };
        this.chkPolizaModelo.Click += (s, a) =>
        {
            this.SeleccionarEstadoPoliza(2, true);

        };

        this.chkPolizaExtraLibro.Click += (s, a) =>
        {
            this.SeleccionarEstadoPoliza(5, true);
        };

        this.lnkGenerarPolizaExtraLibroAcumulada.Hipervinculo_onClick += lnkGenerarPolizaExtraLibroAcumulada_Hipervinculo_onClick;

        // Leaving the exchange rate cancels grid editing, then after 250 ms calls
        // IniciarEdicion(1) and allows editing again.
        this.txtTipoCambio.OnControlAdelante += (s, a) =>
        {
            this.ctrlCaptura.CancelarEdicion = true;
            Tools.TimerUnaSolaVez(250, (_s, _a) =>
            {
                this.ctrlCaptura.IniciarEdicion(1);
                this.ctrlCaptura.CancelarEdicion = false;
            });
        };

        #region BARRA BOTONES

        // The button is highlighted and focused on press; the search itself runs on release or
        // with forward navigation.
        this.btnBuscarPolizas.MouseLeftButtonDown += (s, a) =>
        {
            a.Handled = true;
            this.cambiarFondo(this.btnBuscarPolizas, true);
            this.btnBuscarPolizas.Focus();
        };

        this.btnBuscarPolizas.MouseLeftButtonUp += (s, a) =>
        {
            this.BusquedaGenerica();
        };

        this.btnBuscarPolizas.KeyDown += (s, a) =>
        {
            if (Tools.teclaNavegacionSiguiente(a))
            {
                this.BusquedaGenerica();
            }
        };

        this.btnBuscarPolizas.GotFocus += new RoutedEventHandler(btn_GotFocus);
        this.btnBuscarPolizas.LostFocus += new RoutedEventHandler(btn_LostFocus);
        #endregion

        this.txtFechasycomentarios.Aceptar_Click += (s, a) =>
        {
            ((SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.LayoutRoot_Fuente.DataContext).InformacionGenerica=(InformacionGenerica)s;
        };

        // The DataContext is rebound to ctrlAP.Entidad first, so the dates and comments popup
        // edits the same object that ctrlAP saves. A null InformacionGenerica is replaced with an
        // empty one.
        this.txtFechasycomentarios.AntesAbrirCaptura += (s, a) =>
        {
            this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
            this.txtFechasycomentarios.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtFechasycomentarios.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();
            }

            this.txtFechasycomentarios.Barra = this.PaginaBase.ObtenerBarraBotones(); ;
            this.txtFechasycomentarios.Ap = this.ctrlAP;
        };

        //TEXTO CONCEPTO
        this.txtConcepto.ControlSiguiente = this.ctrlCaptura;
        this.txtConcepto.OnControlAdelante += (s, a) =>
        {
            this.ctrlCaptura.CancelarEdicion = false;
            this.ctrlCaptura.Foco(100);
        };

        // An empty reply means the user has access to that screen; any text means no access.
        principal.TieneAccesoPantalla(710, (s, a) =>
        {
            this.ctrlCaptura.PuedeDarAltaCuenta = String.IsNullOrEmpty(s.ToString()) ? true : false;
            return;
        });

        principal.TieneAccesoPantalla(761, (s, a) =>
        {
            this.ctrlCaptura.PuedeVerEstadoCuenta = String.IsNullOrEmpty(s.ToString()) ? true : false;
            return;
        });

        ///OCULTAR BOTONES
        this.borderOpciones.Visibility = System.Windows.Visibility.Collapsed;
        this.btnCopiarPolizasModelo.Visibility = System.Windows.Visibility.Collapsed;
        this.btnActualizarMovimientos.Visibility = System.Windows.Visibility.Collapsed;
        this.btnEditar.Visibility = System.Windows.Visibility.Collapsed;
        this.btnCheques.Visibility = System.Windows.Visibility.Collapsed;
        this.chkPolizaExtraLibro.Visibility = System.Windows.Visibility.Collapsed;
        this.gridMensaje.Visibility = System.Windows.Visibility.Collapsed;
        this.lnkGenerarPolizaExtraLibroAcumulada.Visibility = System.Windows.Visibility.Collapsed;

        //IMPRIMIR POLIZAS
        this.lnkVerificadorPoliza.Hipervinculo_onClick += (s, a) =>
        {
            // The verifier report is produced only for saved entries in Ejercicio state. It covers
            // that entry's date and is filtered to its id through StrWhere.
            if (_imprimiendo) return;
            if (PolizaActual.Id == 0) return;
            if (PolizaActual.Estado != enumEstadoPoliza.Ejercicio) return;
            rptVerificadorPolizasUI _rpt = new rptVerificadorPolizasUI()
            {
                NombreReporte = "VERIFICADOR DE PÓLIZA",
                FechaInicio = PolizaActual.Fecha,
                FechaFin = PolizaActual.Fecha,
                Contenido = 1,
                Orden = 2,
                OrdenadoPor = 2,
                TipoMovimiento = 3,
                Estado = 1,
                StrWhere = " where cpd.CapturaPoliza.Id=" + PolizaActual.Id.ToString() + " "
            };
            Servicios.ServiciosCapturaPoliza.ObtenerVerificadorPolizas(_rpt, (ss, aa) =>
            {
                busy_captura_poliza.IsBusy = false;
            }, (ss, aa) =>
            {
                _imprimiendo = false;
            });
        };

        this.btnRepetirRenglones.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
        // Overwrites the concept of every row with the entry's concept after confirmation. The
        // same list is then assigned back to FuenteDatos.
        this.btnRepetirRenglones.MouseLeftButtonUp += (s, a) =>
        {
            CajaAlerta.Mostrar("Se va a modificar el concepto de cada renglon por el concepto de la póliza. ¿Desea continuar?"
                , enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, aa) => 
                {
                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Aceptar)
                    {
                        ListaCapturaPolizaDetalle _lista = this.ctrlCaptura.FuenteDatos;
                        foreach (var _ren in _lista)
                        {
                            _ren.Concepto = this.txtConcepto.Text;
                        }
                        this.ctrlCaptura.FuenteDatos = _lista;
                    }
                    return;
                });
                
        };

        //MENU ESCONDIDO PARA UTILERIAS
        this.spMenuUtilerias.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
        this.spMenuUtilerias.MouseLeftButtonUp += (s, a) => 
        {
            CapturadePolizasUtilerias _CapturadePolizasUtilerias = new CapturadePolizasUtilerias();
            _CapturadePolizasUtilerias.Show();
        };

        // Starts with an empty row list, so totals and validation have a list before any entry
        // loads.
        this.ctrlCaptura.FuenteDatos = new ListaCapturaPolizaDetalle();
        this.tabApe.IsEnabled = !principal.PermisosUsuario.BloquearPolizaApertura;

        // Users barred from modifying Ejercicio entries start in Día state with the Ejercicio
        // checkbox hidden.
        if (_principal.PermisosUsuario.NoModificarPolizaEjercicio)
        {
            chkPolizaEjercicio.IsChecked = false;
            chkPolizaDia.IsChecked = true;
            chkPolizaEjercicio.Visibility = System.Windows.Visibility.Collapsed;
        }
        }
        #region GUARDAR SALDOS
        private void IniciarSockets(EventHandler callback)
        {
            progresoPoliza.MensajeProgreso = "Iniciando Proceso: \"Actualizar Saldos\" ";
            progresoPoliza.ValorProgreso = 0;
            _socketPoliza = new SocketImportacionCatalogo(base.Dispatcher);
            _socketPoliza.ReciveMessage += new EventHandler(_socketPoliza_ReciveMessage);
            _socketPoliza.ConectarSocket(callback);
        }

        void _socketPoliza_ReciveMessage(object sender, EventArgs e)
        {
            try
            {
                busy_captura_poliza.IsBusy = false;
                this.progresoPoliza.Visibility = System.Windows.Visibility.Visible;
                string _strSocket = sender.ToString();
                SocketMessage _msg = (SocketMessage)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SocketMessage), _strSocket);
                progresoPoliza.MensajeProgreso = _msg.Message;
                progresoPoliza.ValorProgreso = _msg.Porcentage;
                progresoPoliza.TituloProgreso = _msg.TituloActividad;
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Runs each time the page is shown. If the account catalog changed elsewhere, the grid
        /// edit is closed and the structure reloaded behind the catalog overlay. The first pass
        /// wires the button bar and loads the combos; later passes only reopen a pending entry id.
        /// </summary>
        void CapturadePolizas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_principal.CambiaronCuentasContables)
            {
                if (ctrlCaptura.grdMovimientos.EsEdicion)
                {
                    ctrlCaptura.grdMovimientos.TerminarEdicion(false);
                }
                _principal.CambiaronCuentasContables = false;
                this.bdrCatalogos.Visibility = this.gridCatalogos.Visibility = System.Windows.Visibility.Visible;
                Servicios.ServiciosEmpresa.ObtenerEmpresasSucursalesCombo(_principal, (ss, aa) =>
                {
                    this.ctrlCaptura.ReiniciarEstructuraCtrlNivel(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, (sss, aaaa) =>
                    {
                        this.bdrCatalogos.Visibility = this.gridCatalogos.Visibility = System.Windows.Visibility.Collapsed;
                    });
                });
            }

            if (!this._cargo)
            {
                busy_captura_poliza.IsBusy = true;
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.AyudaPagina = "Ayuda08-04Contabilidad-CapturaPoliza.htm";

                    this.PaginaBase.MostrarRegistros = false;
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.btnImprimir_onClick += (s, a) =>
                    {
                        Imprimir();
                    };

                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, this._principal.PermisosUsuario.VerConfiguracion);
                    this.PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) =>
                    {
                        CapturadePolizasConfiguracion _cpc = new CapturadePolizasConfiguracion(this.cboEmpresa.SelectedId);
                        _cpc.CerroPopup += (ss, aa) =>
                        {
                            this._configuracion = (CapturaPolizaConfiguracion)ss;
                        };
                        _cpc.Show();
                    };

                }
                else
                {
                    busy_captura_poliza.IsBusy = false;
                }

                // The Save button is hidden; saving goes through ctrlAP and the grid's
                // GrabarCapturaPoliza event.
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Duplicar, true);
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Salvar, false);

                this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) =>
                {
                    Imprimir();
                };

                // The sender converted to bool decides between a blank entry and a duplicate of
                // the current one (see MetodoNuevaCaptura).
                this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += CapturadePolizas_btnNuevo_onClickNormal;
                this.PaginaBase.ObtenerBarraBotones().btnPrimero_onClick += (s, a) =>
                {
                    // Search modes 1 to 4 are first, previous, next and last. BuscarPoliza marks
                    // them as bar navigation for the focus handling that follows.
                    BuscarPoliza(1);
                };
                this.PaginaBase.ObtenerBarraBotones().btnAnterior_onClick += (s, a) =>
                {
                    BuscarPoliza(2);
                };
                this.PaginaBase.ObtenerBarraBotones().btnSiguiente_onClick += (s, a) =>
                {
                    BuscarPoliza(3);
                };
                this.PaginaBase.ObtenerBarraBotones().btnUltimo_onClick += (s, a) =>
                {
                    BuscarPoliza(4);
                };
                
                this.PaginaBase.ObtenerBarraBotones().btnDeshacer_onClick += (s, a) =>
                {
                    MetodoDeshacer();
                };
                
                this.PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += CapturadePolizas_btnEliminar_onClick;
                this.PaginaBase.ObtenerBarraBotones().ObtenerBotonBarraBotones(enumTipoBoton.Eliminar).Tooltip = "Eliminar toda la Póliza";
                this.PaginaBase.ObtenerBarraBotones().ObtenerBotonBarraBotones(enumTipoBoton.Nuevo).Tooltip = "Nueva Póliza";

                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Buscar, false);

                this.ctrlCaptura.Barra = Barra;

                this.txtFecha.ControlAnterior = null;
                this.txtFecha.CancelarNavegacion = true;

                //OCULTAR BOTON
                this.chkPolizaExtraLibro.Visibility = this._principal.PermisosUsuario.CapturaPolizasExtraLibros ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                this.lnkGenerarPolizaExtraLibroAcumulada.Visibility = this._principal.PermisosUsuario.CapturaPolizasExtraLibros ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                this.cboEmpresa.ItemsSource = this._principal.ObtenerEmpresasCombo();
                this.cboTipoPoliza.ItemsSource = this._principal.ObtenerTiposPolizaCombo();
                // The loop stops after the first item, so the first entry type becomes the
                // default.
                foreach (ConsultaGenerica _tipo in this.cboTipoPoliza.ListaItems)
                {
                    this.cboTipoPoliza.SelectedId = _tipo.Id;
                    break;
                }
                _cargo = true;
                FormComplete();
            }
            else
            {
                // On later visits only a pending entry id is reloaded; the rest of the screen
                // keeps its state.
                if (this._idCapturaPoliza != 0)
                {
                    this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Preferente, 0, "", busy_captura_poliza, null, this._idCapturaPoliza);
                }
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forces Ejercicio state and runs the full validate-and-save path.
        /// ObtenerPolizaParaGuardar recomputes Estado from the checkboxes and tab, so month tab 0
        /// or 13 still yields Apertura or Cierre.
        /// </summary>
        private void ConvertirPolizaDiaAEjercicio()
        {
            this.chkPolizaEjercicio.IsChecked = true;
            this.chkPolizaDia.IsChecked = false;
            this.PolizaActual.Estado = chkPolizaEjercicio.IsChecked ? enumEstadoPoliza.Ejercicio : enumEstadoPoliza.Dia;
            if (this.chkPolizaModelo.IsChecked)
            {
                this.chkPolizaModelo.IsChecked = false;
            }
            AntesGrabarEntidad();
        }

        /// <summary>
        /// With a requested id the entry is fetched through ctrlAP. Otherwise the screen restores
        /// the last date typed and its month tab, picks the company from that record, selects the
        /// first branch, rebuilds the account structure, then sets the state and asks for the next
        /// number.
        /// </summary>
        private void FormComplete()
        {

            if (this._idCapturaPoliza > 0)
            {
                this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Preferente, 0, "", busy_captura_poliza, null, this._idCapturaPoliza);
            }
            else
            {
                int _idEmpresa = this._principal.DatosConexion.idEmpresa;

                rptContabilidadUltimaFechaUI _ultimaFechaTecleada = Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
                this.txtFecha.Fecha = _ultimaFechaTecleada.FechaDia;
                this.tcMeses_action = true;
                // tcMeses_action stays true around the tab selection so SelectionChanged does not
                // start a search at this point.
                this.SeleccionarTabMes(_ultimaFechaTecleada.FechaDia.Value);
                this.tcMeses_action = false;

                // The stored company is a numeric key compared with ClaveNumero, not with Id.
                // Without a parseable value or a match, the company from the connection data
                // stays. The loop does not break, so the last match wins.
                if (!String.IsNullOrEmpty(_ultimaFechaTecleada.Empresa))
                {
                    int _idEmpresaTemp = 0;
                    if (Int32.TryParse(_ultimaFechaTecleada.Empresa, out _idEmpresaTemp))
                    {
                        foreach (ConsultaGenerica _empresa in this.cboEmpresa.ListaItems)
                        {
                            if (_empresa.ClaveNumero == _idEmpresaTemp)
                            {
                                _idEmpresa = _empresa.Id;
                            }
                        }
                    }
                }
                this.cboEmpresa.SelectedId = _idEmpresa;
                this.cboSucursal.ItemsSource = this._principal.ObtenerSucursalesCombo(_idEmpresa);
                foreach (ConsultaGenerica _sucursal in this.cboSucursal.ListaItems)
                {
                    this.cboSucursal.SelectedId = _sucursal.Id;
                    break;
                }

                this.ctrlCaptura.ReiniciarEstructuraCtrlNivel(_idEmpresa, 0, (sss, aaa) =>
                {
                    this.busy_captura_poliza.IsBusy = false;
                    this.ctrlCaptura.Rfc = ((ConsultaGenerica)this.cboEmpresa.SelectedItem).Extra.Split(' ')[0];

                    // Día (1) for users without Ejercicio permission, Ejercicio (0) otherwise. The
                    // false argument skips the search; the next number is requested instead.
                    this.SeleccionarEstadoPoliza(this._principal.PermisosUsuario.NoModificarPolizaEjercicio ? 1 : 0, false);
                    this.BuscarClaveSiguientePoliza();
                });
                busy_captura_poliza.IsBusy = true;
            }
            busy_captura_poliza.IsBusy = true;
        }

        #region EXTRA LIBRO

        /// <summary>
        /// Company, branch, type and number must all be set. Each missing one shows an alert and
        /// focuses that field before the confirmation is asked.
        /// </summary>
        void lnkGenerarPolizaExtraLibroAcumulada_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (this.cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar la Empresa.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboEmpresa.Foco();
                });
                return;
            }

            if (this.cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar la Sucursal.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboSucursal.Foco();
                });
                return;
            }

            if (this.cboTipoPoliza.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar el Tipo de Póliza.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboTipoPoliza.Foco();
                });
                return;
            }

            if (String.IsNullOrEmpty(this.txtNumero.Text))
            {
                CajaAlerta.Mostrar("Debe Indicar el Número de Póliza.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtNumero.Foco();
                });
                return;
            }

            CajaAlerta.Mostrar(string.Format("¿Desea Generar la Poliza ExtraLibro como {0}{1} con fecha {2}?",
                PolizaActual.TipoPoliza.Clave, PolizaActual.Clave, PolizaActual.Fecha.ToString("dd/MM/yyyy")), enumTipoAlerta.Pregunta,
                enumTipoSecuenciaBotones.SiNo, (ss, aa) => 
                {
                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Aceptar)
                    {
                        GenerarPolizaExtraLibroAcumulada();
                    }
                    return;
                });
        }

        /// <summary>
        /// Posts the current entry as Base64-encoded JSON. On success the server message is the new
        /// entry id, which is loaded and bound.
        /// </summary>
        private void GenerarPolizaExtraLibroAcumulada()
        {
            String _strEntity;

            _strEntity = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(this.PolizaActual);
            _strEntity = VelleLio.Silverlight.Base.Security.Base64Encode(_strEntity);

            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Contabilidad/GenerarPolizaExtraLibro",
                Params = new Dictionary<string, Object>()
                {
                    {"strEntity", _strEntity }
                }
            };
            _request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    busy_captura_poliza.IsBusy = false;
                    ServerResult _sr = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (_sr.success)
                    {
                        int _idNuevaCapturaPoliza = Convert.ToInt32(_sr.message);
                        Servicios.ServiciosCapturaPoliza.BuscarPolizaId(_idNuevaCapturaPoliza, (bs, ba) =>
                        {
                            busy_captura_poliza.IsBusy = false;
                            this.AsignarResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)bs);
                        });
                        busy_captura_poliza.IsBusy = true;
                    }
                }
            };
            _request.Request();

            busy_captura_poliza.IsBusy = true;
            return;
        }
        #endregion

        #region IMPORTACIONES
        /// <summary>
        /// Uploads one chosen CSV to the server's upload endpoint, with the file name escaped into
        /// the query, then starts the import once the upload stream is written.
        /// </summary>
        private void AbrirImportacion()
        {
            OpenFileDialog opf = new OpenFileDialog();
            opf.Multiselect = false;
            opf.Filter = "Archivo plano separado por comas CSV(*.csv)|*.csv";

            if (opf.ShowDialog().Value)
            {
                WebClient client = new WebClient();

                client.OpenWriteCompleted += (s, a) =>
                {
                    PushData(opf.File.OpenRead(), a.Result);
                    // Closing the request stream ends the upload body; the import request is sent
                    // right after.
                    a.Result.Close();
                    ProcesoImportar();
                };

                UriBuilder _uri = new UriBuilder(VelleLio.Silverlight.Base.Tools.ServerUri() + "Config/FileUploadMethod");
                _uri.Query = "sessionId=file" + "&Filename=" + Uri.EscapeDataString(opf.File.Name);
                client.OpenWriteAsync(_uri.Uri);
            }
        }

        /// <summary>
        /// Asks the server to import the file already uploaded: TipoCatalogo 18 for the
        /// transactions pass, 10 otherwise, with existing records kept. errorLog is
        /// "relativePath|Base64 text": the path is joined to the server uri and the text decoded
        /// for the result popup.
        /// </summary>
        private void ProcesoImportar()
        {
            busy_captura_poliza.IsBusy = true;
            ImportarCatalogoUI _import = new ImportarCatalogoUI()
            {
                IdAccion = 0,
                NombreTabla = "",
                ImportarTabla = false,
                ImportarCatalogo = true,
                TipoCatalogo = this._esArchivoTransaccion ? 18 : 10,
                FileString = "",
                FechaAplicacion = DateTime.Now,
                NoEliminarRegistros = true,
                SoloEliminarRegistros = false,
                ActualizarRegistroExistente = false
            };
            string strEntity = VelleLio.Silverlight.Base.Security.Base64Encode(
                VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_import));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Utilerias/ImportDataFromFile",
                Params = new Dictionary<string, Object>()
                {
                    {"strEntity", strEntity }
                }
            };
            _request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult _sr = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (_sr.success)
                    {
                        busy_captura_poliza.IsBusy = false;
                        if (!String.IsNullOrEmpty(_sr.errorLog))
                        {
                            String path = VelleLio.Silverlight.Base.Tools.ServerUri() + _sr.errorLog.Split('|')[0];
                            PopupResultadoImportarExportar _pr = new PopupResultadoImportarExportar(
                                VelleLio.Silverlight.Base.Security.Base64Decode(_sr.errorLog.Split('|')[1]), path, "Resultado de Importación");
                            _pr.Show();
                        }
                        else
                        {
                            // A clean first pass offers the transactions import, which reruns
                            // AbrirImportacion with the flag set. A clean second pass ends by
                            // reloading the current entry through MetodoDeshacer.
                            if (!this._esArchivoTransaccion)
                            {
                                CajaAlerta.Mostrar("El proceso se ha completado satisfactoriamente.¿Desea importar el archivo de transacciones?"
                                    , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo, (sss, aaa) => 
                                    {
                                        if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.Aceptar)
                                        {
                                            this._esArchivoTransaccion = true;
                                            AbrirImportacion();
                                        }
                                        return;
                                    });
                            }
                            else
                            {
                                CajaAlerta.Mostrar("El proceso se ha completado satisfactoriamente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ts, ta) =>
                                {
                                    this.MetodoDeshacer();
                                });
                            }
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(_sr.message);
                    }
                    busy_captura_poliza.IsBusy = false;
                }
            };
            _request.Request();
        }

        /// <summary>
        /// Copies in 4096-byte blocks until Read returns 0. Neither stream is closed here; the
        /// caller closes output.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            byte[] _bytes = new byte[4096];
            int _count;
            while ((_count = input.Read(_bytes, 0, _bytes.Length)) != 0)
            {
                output.Write(_bytes, 0, _count);
            }
        }
        #endregion

        /// <summary>
        /// Replaces the bound entry with a blank one built from the header controls, points the
        /// grid at its row list and unlocks editing.
        /// </summary>
        private void LimpiarPoliza()
        {
            this.ComprobanteActual = NuevaCapturaPoliza();
            this.ctrlCaptura.FuenteDatos = this.ComprobanteActual.CapturaPolizaDetalle;
            DesbloquearPoliza();
        }

        #region GUARDAR

        /// <summary>
        /// Only an unsaved entry (Id 0) is sent. The returned Id, Clave and InformacionGenerica are
        /// written into ctrlAP.Entidad, and Id and InformacionGenerica into PolizaActual. The
        /// callback runs once the entry has an id, immediately if it already had one.
        /// </summary>
        private void GuardarCapturaPolizaEncabezado(EventHandler _callback = null)
        {
            if (this.PolizaActual.Id == 0)
            {

                SuperADMINISTRADOR.UI.Core.CapturaPoliza _pol = this.PolizaActual;
                _pol.Estado = this.ObtenerEstadoPoliza();
                // The date is also stored split into year, month and day fields, as every save
                // path here does.
                _pol.FechaAnio = _pol.Fecha.Year;
                _pol.FechaMes = _pol.Fecha.Month;
                _pol.FechaDia = _pol.Fecha.Day;
                Servicios.ServiciosCapturaPoliza.GuardarCapturaPolizaEncabezado(_pol, (gs, ga) =>
                {
                    SuperADMINISTRADOR.UI.Core.CapturaPoliza _polizaGuardada = (SuperADMINISTRADOR.UI.Core.CapturaPoliza)gs;
                    ((SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.ctrlAP.Entidad).Id = _polizaGuardada.Id;
                    ((SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.ctrlAP.Entidad).Clave = _polizaGuardada.Clave;
                    ((SuperADMINISTRADOR.UI.Core.CapturaPoliza)this.ctrlAP.Entidad).InformacionGenerica = _polizaGuardada.InformacionGenerica;
                    this.PolizaActual.Id = _polizaGuardada.Id;
                    this.PolizaActual.InformacionGenerica = _polizaGuardada.InformacionGenerica;
                    if (_callback != null) { _callback(null, new EventArgs()); }
                });
            }
            else
            {
                if (_callback != null) { _callback(null, new EventArgs()); }
            }
        }
        #endregion

        #region ELIMINAR
        /// <summary>
        /// Only saved entries can be deleted, and not while the lock banner shows the minimum-date
        /// message. After a confirmed, successful delete the screen jumps to the last entry (mode
        /// 4); a failure shows the server message.
        /// </summary>
        private void CapturadePolizas_btnEliminar_onClick(object sender, EventArgs e)
        {
            if (this.PolizaActual.Id > 0)
            {

                if (this.gridMensaje.Visibility == System.Windows.Visibility.Visible)
                {
                    CajaAlerta.Mostrar("No se puede eliminar la Póliza. " + this._principal.MensajeFechaMinimaContabilidad);
                    return;
                }

                CajaAlerta.Mostrar(String.Format("¿Esta seguro de Eliminar la Póliza: {0}{1}?", this.PolizaActual.TipoPoliza.Clave, this.PolizaActual.Clave),
                    enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                    {
                        if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                        {
                            AjaxRequest _ajax = new AjaxRequest();
                            _ajax.Uri = "Contabilidad/EliminarCapturaPoliza";
                            _ajax.Params = new Dictionary<string, Object>()
                     {
                        {"strObj", VelleLio.Silverlight.Base.Security.Base64Encode( VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(this.PolizaActual)) }
                     };
                            _ajax.AjaxResponse = (ss, aa) =>
                            {
                                if (aa.Error == null)
                                {
                                    ServerResult sr = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                    if (sr.success)
                                    {
                                        this.BuscarPoliza(4);
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, null);
                                    }
                                }
                            };
                            _ajax.Request();
                        }
                    }
                );
            }
        }
        #endregion

        #region IMPRIMIR
        /// <summary>
        /// A saved entry is required. Every row must have an account, and unequal totals ask for
        /// confirmation before the server print starts.
        /// </summary>
        private void Imprimir()
        {
            if (_imprimiendo) return;
            if (PolizaActual.Id == 0)
            {
                CajaAlerta.Mostrar("Primero debe de Guardar la Póliza para poder Imprimir.");
                return;
            }

            EventHandler _callback = (ss, aa) =>
            {
                // SumarTotalCapturado returns cargos minus abonos, so any nonzero result, positive
                // or negative, means unbalanced.
                if (SumarTotalCapturado() != 0)
                {
                    CajaAlerta.Mostrar("Los Cargos y los Abonos no son Iguales, ¿Desea continuar con la impresión?",
                        enumTipoAlerta.Pregunta,enumTipoSecuenciaBotones.SiNo,(s,a)=> 
                        {
                                if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                                {
                                    this.ImprimirServidor();
                                    this.busy_captura_poliza.IsBusy = true;
                                    this._imprimiendo = true;
                                }
                            });
                }
                else
                {
                    ImprimirServidor();
                    busy_captura_poliza.IsBusy = true;
                    _imprimiendo = true;
                }
            };

                ValidarRenglonesCuenta(_callback);
        }

        /// <summary>
        /// Counts rows from 1. The first row without an account shows its number, selects it and
        /// stops; the callback runs only when every row has one, and at once for an empty list.
        /// Example: the third row lacks an account, so the alert says 3 and row 3 is selected.
        /// </summary>
        private void ValidarRenglonesCuenta(EventHandler callback)
        {
            ListaCapturaPolizaDetalle _ListaCapturaPolizaDetalle = this.ctrlCaptura.FuenteDatos;
            int _ren = 1;
            foreach (CapturaPolizaDetalle _CapturaPolizaDetalle in _ListaCapturaPolizaDetalle)
            {
                if (_CapturaPolizaDetalle.CuentaContable == null)
                {
                    CajaAlerta.Mostrar("No tiene una Cuenta Contable en el renglón: " + _ren.ToString("#,##0"),enumTipoAlerta.Exclamacion,enumTipoSecuenciaBotones.Aceptar,(s,a)=> 
                    {
                        this.ctrlCaptura.SeleccionarRenglon(_ren);
                    });
                    return;
                }
                _ren++;
            }
            callback(null, new EventArgs());
        }

        /// <summary>
        /// Copies the grid rows and state into the entry, saves it, then asks the server to print
        /// it by id with the two print options. The print callback clears busy and _imprimiendo.
        /// </summary>
        private void ImprimirServidor()
        {
            ObtenerPolizaParaGuardar(true);
            bool _eliminarAuxDetalle = false;
            Servicios.ServiciosCapturaPoliza.GuardarActualizarCapturaPoliza((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ctrlAP.Entidad, (s, a) =>
            {
                Servicios.ServiciosCapturaPoliza.ImprimirCapturaPoliza(PolizaActual.Id, chkNoImprimirCapturaSAT.IsChecked, this.chkImprimirDatosDIOT.IsChecked, (ss, aa) =>
                {
                    busy_captura_poliza.IsBusy = false;
                    _imprimiendo = false;
                });
                return;
            }, 0, _eliminarAuxDetalle);
        }
        #endregion
        #endregion
        #region METODOS
        /////////////BARRA BOTONES/////////////
        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        /// <summary>
        /// Expects the button content to be a StackPanel and swaps its background between the
        /// lgbBase_over and lgbBase brushes from page resources.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel _sp = (StackPanel)btn.Content;
            string recurso = seleccionado ? "lgbBase_over" : "lgbBase";
            var linearGradientBrush = (LinearGradientBrush)this.Resources[recurso];
            _sp.Background = linearGradientBrush;
        }

        void CapturadePolizas_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            MetodoNuevaCaptura(Convert.ToBoolean(sender));
        }

        /// <summary>
        /// The next number is fetched first and written into txtNumero, so NuevaCapturaPoliza reads
        /// it. When not clearing, the current entry is reused with its own and its rows' ids
        /// zeroed, so saving it creates a duplicate.
        /// </summary>
        private void MetodoNuevaCaptura(bool _limpiandoDatos)
        {
            BuscarClaveSiguientePoliza((s, a) =>
            {
                SuperADMINISTRADOR.UI.Core.CapturaPoliza _cp = new SuperADMINISTRADOR.UI.Core.CapturaPoliza();
                if (_limpiandoDatos)
                {
                    _cp = NuevaCapturaPoliza();
                }
                else
                {
                    _cp = PolizaActual;
                    _cp.Id = 0;
                    foreach (var _detalladodep in _cp.CapturaPolizaDetalle)
                    {
                        _detalladodep.Id = 0;
                        _detalladodep.CapturaPoliza = null;
                    }
                }
                ResultadoBusqueda(_cp);
            }
            );
        }

        /// <summary>
        /// A non-numeric number field becomes 1 (for example, blank gives 1). An empty date control
        /// is set to now as a side effect before the entry is built from the combos and checkboxes.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.CapturaPoliza NuevaCapturaPoliza()
        {
            int _clave = 1;
            if (!Int32.TryParse(this.txtNumero.Text, out _clave))
            {
                _clave = 1;
            }

            if (!this.txtFecha.Fecha.HasValue)
            {
                this.txtFecha.Fecha = DateTime.Now;
            }

            return new SuperADMINISTRADOR.UI.Core.CapturaPoliza()
            {
                Empresa = new EmpresaDTO() { Id = this.cboEmpresa.SelectedId },
                Sucursal = new SucursalDTO() { Id = this.cboSucursal.SelectedId },
                TipoPoliza = new TipoPoliza() { Id = this.cboTipoPoliza.SelectedId },
                Clave = _clave,
                Fecha = this.txtFecha.Fecha.Value,
                Estado = ObtenerEstadoPoliza()
            };
        }
        private void ModoBloqueoCaptura(bool _Desbloqueo)
        {
            // true enables, false disables this fixed set of header controls.
            List<ControlBase> _modoBloqueoCaptura = new List<ControlBase>() { 
                this.cboEmpresa, this.cboSucursal, this.cboTipoPoliza, this.txtNumero, this.txtFecha, this.chkPolizaEjercicio, this.chkPolizaDia, this.chkPolizaModelo
            };

            foreach (ControlBase _control in _modoBloqueoCaptura)
            {
                _control.IsEnabled = _Desbloqueo;
            }
        }

        /// <summary>
        /// Grid editing ends first. Nothing else happens while code is selecting the tab or a
        /// specific entry id is pending. Tabs 1 to 12 move the date to day 1 of that month in the
        /// same year (index 4 gives April 1), only after the first load. Tab 0 gives January 1 and
        /// tab 13 gives December 31. A search follows.
        /// </summary>
        void tcMeses_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.ctrlCaptura.TerminarEdicion();

            if (!tcMeses_action && this._idCapturaPoliza == 0)
            {
                if (_cargo && this.tcMeses.SelectedIndex != 0 && this.tcMeses.SelectedIndex != 13)
                {
                    if (this.cboTipoPoliza.SelectedId == 0)
                    {
                        this.cboTipoPoliza.SeleccionarPrimerItem();
                    }
                    if (this.txtNumero.Text == "")
                    {
                        txtNumero.Text = "1";
                    }
                    this.txtFecha.Fecha = new DateTime(this.txtFecha.Fecha.Value.Year, this.tcMeses.SelectedIndex, 1);
                }

                if (this.tcMeses.SelectedIndex == 0)
                {
                    this.txtFecha.Fecha = new DateTime(this.txtFecha.Fecha.Value.Year, 1, 1);
                }
                if (this.tcMeses.SelectedIndex == 13)
                {
                    this.txtFecha.Fecha = new DateTime(this.txtFecha.Fecha.Value.Year, 12, 31);
                }
                this.BuscarPoliza();
            }
        }
        //////////////////////////////////////////////

        private void InicializarAP()
        {
            // ctrlAP works on CapturaPoliza entities with Clave as the key property, bound to
            // txtNumero.
            ctrlAP.Busy = this.busy_captura_poliza;
            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.CapturaPoliza);
            ctrlAP.TipoEntidadLista = typeof(ListaCapturaPoliza);
            ctrlAP.ControlFoco = "txtNumero";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ControlClave = "txtNumero";
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                this.txtConcepto.Focus();
            };
            ctrlAP.ResultadoBusqueda += (s, a) => { ctrlAP_ResultadoBusqueda(); };
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => { BusquedaGenerica(); };
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.DespuesGrabarEntidad += (s, a) => { ctrlAP_DespuesGrabarEntidad(); };

        }

        /// <summary>
        /// After a save, records the entry's month, year and company key as the last date typed,
        /// which FormComplete and ValidarFechaProceso read back.
        /// </summary>
        void ctrlAP_DespuesGrabarEntidad()
        {
            Servicios.ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(this.PolizaActual.FechaMes, this.PolizaActual.FechaMes, this.PolizaActual.FechaAnio, ((ConsultaGenerica)this.cboEmpresa.SelectedItem).Clave);
        }

        private void ctrlAP_ResultadoBusqueda()
        {
            // After a header-only save just the new Id is copied into the bound entry; any other
            // result is fully displayed.
            if (_tipoSubmit == enumTipoSubmitCapturaPoliza.GuardarEncabezado)
            {
                this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                this.PolizaActual.Id = ((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ctrlAP.Entidad).Id;
            }
            else
            {
                ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ctrlAP.Entidad);
            }
        }

        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            AntesGrabarEntidad();
        }

        #region BUSQUEDAS
        /// <summary>
        /// Requires an entry type. The type's Extra field is parsed as the numbering mode for the
        /// search window, and the picked entry is displayed.
        /// </summary>
        private void BusquedaGenerica()
        {
            if (this.cboTipoPoliza.SelectedId > 0)
            {
                int iniciaNumeracion = Convert.ToInt32(((ConsultaGenerica)this.cboTipoPoliza.SelectedItem).Extra);
                Servicios.ServiciosCapturaPoliza.MostrarBusquedaGenerica(this.cboTipoPoliza.SelectedId, this.ObtenerEstadoPoliza(),
                    this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, iniciaNumeracion, (System.DateTime)this.txtFecha.Fecha,
                    this.txtNumero, (ss, aa) =>
                    {
                        this.ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ss);
                    });
            }
            else
            {
                CajaAlerta.Mostrar("Seleccione primero un tipo de póliza.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.cboTipoPoliza.Foco();
                });
            }
        }

        private string HQLFiltroFechaTipoPoliza(int _iniciaNumeracion, DateTime _fecha)
        {
            DateTime? _fechaInicio = new DateTime?();
            DateTime? _fechaFin = new DateTime?();
            StringBuilder _sbWhere = new StringBuilder();

            enumEstadoPoliza _est = ObtenerEstadoPoliza();

            if (_est == enumEstadoPoliza.Ejercicio || _est == enumEstadoPoliza.Dia)
            {
                switch (_iniciaNumeracion)
                {
                    case (int)enumIniciaNumeracion.Mensual:
                        _fechaInicio = new DateTime(_fecha.Year, _fecha.Month, 1);
                        _fechaFin = new DateTime(_fecha.Year, _fecha.Month, DateTime.DaysInMonth(_fecha.Year, _fecha.Month));
                        break;
                    case (int)enumIniciaNumeracion.Anual:
                        _fechaInicio = new DateTime(_fecha.Year, 1, 1);
                        _fechaFin = new DateTime(_fecha.Year, 12, 31);
                        break;
                }

                if (_fechaInicio.HasValue && _fechaFin.HasValue)
                {
                    _sbWhere.Append(string.Format("and ( convert(varchar,obj.Fecha,112)>='{0}' and convert(varchar,obj.Fecha,112)<='{1}' ) ",
                        _fechaInicio.Value.ToString("yyyyMMdd"), _fechaFin.Value.ToString("yyyyMMdd")));
                }
            }
            else if (_est == enumEstadoPoliza.Apertura || _est == enumEstadoPoliza.Cierre)
            {
                _sbWhere.Append(string.Format("and Year(obj.Fecha) = {0}) ", _fecha.Year));
            }

            return _sbWhere.ToString();
        }
        /// <summary>
        /// Chain: minimum-date check (its bool arrives as ss), then the processing-period check,
        /// then the concept, the Ejercicio permission and the totals. _callback runs only at the
        /// end of ValidarTotalPoliza.
        /// </summary>
        private void ValidarAntesGrabar(EventHandler _callback)
        {
            this._principal.ValidarFechaMinimaProcesoContabilidad(this.PolizaActual.Fecha, this.cboEmpresa.SelectedId, (ss, aa) =>
            {
                this.ValidarFechaProceso((vs, va) =>
                {
                    bool _poder = (bool)ss;

                    if (_poder && String.IsNullOrEmpty(this.txtConcepto.Text))
                    {
                        _poder = false;
                        CajaAlerta.Mostrar("No ha indicado un Concepto para la Póliza.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.txtConcepto.Foco();
                        });
                    }
                    else
                    {
                        // Without Ejercicio permission the state is switched to Día and that
                        // checkbox disabled. Saving continues only if the user accepts; otherwise
                        // focus returns to the concept.
                        if (this._principal.PermisosUsuario.NoModificarPolizaEjercicio && this.chkPolizaEjercicio.IsChecked)
                        {
                            this.chkPolizaEjercicio.IsChecked = false;
                            this.chkPolizaEjercicio.IsEnabled = false;
                            this.chkPolizaDia.IsChecked = true;
                            CajaAlerta.Mostrar("Se Cambio a Póliza del Día ya que no cuenta con permisos para Pólizas del Ejercicio. ¿desea continuar guardando como del día?"
                                , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                                {
                                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                                    {
                                        this.ValidarTotalPoliza(_callback);
                                    }
                                    else
                                    {
                                        this.txtConcepto.Foco();
                                    }
                                }
                                );
                        }
                        else
                        {
                            this.ValidarTotalPoliza(_callback);
                        }
                    }

                }
                );
            }
            ,true);
        }

        /// <summary>
        /// After validation, grid rows are copied into the entry and ctrlAP.Entidad is saved. The
        /// saved entity replaces it, and unless this was a header save it is redisplayed with
        /// _tipoSubmit set to GuardarPoliza (Imprimir is kept so the display starts the print).
        /// </summary>
        private void AntesGrabarEntidad()
        {
            ValidarAntesGrabar((ss, aa) =>
            {
                    this.ObtenerPolizaParaGuardar();
                        this.busy_captura_poliza.IsBusy = true;
                        String _strPoliza = JsonManager.ConvertObjectToJSON(this.ctrlAP.Entidad);
                        Servicios.ServiciosCapturaPoliza.GuardarActualizarCapturaPoliza((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ctrlAP.Entidad, (gs, ga) =>
                        {
                            busy_captura_poliza.IsBusy = false;
                            this.Barra.ModificarBarra(false);
                            ctrlAP.Entidad = (SuperADMINISTRADOR.UI.Core.CapturaPoliza)gs;
                            if (_tipoSubmit == enumTipoSubmitCapturaPoliza.GuardarEncabezado)
                            {
                                this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                                this.PolizaActual.Id = ((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ctrlAP.Entidad).Id;
                            }
                            else
                            {
                                if (_tipoSubmit != enumTipoSubmitCapturaPoliza.Imprimir) { _tipoSubmit = enumTipoSubmitCapturaPoliza.GuardarPoliza; }
                                this.ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ctrlAP.Entidad);
                            }
                        },0,true);
            });
        }

        /// <summary>
        /// Rows come from the grid, state from the checkboxes and tab, and the date is split into
        /// year, month and day before any save.
        /// </summary>
        private void ObtenerPolizaParaGuardar(bool paraImprimir = false)
        {
            this.PolizaActual.CapturaPolizaDetalle = this.ctrlCaptura.FuenteDatos;
            this.PolizaActual.Estado = ObtenerEstadoPoliza();
            this.PolizaActual.FechaAnio = this.PolizaActual.Fecha.Year;
            this.PolizaActual.FechaMes = this.PolizaActual.Fecha.Month;
            this.PolizaActual.FechaDia = this.PolizaActual.Fecha.Day;
        }

        /// <summary>
        /// An entry with both totals at zero passes. Unequal totals (for example, cargos 100 and
        /// abonos 90) are refused when the company configuration or user permission forbids it, or
        /// else need confirmation. Equal totals pass.
        /// </summary>
        private void ValidarTotalPoliza(EventHandler callback)
        {
            this.SumarTotalCapturado();
            if (abonos != 0 || cargos != 0)
            {
                if (abonos != cargos)
                {
                    if (this.Configuracion.NoPolizaDescuadrada || this._principal.PermisosUsuario.NoGuardarPolizasDescuadradas)
                    {
                        CajaAlerta.Mostrar("La Póliza no esta Cuadrada, Favor de Revisar antes de Guardar!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            this.txtConcepto.Foco();
                        });
                    }
                    else
                    {
                        CajaAlerta.Mostrar("El total de los Cargos de la Póliza no son iguales a los Abonos, ¿Desea Continuar?", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                        {
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                            {
                                callback(null, new EventArgs());
                            }
                        });
                    }
                }
                else
                {
                    callback(null, new EventArgs());
                }
            }
            else
            {
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Company, branch, type, date and state must be set; each missing one alerts and focuses
        /// its control. The number returned is written to txtNumero. With a callback the number is
        /// passed as a string and focus is left alone; otherwise the number field is focused with
        /// its text selected.
        /// </summary>
        private void BuscarClaveSiguientePoliza(EventHandler _callBack = null)
        {
            if (this.cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Seleccionar una Empresa.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.cboEmpresa.Foco();
                });
                return;
            }

            if (this.cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Seleccionar una Sucursal.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.cboSucursal.Foco();
                });
                return;
            }

            if (this.cboTipoPoliza.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Seleccionar un Tipo de Póliza.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.cboTipoPoliza.Foco();
                });
                return;
            }

            if (!this.txtFecha.Fecha.HasValue)
            {
                CajaAlerta.Mostrar("Debe Indicar una Fecha.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.txtFecha.Foco();
                });
                return;
            }

            enumEstadoPoliza _est = this.ObtenerEstadoPoliza();
            if (_est == enumEstadoPoliza.Ninguno)
            {
                CajaAlerta.Mostrar("Debe Indicar un estado de Póliza.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    this.chkPolizaEjercicio.Foco();
                });
                return;
            }

            Servicios.ServiciosCapturaPoliza.BuscarClaveSiguientePoliza(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId,
                this.cboTipoPoliza.SelectedId, this.txtFecha.Fecha.Value, this.ObtenerEstadoPoliza(), (s, a) =>
                {
                    this.busy_captura_poliza.IsBusy = false;
                    int _clave = Convert.ToInt32(s);
                    this.txtNumero.Text = _clave.ToString();
                    if (_callBack != null)
                    {
                        _callBack(_clave.ToString(), new EventArgs());
                        return;
                    }
                    this.txtNumero.Foco();
                    this.txtNumero.Seleccionar(0, this.txtNumero.Text.Length);
                }, 1
                );
            this.busy_captura_poliza.IsBusy = true;
        }
        /// <summary>
        /// Mode 0 looks up the exact key, modes 1 to 4 navigate. The criteria come from the
        /// controls, with a non-numeric number read as 1. The call is ignored while a search is
        /// pending. A result goes through ValidarFechaProceso before the callback or the default
        /// display, so a period mismatch drops it.
        /// </summary>
        private void BuscarPoliza(int _tipoBusqueda = 0, EventHandler _callback = null)
        {
            if (!_buscando)
            {
                if (this.cboTipoPoliza.SelectedId == 0)
                {
                    this.cboTipoPoliza.SeleccionarPrimerItem();
                }

                int _clave = 0;
                if (!Int32.TryParse(this.txtNumero.Text, out _clave))
                {
                    _clave = 1;
                }

                if (this.cboTipoPoliza.SelectedId > 0)
                {
                    this.busy_captura_poliza.IsBusy = true;
                    SuperADMINISTRADOR.UI.Core.CapturaPoliza _itemBuscar = new SuperADMINISTRADOR.UI.Core.CapturaPoliza()
                    {
                        Empresa = new EmpresaDTO() { Id = this.cboEmpresa.SelectedId },
                        Sucursal = new SucursalDTO() { Id = this.cboSucursal.SelectedId },
                        TipoPoliza = new TipoPoliza() { Id = this.cboTipoPoliza.SelectedId },
                        Clave = _clave,
                        Fecha = (DateTime)this.txtFecha.Fecha,
                        Estado = this.ObtenerEstadoPoliza(),
                        FechaAnio = this.txtFecha.Fecha.Value.Year,
                        FechaMes = this.txtFecha.Fecha.Value.Month,
                        FechaDia = this.txtFecha.Fecha.Value.Day
                    };

                    if (_tipoBusqueda > 0 && _tipoBusqueda < 5)
                    {
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.BarraBotonesNavegacion;
                    }

                    Servicios.ServiciosCapturaPoliza.BuscarPoliza(_tipoBusqueda, _itemBuscar, (ss, aa) =>
                    {
                        this._buscando = false;
                        this.ValidarFechaProceso((vs, va) =>
                        {
                            if (_callback != null)
                            {
                                _callback(ss, new EventArgs());
                            }
                            else
                            {
                                ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ss);
                            }
                        });
                    });
                    _buscando = true;
                }
                else
                {
                    this.cboTipoPoliza.Foco();
                }
            }
        }

        /// <summary>
        /// Resets the bar, re-enables the header and shows the server's entry count. Cheque and
        /// purchase shortcuts show only when linked. An unsaved result (Id 0) gets missing company,
        /// branch, date, type and rows filled from the controls. A different company rebuilds the
        /// account structure and combos before binding.
        /// </summary>
        private void ResultadoBusqueda(SuperADMINISTRADOR.UI.Core.CapturaPoliza _ent, EventHandler _callback = null)
        {
            this.Barra.ModificarBarra(false);
            ModoBloqueoCaptura(true);
            PaginaBase.MostrarRegistros = true;
            // With the "#,##" format a count of 0 shows as an empty number, and 1234 shows with a
            // group separator.
            this.PaginaBase.CajaTotalRegistros.Text = String.Format("Registros: {0}", _ent.TotalPolizas.ToString("#,##"));
            this.PaginaBase.EsNuevoRegistro = false;

            this.btnCheques.Visibility = _ent.IdCheque > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            string _nombreImagen = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnu" + (_ent.TipoChequera == 1 ? "Emisión%20Comprobantes%20de%20Cheques.png" : "Realizar%20Transferencia.png");
            this.imgCheTrans.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri( _nombreImagen, UriKind.RelativeOrAbsolute));
            this.lblCheTrans.Text = _ent.TipoChequera == 1 ? "Emisión Comp. de Cheques"  : "Realizar Transferencia";   

            this.btnCompras.Visibility = _ent.IdCompra > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            int _idEmpresa = _ent.Id != 0 ? _ent.Empresa.Id : this.cboEmpresa.SelectedId;
            int _idSucursal = _ent.Id != 0 ? _ent.Sucursal.Id : cboSucursal.SelectedId;

            if (_ent.Id == 0)
            {
                _ent.Empresa = new EmpresaDTO() { Id = _idEmpresa };
                _ent.Sucursal = new SucursalDTO() { Id = _idSucursal };
                if (_ent.Fecha == DateTime.MinValue)
                {
                    _ent.Fecha = DateTime.Now;
                }
                if (_ent.TipoPoliza == null)
                {
                    _ent.TipoPoliza = new TipoPoliza() { Id = this.cboTipoPoliza.SelectedId };
                }
                if (_ent.CapturaPolizaDetalle == null)
                {
                    _ent.CapturaPolizaDetalle = new ListaCapturaPolizaDetalle();
                }
                PaginaBase.EsNuevoRegistro = true;
            }

            if (this.cboEmpresa.SelectedId != _ent.Empresa.Id)
            {
                busy_captura_poliza.IsBusy = true;
                this.ctrlCaptura.ReiniciarEstructuraCtrlNivel(_ent.Empresa.Id, _ent.Sucursal.Id, (s, a) =>
                {
                    this.cboEmpresa.SelectedId = _ent.Empresa.Id;
                    this.cboSucursal.ItemsSource = this._principal.ObtenerSucursalesCombo(this.cboEmpresa.SelectedId);
                    this.cboSucursal.SelectedId = _ent.Sucursal.Id;
                    busy_captura_poliza.IsBusy = false;
                    AsignarResultadoBusqueda(_ent);
                });
            }
            else
            {
                AsignarResultadoBusqueda(_ent);
            }
        }
        /// <summary>
        /// The company configuration is loaded first. The entity is then bound to ctrlAP, the
        /// DataContext and the grid (blank rows removed). The month, Apertura or Cierre tab and the
        /// state checkbox are selected, the option links set, and focus routed by _tipoSubmit. The
        /// lock check against the minimum date runs last.
        /// </summary>
        private void AsignarResultadoBusqueda(SuperADMINISTRADOR.UI.Core.CapturaPoliza _ent)
        {
            Servicios.ServiciosCapturaPoliza.ObtenerCapturaPolizaConfiguracion(_ent.Empresa.Id, (cs, ca) =>
            {
                this._configuracion = (CapturaPolizaConfiguracion)cs;
                this.ctrlAP.Entidad = _ent;
                this.PolizaActual = _ent;
                this.ctrlCaptura.Rfc = ((ConsultaGenerica)this.cboEmpresa.SelectedItem).Extra.Split(' ')[0];
                this.ctrlCaptura.PolizaActual = this.PolizaActual;
                this.ctrlCaptura.FuenteDatos = fixClassGrid(_ent.CapturaPolizaDetalle);
                if (_ent.Estado != enumEstadoPoliza.Apertura && _ent.Estado != enumEstadoPoliza.Cierre)
                {
                    tcMeses_action = true;
                    this.SeleccionarTabMes(_ent.Fecha);
                    tcMeses_action = false;
                }
                else
                {
                    if (_ent.Estado == enumEstadoPoliza.Apertura)
                    {
                        this.tabApe.IsSelected = true;
                    }
                    else if (_ent.Estado == enumEstadoPoliza.Cierre)
                    {
                        this.tabCierre.IsSelected = true;
                    }
                }
                // The checkbox index is the state value minus one. Results outside 0 to 2 and 5
                // leave the checkboxes unchanged.
                this.SeleccionarEstadoPoliza((Int32)_ent.Estado - 1);
                this.SumarTotalCapturado();

                this.borderOpciones.Visibility = System.Windows.Visibility.Visible;
                // Copy-to-model shows for saved non-model entries and refresh only for saved Día
                // entries. The extra-libro generator shows only for unsaved entries when the
                // extra-libro option is visible, and header editing only for saved Ejercicio,
                // Apertura or Cierre entries.
                this.btnCopiarPolizasModelo.Visibility = (_ent.Id == 0 || ObtenerEstadoPoliza() == enumEstadoPoliza.Modelo) ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                this.btnActualizarMovimientos.Visibility = (_ent.Id != 0 && ObtenerEstadoPoliza() == enumEstadoPoliza.Dia) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                if (_ent.Id > 0)
                {
                    this.lnkGenerarPolizaExtraLibroAcumulada.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    if (this.chkPolizaExtraLibro.Visibility == System.Windows.Visibility.Visible)
                    {
                        this.lnkGenerarPolizaExtraLibroAcumulada.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                CambiarTitulo();
                this.btnEditar.Visibility = _ent.Id != 0 && (ObtenerEstadoPoliza() == enumEstadoPoliza.Ejercicio || ObtenerEstadoPoliza() == enumEstadoPoliza.Apertura || ObtenerEstadoPoliza() == enumEstadoPoliza.Cierre) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                this._idCapturaPoliza = 0;

                busy_captura_poliza.IsBusy = false;

                switch (_tipoSubmit)
                {
                    case enumTipoSubmitCapturaPoliza.Imprimir:
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                        this.Imprimir();
                        break;
                    // For Nueva and bar navigation the reset to Ninguno is delayed 100 ms, so the
                    // focus change made here still sees the old value.
                    case enumTipoSubmitCapturaPoliza.Nueva:
                        this.txtNumero.Foco(10);
                        Tools.TimerUnaSolaVez(100, (ss, aa) => { this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno; });
                        break;
                    case enumTipoSubmitCapturaPoliza.BusquedaPorNumero:
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                        this.txtNumero.CancelarNavegacion = false;
                        this.txtFecha.CancelarNavegacion = false;
                        this.txtFecha.Foco();
                        break;
                    case enumTipoSubmitCapturaPoliza.ControlAtrasNumero:
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                        this.txtNumero.CancelarNavegacion = false;
                        this.cboTipoPoliza.Foco(0);
                        break;
                    case enumTipoSubmitCapturaPoliza.ControlAtrasFecha:
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                        this.txtNumero.Foco(0);
                        break;
                    case enumTipoSubmitCapturaPoliza.BusquedaGeneria:
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                        break;
                    case enumTipoSubmitCapturaPoliza.BarraBotonesNavegacion:
                        if (_ent.Id == 0)
                        {
                            this.txtConcepto.Foco(10);
                        }
                        else
                        {
                            this.ctrlCaptura.Focus();
                        }
                        Tools.TimerUnaSolaVez(100, (ss, aa) => { this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno; });
                        break;
                    case enumTipoSubmitCapturaPoliza.GuardarPoliza:
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                        this.txtNumero.Foco();
                        break;
                    default:
                        this._tipoSubmit = enumTipoSubmitCapturaPoliza.Ninguno;
                        // The requested row's 0-based position is found and row position + 1 is
                        // selected, the same 1-based numbering ValidarRenglonesCuenta uses. For
                        // example, a match in the third row gives 2 and selects row 3. Without a
                        // match, the position equals the row count.
                        if (this._idCapturaPolizaDetalle > 0)
                        {
                            int _renSeleccionado = 0;
                            foreach (var _CapturaPolizaDetalle in _ent.CapturaPolizaDetalle)
                            {
                                if (_CapturaPolizaDetalle.Id == this._idCapturaPolizaDetalle)
                                {
                                    break;
                                }
                                _renSeleccionado++;
                            }
                            this._idCapturaPolizaDetalle = 0;
                            this.ctrlCaptura.SeleccionarRenglon(_renSeleccionado + 1);
                        }
                        else
                        {
                            this.txtConcepto.Foco();
                        }
                        break;
                }

                this._principal.ValidarFechaMinimaProcesoContabilidad(_ent.Fecha, _ent.Empresa.Id, (vfs, vfa) =>
                {
                    // A false result locks the concept and grid under the minimum-date message.
                    // Ejercicio entries are also locked, with their own message, for users without
                    // that permission.
                    Boolean _modoBloqueoCaptura = (Boolean)vfs;

                    this.DesbloquearPoliza(_modoBloqueoCaptura);
                    if (this._principal.PermisosUsuario.NoModificarPolizaEjercicio && _ent.Estado == enumEstadoPoliza.Ejercicio)
                    {
                        this.DesbloquearPoliza(false, "No cuenta con permisos para las Pólizas de Ejercicio");
                    }
                    return;
                }
                , false);
            });
        }

        private void CambiarTitulo()
        {
            ConsultaGenerica _item = (ConsultaGenerica)this.cboSucursal.SelectedItem;
            // "00#" pads the branch key to at least three digits: 7 becomes 007, 12 becomes 012,
            // and 1234 stays 1234.
            this.fsTitulo.Etiqueta = String.Format("Captura de Póliza: Sucursal: {0} {1}", _item.ClaveNumero.ToString("00#"), _item.Nombre);
        }

        /// <summary>
        /// When the last-date record restricts work to one period, the date's year and month as
        /// yyyyMM must equal the period start's. On a mismatch an alert is shown, the date is
        /// focused, and the callback never runs, so the caller's continuation stops there.
        /// </summary>
        private void ValidarFechaProceso(EventHandler callback = null)
        {
            rptContabilidadUltimaFechaUI _ultimaFecha = Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(this._principal);
            if (_ultimaFecha.TrabajarSoloEstePeriodo)
            {
                int _year = Convert.ToInt32(this.txtFecha.Fecha.Value.ToString("yyyyMM"));
                int _yearInicio = Convert.ToInt32(_ultimaFecha.FechaInicio.ToString("yyyyMM"));

                if (_year != _yearInicio)
                {
                    CajaAlerta.Mostrar(string.Format("La Fecha Indicada ({0}) es Diferente a la fecha del mes de proceso ({1}).",
                        this.txtFecha.Fecha.Value.ToString("MM/yyyy"), _ultimaFecha.FechaInicio.ToString("MM/yyyy"))
                        , enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            busy_captura_poliza.IsBusy = false;
                            this.txtFecha.Foco();
                        });

                    return;
                }
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
            else if (callback != null)
            {
                callback(null, new EventArgs());
            }
        }

        /// <summary>
        /// Called with no arguments it unlocks. Locking makes the concept read-only, disables the
        /// grid and shows the banner; btnEditar and delete read the banner's visibility as the lock
        /// flag.
        /// </summary>
        private void DesbloquearPoliza(bool desbloquear = true, string mensaje = "")
        {
            this.txtConcepto.EsSoloLectura = !desbloquear;
            this.ctrlCaptura.grdMovimientos.IsEnabled = desbloquear;
            this.gridMensaje.Visibility = System.Windows.Visibility.Collapsed;
            if (!desbloquear)
            {
                this.lblMensaje.Text = String.IsNullOrEmpty(mensaje) ? this._principal.MensajeFechaMinimaContabilidad : mensaje;
                this.gridMensaje.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Unsaved changes are offered for saving first. Valid indexes are 0, 1, 2 and 5: every
        /// checkbox is cleared and one checked, month tabs show only for Ejercicio and ExtraLibro,
        /// and a search may follow. Indexes 3 and 4 of the list repeat chkPolizaEjercicio, so index
        /// 5 reaches chkPolizaExtraLibro.
        /// </summary>
        private void SeleccionarEstadoPoliza(int _estado, bool buscarPoliza = false)
        {
            VerificaEstadoModificado((s, a) =>
            {
                if ((_estado > -1 && _estado < 3) || _estado == 5)
                {
                    List<CajaCheck> _listaCheckEstatusPoliza = new List<CajaCheck>() { this.chkPolizaEjercicio, this.chkPolizaDia, this.chkPolizaModelo
                    , this.chkPolizaEjercicio, this.chkPolizaEjercicio, this.chkPolizaExtraLibro};
                    foreach (CajaCheck _check in _listaCheckEstatusPoliza)
                    {
                        _check.IsChecked = false;
                    }
                    _listaCheckEstatusPoliza[_estado].IsChecked = true;
                    this.tcMeses.Visibility = (_estado == 0 || _estado == 5) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    if (buscarPoliza)
                    {
                        BuscarPoliza();
                    }
                }
            });
        }

        
        #endregion
        #endregion
        /// <summary>
        /// If the bar is in its save state the user is asked to save. On yes, PolizaActual is saved
        /// and the continuation waits for the response; on no it runs at once. Either way the bar
        /// is reset before continuing.
        /// </summary>
        private void VerificaEstadoModificado(EventHandler _callback)
        {
            if (this.Barra.EsGuardar)
            {
                CajaAlerta.Mostrar("¿Desea Guardar el registro?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                    {
                        SuperADMINISTRADOR.UI.Core.CapturaPoliza _ent = this.PolizaActual;
                        Servicios.ServiciosCapturaPoliza.GuardarActualizarCapturaPoliza(_ent, (ss, aa) =>
                        {
                            if (_callback != null)
                            {
                                this.Barra.ModificarBarra(false);
                                _callback(null, new EventArgs());
                            }
                            return;
                        }, 0, true);
                    }
                    else
                    {
                        if (_callback != null)
                        {
                            this.Barra.ModificarBarra(false);
                            _callback(null, new EventArgs());
                        }
                    }
                });
            }
            else
            {
                if (_callback != null)
                {
                    _callback(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Checked in order Ejercicio, Día, Modelo, ExtraLibro. Within Ejercicio, tab 0 means
        /// Apertura and tab 13 Cierre. With nothing checked the result is Ninguno, which
        /// BuscarClaveSiguientePoliza rejects.
        /// </summary>
        private enumEstadoPoliza ObtenerEstadoPoliza()
        {
            enumEstadoPoliza _e = enumEstadoPoliza.Ninguno;
            if (chkPolizaEjercicio.IsChecked == true)
            {
                _e = enumEstadoPoliza.Ejercicio;
                if (this.tcMeses.SelectedIndex == 0) { _e = enumEstadoPoliza.Apertura; }
                if (this.tcMeses.SelectedIndex == 13) { _e = enumEstadoPoliza.Cierre; }
            }
            else if (chkPolizaDia.IsChecked == true)
            {
                _e = enumEstadoPoliza.Dia;
            }
            else if (chkPolizaModelo.IsChecked == true)
            {
                _e = enumEstadoPoliza.Modelo;
            } else if (chkPolizaExtraLibro.IsChecked == true)
            {
                _e = enumEstadoPoliza.ExtraLibro;
            }
            return _e;
        }

        private void SeleccionarTabMes(DateTime _fecha)
        {
            // Only month tabs 1 to 12 are selected here; the Apertura and Cierre tabs are set
            // directly by AsignarResultadoBusqueda.
            switch (_fecha.Month)
            {
                case 1:
                    this.tabEnero.IsSelected = true;
                    break;
                case 2:
                    this.tabFebrero.IsSelected = true;
                    break;
                case 3:
                    this.tabMarzo.IsSelected = true;
                    break;
                case 4:
                    this.tabAbril.IsSelected = true;
                    break;
                case 5:
                    this.tabMayo.IsSelected = true;
                    break;
                case 6:
                    this.tabJunio.IsSelected = true;
                    break;
                case 7:
                    this.tabJulio.IsSelected = true;
                    break;
                case 8:
                    this.tabAgosto.IsSelected = true;
                    break;
                case 9:
                    this.tabSeptiembre.IsSelected = true;
                    break;
                case 10:
                    this.tabOctubre.IsSelected = true;
                    break;
                case 11:
                    this.tabNoviembre.IsSelected = true;
                    break;
                case 12:
                    this.tabDiciembre.IsSelected = true;
                    break;
                default:
                    break;
            }
        }

        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, Object>() 
                    {
                     {"idUsuario",_principal.DatosConexion.idUsuario}
                    },
                AjaxResponse = (s, a) =>
                {
                    string[] _result = a.Result.Split('|');
                    this._tienePermiso = Boolean.Parse(_result[0]);
                    callback(null, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Recomputes both totals from the grid rows, shows them with two to six decimals, shows
        /// the difference as an absolute value and the row count, and returns the signed
        /// difference. Example: cargos 150.50 and abonos 100 show 50.50 and return 50.50; reversed,
        /// they show 50.50 and return -50.50. A null row list leaves the labels and returns 0.
        /// </summary>
        private decimal SumarTotalCapturado()
        {
            cargos = 0;
            abonos = 0;
            if (this.ctrlCaptura.FuenteDatos != null)
            {
                ListaCapturaPolizaDetalle _lista = this.ctrlCaptura.FuenteDatos;
                foreach (var item in _lista)
                {
                    cargos = cargos + item.ImporteCargo;
                    abonos = abonos + item.ImporteAbono;

                }

                lblTotalCargos.Text = cargos.ToString("#,##0.00####");
                lblTotalAbonos.Text = abonos.ToString("#,##0.00####");

                decimal _total = cargos - abonos;
                _total = _total < 0 ? _total * -1 : _total;
                lblTotalDiferencia.Text = _total.ToString("#,##0.00####");
                lblTotalRenglones.Text = _lista.Count.ToString("#,##0");
            }
            return cargos - abonos;
        }

        /// <summary>
        /// Null becomes an empty list. Rows with no concept, no id and zero amounts are removed in
        /// a second pass, since removing inside the first foreach would break its enumeration. The
        /// same list instance is returned.
        /// </summary>
        private ListaCapturaPolizaDetalle fixClassGrid(ListaCapturaPolizaDetalle _list)
        {
            if (_list == null)
            {
                _list = new ListaCapturaPolizaDetalle();
            }
            ListaCapturaPolizaDetalle _delete = new ListaCapturaPolizaDetalle();
            foreach (CapturaPolizaDetalle _det in _list)
            {
                if (_det.Concepto == null && _det.Id == 0 && _det.ImporteCargo == 0 && _det.ImporteAbono == 0)
                {
                    _delete.Add(_det);
                }
            }
            foreach (CapturaPolizaDetalle _det in _delete)
            {
                _list.Remove(_det);
            }
            return _list;
        }

        private void AsignarAyudaAuxiliares(int anio, int mes, Boolean existenMovs = true)
        {
        }

        /// <summary>
        /// A saved entry is reloaded by id. An unsaved one searches its number exactly (mode 0)
        /// when Clave is positive, else jumps to the last entry (mode 4). ControlAtrasFecha makes
        /// the display focus the number field.
        /// </summary>
        private void MetodoDeshacer()
        {
            if (this.PolizaActual.Id > 0)
            {
                Servicios.ServiciosCapturaPoliza.BuscarPolizaId(this.PolizaActual.Id, (ss, aa) =>
                {
                    this._tipoSubmit = enumTipoSubmitCapturaPoliza.ControlAtrasFecha;
                    ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)ss);
                });
            }
            else
            {
                int _accion= this.PolizaActual.Clave > 0 ? 0 : 4;
                BuscarPoliza(_accion, (s, a) => 
                {
                    this._tipoSubmit = enumTipoSubmitCapturaPoliza.ControlAtrasFecha;
                    ResultadoBusqueda((SuperADMINISTRADOR.UI.Core.CapturaPoliza)s);
                });
            }
        }
    }
}
