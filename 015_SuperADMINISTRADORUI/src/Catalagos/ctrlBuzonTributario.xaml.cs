/*
 * Lists vouchers (ComprobanteDTO) tied to cancellation requests and works in one of two modes
 * chosen by Tipo. In mode 1 the user can resend cancellation for rows with estatusCanceladoSAT 2.
 * In mode 2 the user marks each row Aceptar or Rechazar and sends those answers.
 * BuscarComprobantes loads the list from the server into _listaComprobantes, AsignarGrid binds it,
 * colors the rows and recounts the totals, the checkbox handlers change flags on the DTOs, and the
 * send buttons copy the flagged rows into _listReenviar. The host must set Busy before any server
 * call, and should set Tipo before loading data because Tipo reshapes the grid columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Net;

using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlBuzonTributario : UserControl
    {
        /// <summary>
        /// Asks AdministradorPersistencia.ObtenerPadre for the enclosing Principal on every access
        /// and casts the result. Nothing is cached. It is used only by the SAT link to open another
        /// screen.
        /// </summary>
        private Principal Principal
        { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }

        /// <summary>
        /// _loaded lets the Loaded handler bind the empty list only once, because Loaded fires
        /// again whenever the control is re-added to the visual tree. _buscando stops
        /// BuscarComprobantes from starting a second request while its own setup is running.
        /// </summary>
        bool _loaded, _buscando;
        public ctrlBuzonTributario()
        {
            InitializeComponent();
            // On first load an empty list is bound, so the grid shows no rows and every total
            // reads 0 until Actualizar is pressed.
            this.Loaded += (s, a) =>
            {
                if (!_loaded)
                {
                    _loaded = true;
                    _listaComprobantes = new ListaComprobanteDTO();
                    this.AsignarGrid(_listaComprobantes);
                }
            };

            // Gives the grid the row type and list type used for its data source.
            // ObtenerListaDatos is later cast back to ListaComprobanteDTO.
            gridComprobantes.TipoEntidadCaptura = typeof(ComprobanteDTO);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobanteDTO);
            gridComprobantes.FinEdicionRenglon += new EventHandler(gridComprobantes_FinEdicionRenglon);
            gridComprobantes.InicioEdicion += new EventHandler(gridComprobantes_InicioEdicion);
            gridComprobantes.DespuesEliminarRegistro += new EventHandler(gridComprobantes_DespuesEliminarRegistro);
            gridComprobantes.FinEdicionCelda += new EventHandler(gridComprobantes_FinEdicionCelda);
            gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
            gridComprobantes.AntesDibujarCelda += new EventHandler(gridComprobantes_AntesDibujarCelda);
            gridComprobantes.TerminoEdicionRenglon += new EventHandler(gridComprobantes_TerminoEdicionRenglon);
            gridComprobantes.RenglonClic += new EventHandler(gridComprobantes_RenglonClic);

            gridComprobantes.CambioSeleccion += (s, a) =>
            {
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                    
                });
            };
            // The sender is an object[] whose elements 0 and 1 are the row and column indexes. The
            // row is selected first so that ItemSeleccionado returns the DTO that was clicked.
            // Column 4 copies the UUID, column 2 prints, and any other hyperlink column opens the
            // XML.
            gridComprobantes.HipervinculoCeldaClic += (s, a) =>
            {
                int renglon = (int)((object[])s)[0];
                int columna = (int)((object[])s)[1];
                this.gridComprobantes.SeleccionarRenglon(renglon, false, false, false, false, true, false);
                ComprobanteDTO seleccionado = (ComprobanteDTO)gridComprobantes.ItemSeleccionado;

                // On success the handler returns right after the alert. If Clipboard.SetText
                // throws, for example because the user refused clipboard access in Silverlight,
                // the exception message is shown and the handler carries on to the checks below.
                if (columna == 4)
                {
                    try
                    {
                        #region Copiar Clipboard
                        Clipboard.SetText(seleccionado.UUID);
                        CajaAlerta.Mostrar("Se copió el UUID al portapapeles.");
                        return;
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        CajaAlerta.Mostrar(ex.Message);
                    }

                }
                bool imprimir = false;
                imprimir = columna == 2;

                // An empty EmisorRFC means the row has no downloaded XML behind it, as the message
                // says. Neither viewing nor printing is attempted, whichever column was clicked.
                if (seleccionado.EmisorRFC == "")
                {
                    CajaAlerta.Mostrar("No es posible visualizar el CFDI, para visualizarlo debe de descargar los XML desde el SAT");
                    return;
                }

                if (imprimir)
                {
                    // A numeric Id has no '|' in it, so the split gives one element, for example
                    // 1523 becomes ["1523"]. ImprimirCFDCFDI reads only element 0.
                    ImprimirCFDCFDI(seleccionado.Id.ToString().Split('|'));
                }
                else
                    funcionVerXml(seleccionado.Id);
            };
            gridComprobantes.CeldaCheckClic += (s, a) =>
            {
                if (true)
                {
                    // For checkbox cells the sender array holds the row index, the column index,
                    // the CajaCheck that was clicked and that row's DTO, in that order.
                    var args = (object[])s;
                    int renglon = Convert.ToInt32(args[0]);
                    int columna = Convert.ToInt32(args[1]);
                    CajaCheck chk = (CajaCheck)((object[])s)[2];
                    ComprobanteDTO com = (ComprobanteDTO)((object[])s)[3];

                    // Mode 1 handles the checking case only. A tick stays only on rows with
                    // estatusCanceladoSAT 2. For example, checking a row with status 1 clears the
                    // tick at once and stores false in Seleccionado, so only those rows can reach
                    // the resend list.
                    if (_tipo == 1)//ID tipo 1, seleccionar o deseleccionar todo
                    {
                        if (chk.IsChecked == true)
                        {
                            chk.IsChecked = com.estatusCanceladoSAT == 2;
                            com.Seleccionado = chk.IsChecked;
                        }
                    }
                    else
                    {
                        // In mode 2, Aceptar and Rechazar cannot both be set on a row. The two
                        // boxes are found by name as "chk_{row}_{column}" with 1-based rows, so
                        // grid index 0 gives "chk_1_0" (Aceptar) and "chk_1_1" (Rechazar). This
                        // matches the columns that CambiarTipo configures.
                        CajaCheck aceptar, rechazar;
                        aceptar = (CajaCheck)(gridComprobantes.FindName("chk_" + (renglon + 1) + "_0"));
                        rechazar = (CajaCheck)(gridComprobantes.FindName("chk_" + (renglon + 1) + "_1"));

                        // The box that was just checked wins. Checking Aceptar clears Rechazar and
                        // checking Rechazar clears Aceptar. Unchecking either one leaves the other
                        // as it is.
                        if (columna == 0)
                        {
                            if (aceptar.IsChecked == true)
                                rechazar.IsChecked = false;
                        }
                        else
                        {
                            if (rechazar.IsChecked == true)
                                aceptar.IsChecked = false;
                        }

                        // Both flags are copied back to the DTO before the row is recolored and
                        // the totals recounted. Both of those steps read the DTO flags, not the
                        // controls.
                        com.Aceptar = aceptar.IsChecked;
                        com.Rechazar = rechazar.IsChecked;
                        CambiarRenglonAceptarRechazar(com, renglon + 1);
                        AsignarTotales(gridComprobantes.ObtenerListaDatos());
                    }
                }
            };

            // The sender is a boxed row index or null. On leave, every row is recolored from the
            // grid's current data, which restores the status colors after hover.
            gridComprobantes.MouseLeaveRow += (s, e) =>
            {
                if (s != null)
                {
                    int i = (int)s;
                    ListaComprobanteDTO lfd = (ListaComprobanteDTO)gridComprobantes.ObtenerListaDatos();
                    CambiarFondoColorGrid(lfd);
                }
            };
            _loaded = false;
            
            /// Boton actualizar
            btnActualizar.MouseLeftButtonDown += (s, a) =>
                {
                    // Each action button pairs two handlers. The press handler switches to the
                    // "over" brush and takes focus. The release handler restores the normal brush
                    // and then runs the action.
                    a.Handled = true;
                    cambiarFondo(btnActualizar, true);
                    btnActualizar.Focus();
                }; 
            btnActualizar.MouseLeftButtonUp += new MouseButtonEventHandler(btnActualizar_MouseLeftButtonUp);
            ///Boton Reenviar Cancelación
            btnReenviarCancelacion.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                    cambiarFondo(btnReenviarCancelacion, true);
                    btnReenviarCancelacion.Focus();
                }; 
            btnReenviarCancelacion.MouseLeftButtonUp += new MouseButtonEventHandler(btnReenviarCancelacion_MouseLeftButtonUp);
            ///Boton Aceptar Rechazar
            btnEnviarRespuesta.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                    cambiarFondo(btnEnviarRespuesta, true);
                    btnEnviarRespuesta.Focus();
                }; 
            btnEnviarRespuesta.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviarRespuesta_MouseLeftButtonUp);
            /// Btn Excel
            btnExcel.MouseLeftButtonUp += (s, a) =>
                {
                    // Exports whatever the grid currently holds, which after a filter from
                    // FuncionCheckVer is only the filtered subset.
                    gridComprobantes.Exportar("SolicitudesCancelacion");
                }; 
            /// Imprimir
            btnImprimir.MouseLeftButtonDown += (s, a) =>
                {
                    a.Handled = true;
                };

            #region Abrir Popup
            // The lambdas below capture abrio, which lets only one print popup be open at a time.
            // It is reset when that popup closes. The popup receives the current Tipo.
            bool abrio = false;
            btnImprimir.MouseLeftButtonUp += (s, a) =>
            {
                if (abrio) return;
                abrio = true;
                PopupImpresionBitacoraCancelacion p = new PopupImpresionBitacoraCancelacion(this.Tipo);
                p.Closed += (ss, aa) => { abrio = false; };
                p.Show();
            };
            #endregion

            lblSAT.Hipervinculo_onClick += (s, a) =>
            {
                // Opens the administration screen with its SAT account section. lblSAT is visible
                // only in mode 2, as set by CambiarTipo.
                Principal.AbrirPantalla("Administración de CFDI", cuentaSAT: true);
            };

            // These three boxes act as one exclusive choice of bulk marking, and FuncionCheck
            // leaves exactly one of them checked.
            chkTodos.Click += (s, a) => FuncionCheck(chkTodos);
            chkNinguno.Click += (s, a) => FuncionCheck(chkNinguno);
            chkRechazar.Click += (s, a) => FuncionCheck(chkRechazar);

            // These three boxes choose the display filter, and FuncionCheckVer leaves exactly one
            // of them checked.
            chkVerTodos.Click += (s, a) => FuncionCheckVer(chkVerTodos);
            chkVer1.Click += (s, a) => FuncionCheckVer(chkVer1);
            chkVer2.Click += (s, a) => FuncionCheckVer(chkVer2);

            // Sets the starting state for the resend and response flow. Both values are
            // overwritten when a send begins.
            _reenviando = false;
            _totalReenviar = 0;
        }
        #region Grid
        void gridComprobantes_RenglonClic(object sender, EventArgs e)
        {
        }
        void gridComprobantes_TerminoEdicionRenglon(object sender, EventArgs e)
        {
        }
        void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            // Runs only in mode 2. The sender array carries the column index at position 1 and the
            // cell's CajaTexto at position 3. The column 4 text box is made read-only, and its
            // current text is kept as ValorAnterior.
            if(_tipo != 2)
                return;

            int indice = (int)((object[])sender)[1];
            if (indice == 4)
            {
                CajaTexto txt = (CajaTexto)((object[])sender)[3];
                txt.ValorAnterior = txt.Text;
                txt.EsSoloLectura = true;
            }
        }
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
        }
        void gridComprobantes_FinEdicionCelda(object sender, EventArgs e)
        {
        }
        void gridComprobantes_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }
        void gridComprobantes_InicioEdicion(object sender, EventArgs e)
        {
        }
        void gridComprobantes_FinEdicionRenglon(object sender, EventArgs e)
        {
        }
        #endregion
        #region Asignar Grid
        #region Llenar Grid
        private void btnActualizar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnActualizar, false);
            BuscarComprobantes();
        }
        #endregion

        #region Metodos
        private void btnReenviarCancelacion_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnReenviarCancelacion, false);
            // _reenviando is shared with the mode 2 response flow, so neither send can start while
            // the other is running. The rows are read from the grid's current data and those with
            // Seleccionado are picked. They are then sent one at a time by MetodoReenviar.
            if (!_reenviando)
            {
                _reenviando = true;
                _listaComprobantes = gridComprobantes.ObtenerListaDatos();
                _listReenviar = _listaComprobantes.Where(f => f.Seleccionado).ToList();
                _totalReenviar = _listReenviar.Count;
                if (_listReenviar.Count > 0)
                {
                    ctrlProgress.TituloProgreso = "Reenviando Cancelación...";
                    ctrlProgress.MensajeProgreso = "Iniciando Reenvio de Solicitud de Cancelación...";
                    ctrlProgress.ValorProgreso = 0;
                    ctrlProgress.Visibility = System.Windows.Visibility.Visible;
                    MetodoReenviar();
                }
                else
                {
                    // With nothing selected, the guard is released at once and no progress panel
                    // is shown.
                    _reenviando = false;
                    CajaAlerta.Mostrar("Debe seleccionar mínimo un comprobante con estado Rechazado para Reenviar.", enumTipoAlerta.Advertencia);
                }
            }
        }
        private void btnEnviarRespuesta_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnEnviarRespuesta, false);
            if (!_reenviando)
            {
                string msg = "¿Está seguro de Aceptar/Rechazar los comprobantes seleccionados, este proceso no se puede deshacer?";
                // The guard is checked before the dialog opens but set only after the user
                // confirms with Si. Every row marked Aceptar or Rechazar is then submitted in a
                // single call by MetodoEnviarRespuesta.
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Confirmar, (s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                    {
                        _reenviando = true;
                        _listaComprobantes = gridComprobantes.ObtenerListaDatos();
                        _listReenviar = _listaComprobantes.Where(f => f.Aceptar || f.Rechazar).ToList();
                        _totalReenviar = _listReenviar.Count;
                        if (_listReenviar.Count > 0)
                        {
                            MetodoEnviarRespuesta();
                        }
                        else
                        {
                            _reenviando = false;
                            CajaAlerta.Mostrar("Debe seleccionar mínimo un comprobante con respuesta Aceptar o Rechazar.", enumTipoAlerta.Advertencia);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 1 is the resend mode and 2 is the accept or reject mode. The setter reconfigures labels,
        /// columns and buttons at once through CambiarTipo, but it does not reload data.
        /// </summary>
        private int _tipo = 1;
        public int Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                CambiarTipo();
            }
        }
        #endregion

        #region Listas
        /// <summary>
        /// _listaComprobantes keeps the last list loaded or read from the grid, and the filters
        /// build their subsets from it. _listReenviar is the queue for the send in progress, and
        /// _totalReenviar is its size when the send started.
        /// </summary>
        private ListaComprobanteDTO _listaComprobantes;
        private List<ComprobanteDTO> _listReenviar;
        private bool _reenviando;
        private int _totalReenviar;
        #endregion

        #region Busy
        /// <summary>
        /// Set by the host. Search, XML view, printing and response sending all write Busy.IsBusy
        /// directly, so it must be assigned before any of them runs.
        /// </summary>
        private BusyIndicator _busy;

        public BusyIndicator Busy
        {
            get { return _busy; }
            set { _busy = value; }
        }
        #endregion
        #endregion
        #region Iniciar Control
        /// <summary>
        /// Metodo para asignar el grid con la lista que recibe como parámetro
        /// </summary>
        /// <param name="list">Lista con la que se va a generar el grid</param>
        private void AsignarGrid(ListaComprobanteDTO list)
        {
            // The list is bound first because CambiarColorRenglon addresses rows that must already
            // exist. Totals are computed last from the same list.
            gridComprobantes.FuenteDatos = list;
            CambiarFondoColorGrid(list);
            AsignarTotales(list);
        }
        /// <summary>
        /// Metodo encargado de calcular los totale por estatus y total general
        /// </summary>
        /// <param name="list">Lista de comprobantes fiscales</param>
        private void AsignarTotales(ListaComprobanteDTO list)
        {
             // Mode 1 counts status 1 into t1 and status 2 into t2. Mode 2 counts Aceptar and
             // Rechazar flags instead. t3 counts every row, including rows that match neither. For
             // example, mode 1 statuses [1,2,2] give 1, 2 and 3.
             int t1 = 0,
            t2 = 0,
            t3 = 0;
            foreach (var item in list)
            {
                if (_tipo == 1)
                {
                    t1 += item.estatusCanceladoSAT == 1 ? 1 : 0;
                    t2 += item.estatusCanceladoSAT == 2 ? 1 : 0;
                }
                else
                {
                    t1 += item.Aceptar ? 1 : 0;
                    t2 += item.Rechazar ? 1 : 0;
                }
                t3++;
             }
            // The "#,##0" format adds group separators using the current culture, for example 1234
            // shows as "1,234" under an English culture.
            lblT1.Text = t1.ToString("#,##0");
            lblT2.Text = t2.ToString("#,##0");
            lblT3.Text = t3.ToString("#,##0"); 
            
        }
        /// <summary>
        /// Metodo encargado de cambiar el color de fondo de fila de acuerdo al estatus de comprobante
        /// </summary>
        /// <param name="_lfd">Lista de comprobantes</param>
        private void CambiarFondoColorGrid(ListaComprobanteDTO _lfd)
        {
            if (_lfd != null)
            {
                // The grid numbers its rows from 1, hence i + 1. In mode 1, rows with status 1 or
                // 2 get their status color and all other statuses keep their current color. Focus
                // moves to the grid search even when the list is null.
                for (int i = 0; i < _lfd.Count; i++)
                {
                    if (_tipo == 1)
                    {
                        if (_lfd[i].estatusCanceladoSAT == 1)
                        {
                            gridComprobantes.CambiarColorRenglon("#dfd36c", "#000000", i + 1);
                        }
                        if(_lfd[i].estatusCanceladoSAT == 2)
                        {
                            gridComprobantes.CambiarColorRenglon("#f38484", "#000000", i + 1);
                        }
                    }
                    else
                    {
                        CambiarRenglonAceptarRechazar(_lfd[i],i+1);
                    }
                }
            }
            gridComprobantes.EnviarFocoBusqueda();
        }
        private void CambiarRenglonAceptarRechazar(ComprobanteDTO comprobante,int renglon)
        {
            // The row is reset to white first, so clearing both flags removes an earlier color.
            // Rechazar is applied last, so it decides the color if both flags are set.
            gridComprobantes.CambiarColorRenglon("#ffffff", "#000000", renglon);
            if (comprobante.Aceptar)
            {
                gridComprobantes.CambiarColorRenglon("#b8ff66", "#000000", renglon);
            }
            if (comprobante.Rechazar)
            {
                gridComprobantes.CambiarColorRenglon("#f38484", "#000000", renglon);
            }
        }
        /// <summary>
        /// Metodo que envia la respuesta de aceptación o rechazo de las solicitudes de cancelación
        /// </summary>
        private void MetodoEnviarRespuesta()
        {
            // All queued rows go in one call. The callback parses s.ToString() as a ServerResult
            // and clears both Busy and the guard. On success, each sent item is removed from the
            // list it was taken from and the grid is rebound, which also recolors the rows and
            // recounts the totals.
            ServiciosComprobanteXML.AceptarRechazarSolicitudes(_listReenviar, (s, a) =>
            {
                this.Busy.IsBusy = false;
                _reenviando = false;

                ServerResult sresult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), s.ToString());
                if (sresult.success)
                {
                    foreach (var item in _listReenviar)
                        _listaComprobantes.Remove(item);

                    AsignarGrid(_listaComprobantes);
                }
                else
                {
                    CajaAlerta.Mostrar(sresult.message, enumTipoAlerta.Error);
                }
            });

            // Busy is turned on after the call is issued and turned off inside its callback.
            this.Busy.IsBusy = true;
        }
        private void MetodoReenviar()
        {
            // Each call sends the first queued item, and its callback removes that item and calls
            // this method again. The sends therefore run one after another, each waiting for the
            // previous reply, and the reply content is not inspected. For example, three
            // selections produce three requests and then one reload.
            if (_listReenviar.Count > 0)
            {
                ctrlProgress.MensajeProgreso = string.Format("Reenviando Solicitud de Cancelación {0} de {1} ...", _listReenviar.Count + 1-_totalReenviar, _totalReenviar);
                ctrlProgress.ValorProgreso = 0;
                ComprobanteDTO comprobante = _listReenviar[0];

                ServiciosComprobanteXML.ReenviarCancelacion(comprobante, (s, a) =>
             {
                 _listReenviar.Remove(_listReenviar[0]);
                 MetodoReenviar();
             });
            }
            else
            {
                // Once the queue is empty, the progress panel is hidden, the guard is released and
                // the list is fetched again, so server-side status changes show up.
                ctrlProgress.Visibility = System.Windows.Visibility.Collapsed;
                _reenviando = false;
                BuscarComprobantes();
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Metodo que realiza la funcion de seleccionar o quitar el check en
        /// la columna correspondiente.
        /// </summary>
        /// <param name="chk">Indica si se selecciona o quita el check</param>
        private void FuncionCheck(CajaCheck chk)
        {
            ListaComprobanteDTO _ulfd ;
            _ulfd = gridComprobantes.ObtenerListaDatos();
            foreach (ComprobanteDTO com in _ulfd)
            {
                switch (_tipo)
                {
                    case 1:
                        if (com.estatusCanceladoSAT == 2)
                        {
                            com.Seleccionado = chk.Name == chkTodos.Name;
                        }
                        else
                        {
                            com.Seleccionado = false;
                        }
                        break;
                    case 2:
                        com.Aceptar =  chk.Name == chkTodos.Name;
                        com.Rechazar = chk.Name == chkRechazar.Name;
                        break;
                }
            }
            AsignarGrid(_ulfd);

            chkTodos.IsChecked = chk.Name == chkTodos.Name;
            chkRechazar.IsChecked = chk.Name == chkRechazar.Name;
            chkNinguno.IsChecked = chk.Name == chkNinguno.Name;
        }
        /// <summary>
        /// Metodo que filtra los comprobantes mostrados a partir del check seleccionado
        /// </summary>
        /// <param name="chk">Check que indica el filtro a aplicar</param>
        private void FuncionCheckVer(CajaCheck chk)
        {
            ListaComprobanteDTO lista = new ListaComprobanteDTO();

            if (chk.Name == chkVerTodos.Name)
            {
                lista = _listaComprobantes;
            }
            else
            {
                foreach (ComprobanteDTO item in _listaComprobantes)
                {
                    if(chk.Name == chkVer1.Name && item.estatusCanceladoSAT == 1 && _tipo == 1)
                        lista.Add(item);
                    else if (chk.Name == chkVer2.Name && item.estatusCanceladoSAT == 2 && _tipo == 1)
                        lista.Add(item);
                    else if (chk.Name == chkVer1.Name && item.Aceptar && _tipo == 2)
                        lista.Add(item);
                    else if (chk.Name == chkVer2.Name && item.Rechazar && _tipo == 2)
                        lista.Add(item);
                }
            }
            AsignarGrid(lista);

            chkVerTodos.IsChecked = chk.Name == chkVerTodos.Name;
            chkVer1.IsChecked = chk.Name == chkVer1.Name;
            chkVer2.IsChecked = chk.Name == chkVer2.Name;
        }
        /// <summary>
        /// Metodo que realiza la consulta de un xml
        /// </summary>
        /// <param name="id">Id del xml que se desea ver</param>
        private void funcionVerXml(long id)
        {
            // Sends the row Id, with emitido set to true only in mode 1. The response Result is
            // treated as a path relative to Tools.ServerUri() and opened in a new browser window
            // through window.open.
            this.Busy.IsBusy = true;
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Fiscal/ConsultarXMLPorId",
                Params = new Dictionary<string, object> { 
                                    { "id", id }, 
                                    { "emitido", (_tipo == 1 ? true: false) },
                                    { "esNomina", false } },
                AjaxResponse = (s, a) =>
                {
                    this.Busy.IsBusy = false;
                    HtmlPage.Window.Invoke("open", Tools.ServerUri() + a.Result);
                }
            };
            request.Request();
        }
        #endregion
        #region Imprimir CFDI & CFD
        private void ImprimirCFDCFDI(string[] ids)
        {
            // Only ids[0] is sent, with fixed screen, company 0 and branch 0 parameters. On
            // success the part of result.message before the first '|' is appended to the server
            // URI and opened. For example, "tmp/x.pdf|..." opens ServerUri() + "tmp/x.pdf".
            this.Busy.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Fiscal/ImprimirComprobantesSL";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("ids", ids[0]);
            request.Params.Add("tipoBusqueda", (_tipo == 1 ? "Emitido" : "Recibido"));
            request.Params.Add("pantalla", "Imprimir, Enviar, Descargar y/o Regenerar Comprobantes Fiscales");
            request.Params.Add("empresa", 0);
            request.Params.Add("sucursal", 0);
            request.Params.Add("esNomina", false);
            // The + operator combines delegates, so this handler runs after any handler already
            // set on AjaxResponse.
            request.AjaxResponse = request.AjaxResponse + new UploadStringCompletedEventHandler((s, a) =>
            {
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!result.success)
                    {
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);
                        return;
                    }
                    string fich = Tools.ServerUri() + result.message.Split('|')[0];
                    HtmlPage.Window.Invoke("open", fich);
                }
                else
                {
                    CajaAlerta.Mostrar("Ocurrio un error al imprimir.", enumTipoAlerta.Error);
                }
            });
            request.Request(Busy);
        }
        #endregion Imprimir CFDI & CFD
        #region BuscarComprobantes
        public void BuscarComprobantes(EventHandler callback = null)
        {
            if (!_buscando)
            {
                _buscando = true;
                AjaxRequest _r = new AjaxRequest()
                {
                    Uri = "Fiscal/BuscarComprobantesCancelacion",
                    Params = new Dictionary<string, object> { { "tipo", _tipo} },
                    AjaxResponse = (s, a) =>
                    {
                        this.Busy.IsBusy = false;
                        if (a.Error == null)
                        {
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (result.success)
                            {
                                _listaComprobantes = (ListaComprobanteDTO)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteDTO), Security.Base64Decode(result.message));
                                AsignarGrid(_listaComprobantes);
                                FuncionCheckVer(chkVerTodos);
                                if (callback != null)
                                {
                                    callback(_listaComprobantes, new EventArgs());
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error);
                            }
                        }
                    }
                };
                // _buscando is cleared as soon as Request returns, and Busy is turned on
                // afterwards. The response handler turns Busy off again whatever the outcome.
                _r.Request();
                _buscando = false;
                this.Busy.IsBusy = true;
            }
        }
        #endregion BuscarComprobantes

        /// <summary>
        /// Expects the button content to be a StackPanel. It swaps that panel's background between
        /// the "lgbBase_over" and "lgbBase" brushes in this control's Resources.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel sp = (StackPanel)btn.Content;
            String key = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush brush = (LinearGradientBrush)this.Resources[key];
            sp.Background = brush;
        }
        private void CambiarTipo()
        {
            // Any value other than 2 gets the mode 1 layout. Column 0 is hidden with width 0,
            // column 1 is bound to Seleccionado, and the grid is reinitialised. In mode 2, column
            // 8 is hidden, and columns 0 and 1 become Aceptar and Rechazar, as the cell handler
            // expects. These indexes must match the columns defined in XAML.
            if (_tipo != 2)
            {
                lblSAT.Visibility = System.Windows.Visibility.Collapsed;
                lblPaso1.Text = "Paso 1.- Actualice la lista de los Comprobantes Cancelados por Nosotros en espera de Aceptación o Rechazo por parte del Cliente.";
                lblPaso2.Text = "Paso 2.- Seleccione los Comprobantes con estado de Rechazo por parte del Cliente, para solicitar nuevamente la Aceptación de Cancelación. (Opcional)";
                lblPaso3.Text = "Paso 3.- Reenvie la solicitud de Cancelación. Solo Aplica para Comprobantes Rechazados previamente. (Opcional)";
                chkTodos.Etiqueta = "Todos";
                chkVer1.Etiqueta = "En Proceso";
                lbl1.Text = "En Proceso";
                border1.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#dfd36c"));

                gridComprobantes.Columnas[0].Width = 0;
                gridComprobantes.Columnas[1].PropiedadMapeo = "Seleccionado";
                gridComprobantes.Columnas[1].Encabezado = "Seleccionar";
                gridComprobantes.IniciarGrid();
            }
            else
            {
                lblSAT.Visibility = System.Windows.Visibility.Visible;
                ToolTipService.SetToolTip(btnActualizar, "Muestra una lista de CFDI´s cancelados por el proveedor, los cuales tendremos que aceptar/rechazar");
                lblPaso1.Text = "Paso 1.- Actualice la lista de los Comprobantes Cancelados por nuestros Proveedores en espera de nuestra Aceptación o Rechazo.";
                lblPaso2.Text = "Paso 2.- Indique Respuesta de Aceptación ó Rechazo para las solicitudes de Cancelación por parte del Proveedor.";
                lblPaso3.Text = "Paso 3.- Enviar Respuesta de Aceptación ó Rechazo.";
                chkTodos.Etiqueta = "Aceptar Todos";
                chkVer1.Etiqueta = "Aceptados";
                lbl1.Text = "Aceptadas";

                border1.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#b8ff66"));

                gridComprobantes.Columnas[8].Width = 0;
                gridComprobantes.Columnas[0].Width = 40;
                gridComprobantes.Columnas[0].Encabezado = "Aceptar";
                gridComprobantes.Columnas[1].Encabezado = "Rechazar";
                gridComprobantes.Columnas[1].PropiedadMapeo = "Rechazar";
            }
            // Resending is offered only in mode 1. The send-response button and the bulk Rechazar
            // box appear only in mode 2.
            btnReenviarCancelacion.Visibility = _tipo == 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            btnEnviarRespuesta.Visibility = _tipo == 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            chkRechazar.Visibility = _tipo == 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }
    }
}
