/*
 * Shows a grid of received XML expense rows (ReposicionXMLDetalle) so the user can give each one a
 * reimbursement type, a person/cash box, an expense concept and policy data, and sums the amounts
 * to reimburse. Loading is one chain of asynchronous calls: the reimbursement types are fetched,
 * each row's type is mapped and its amounts computed, the server fills in concepts, the grid is
 * bound, and then the company, branch, stored minimum amount and last provider are loaded. Header
 * controls copy one value to every row, while grid edit events recalculate only the current row;
 * ColocarTotales refreshes the summary labels after changes. Closing raises CerroVentana with the
 * accept flag, the edited list and the selected user, and the generate button saves the rows and
 * opens the policy generation window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net;
using System.Windows.Resources;

using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Linq;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Tesoreria.PagosDesdeXMLRecibido;
using SuperADMINISTRADOR.UI.Contabilidad;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupXmlsAsignados : Popup
    {
        /// <summary>
        /// Cuando se cierra el popup
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Lista de tipos de reposiciones
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ListaTipoReposicionXml _tiposReposiciones;
        /// <summary>
        /// XML´s agregados
        /// </summary>
        private ListaReposicionXMLDetalle _detalle;
        /// <summary>
        /// Asignar los cambios
        /// </summary>
        private bool _esAceptar;
        /// <summary>
        /// Mostrar solo los XMl´s del usuario logeado
        /// </summary>
        private bool _soloMisXmls;
        /// <summary>
        /// Mostrar cualquier XMl
        /// </summary>
        private bool _cualquierXmlPersona;
        /// <summary>
        /// Puede generar la poliza
        /// </summary>
        private bool _puedePagar;
        /// <summary>
        /// Nombre para colocar el importe minimo 
        /// </summary>
        private string _nombreArchivoImporte = "txt_importe_descarga";
        /// <summary>
        /// Main window reference, handed to the policy date service and to the policy generation
        /// window.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        /// <summary>
        /// Provider to use for the generated policy. It stays null until AsignarProveedor runs, and
        /// GrabarMas stops with an alert while it is null.
        /// </summary>
        private ProveedorDTO prov;

        /// <summary>
        /// Catalog company and branch ids. They are filled from the first two pipe fields of the
        /// RFC lookup or by VerificarComparteCatalogos, and are used for provider searches; 0 means
        /// not yet known.
        /// </summary>
        private int _idEmpresaCatalogo = 0;
        private int _idSucursalCatalogo = 0;
        /// <summary>
        /// Operating company and branch ids, taken from the third and fourth pipe fields of the RFC
        /// lookup. They are used for provider lookups by key, for the policy header and for the
        /// stored amount file name.
        /// </summary>
        private int _IdEmpresa = 0;
        private int _IdSucursal = 0;
        /// <summary>
        /// Receiver RFC of the first loaded row. It is the key under which the last chosen provider
        /// is read and saved.
        /// </summary>
        private string _rfcEmpresa;
        
        /// <summary>
        /// Sets up the popup. The real data loading waits for Loaded and the request manager's
        /// FormComplete, so the busy indicator is switched on here and is only turned off at the
        /// end of that chain.
        /// </summary>
        public PopupXmlsAsignados(ListaReposicionXMLDetalle xmls,bool soloMisXmls, bool cualquierXmlPersona, bool puedePagar, SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            //Default
            gridAsignados.TipoEntidadCaptura = typeof(ReposicionXMLDetalle);
            // Tells the grid its list type, so that ObtenerListaDatos can be cast to
            // ListaReposicionXMLDetalle everywhere in this class.
            gridAsignados.TipoEntidadCapturaLista = typeof(ListaReposicionXMLDetalle);
            _detalle = xmls;
            // Stays on until the grid has been bound in the load chain started in Loaded.
            busy.IsBusy = true;
            _principal = principal;
            //Asignar valores
            _soloMisXmls = soloMisXmls;
            _cualquierXmlPersona = cualquierXmlPersona;
            // The four header policy controls below can only push type, number, date and payment
            // form into the rows when puedePagar is true.
            _puedePagar = puedePagar;
            //Puede generar pago
            cboTipoPolizaPagar.IsEnabled = puedePagar;
            txtNumPolizaPagar.IsEnabled = puedePagar;
            txtFechaPoliza.IsEnabled = puedePagar;
            txtFormaPago.IsEnabled = puedePagar;
            //Inicio
            if (soloMisXmls && !cualquierXmlPersona)
            {
                // Restricted to the user's own XMLs, so the person/cash box header combo is
                // locked.
                cboUsuario.IsEnabled = false;
            }
            else if(cualquierXmlPersona)
            {
                // When neither flag is set, neither branch runs and the combo keeps its XAML
                // state.
                cboUsuario.IsEnabled = true;
            }

            //Eventos
            Loaded += PopupXmlsAsignados_Loaded;
            // The press is marked handled so it is not passed on to parent elements; the action
            // itself runs on mouse up.
            btnGenerarPoliza.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };
            btnGenerarPoliza.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                // Takes the grid's current list, including edits, as the rows to save and send to
                // the policy.
                ListaReposicionXMLDetalle list = (ListaReposicionXMLDetalle)gridAsignados.ObtenerListaDatos();
                
                // GrabarMas runs only inside the save callback, so the policy window opens after
                // the server call for the assignment returns.
                ServiciosComprobanteXML.GrabarAsignacionXMLS(list, delegate(object sg, EventArgs ag)
                {
                    GrabarMas(list);
                });

            };

            // F7 in the provider box opens the generic search, and leaving the box looks up the
            // typed key.
            txtProveedor.CajaTexto_KeyDown += txtProveedor_CajaTexto_KeyDown;

            txtProveedor.LostFocus += txtProveedor_LostFocus;

            // The catalog selection arrives as an object array whose index 1 holds the key. It is
            // parsed to int and back to text, so a key like "0000012" is looked up as "12".
            txtProveedor.CajaTexto_SeleccionListaCatalogo += delegate(object s, EventArgs a)
            {
                BuscarProveedor(int.Parse(((object[])s)[1].ToString()).ToString());
            };
        }


        /// <summary>
        /// Builds policy parameters from the saved rows and opens the generation window. It needs a
        /// chosen provider, it skips CFDI 3.3 rows, and it reads the policy type, number and date
        /// only from the first remaining row.
        /// </summary>
        private void GrabarMas(ListaReposicionXMLDetalle _list)
        {
            // Stays 0 when the chosen provider has no positive id; the policy is still generated
            // with provider 0.
            int idProveedor = 0;
            if(prov != null)
            {
                    if (prov.Id > 0)
                    idProveedor = prov.Id;
            }
            else
            {
                // Without a provider nothing is generated. The alert sends focus back to the
                // provider box.
                CajaAlerta.Mostrar("Debe Indicar un Proveedor de diversos por defecto.",
                                  enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SoloAceptar, delegate(object a, EventArgs als)
                                  {
                                      txtProveedor.Foco(100);
                                  });
                return;
            }
            
            // A new list is built, so the grid's own list keeps every row. For example, with three
            // rows of which one is CFDI_33, only two rows go into the policy.
            ListaReposicionXMLDetalle nuevaLista = new ListaReposicionXMLDetalle();
            foreach (var item in _list)
            {
                if (item.TipoDeComprobante != TipoComprobante.CFDI_33)
                {
                    nuevaLista.Add(item);
                }
            }
            _list = nuevaLista;

            // If every row was CFDI_33, the method ends here without a message.
            if (_list.Count > 0)
            {
                #region PopupGenerarPoliza
                {
                    decimal importePolizaProveedor = 0;
                    // TryParse leaves 0 for text that does not parse, so "abc" gives a minimum of
                    // 0 while "116.00" gives 116.00.
                    decimal.TryParse(txtImporteProveedorAlta.Text, out importePolizaProveedor);
                    rptGenerarPolizaBaseUI parametros = new rptGenerarPolizaBaseUI()
                    {
                        ListaReposicionXMLDetalle = _list,
                        idModuloGenerar = 1001,//1001 = XMls Recibidos
                        TipoPoliza = _list[0].TipoPoliza.Clave,
                        NumeroPoliza = _list[0].NumeroPoliza,
                        ProveedorId = idProveedor,
                        ImporteMinimoProveedor = importePolizaProveedor
                    };


                    ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
                    // FechaPoliza.Value requires the first row to have a policy date, because
                    // reading Value of an empty nullable throws; the year, month and concept text
                    // all come from that date.
                    rptGenerarPolizaUI rptDefecto = new rptGenerarPolizaUI()
                    {
                        IdEmpresa = _IdEmpresa,
                        IdSucursal = _IdSucursal,
                        FechaPoliza = _list[0].FechaPoliza.Value,
                        Concepto = "Gastos del " + _list[0].FechaPolizaRender,
                        ConceptoRenglon = "Gastos del " + _list[0].FechaPolizaRender,
                        Parametros = parametros,
                        TipoPolizaId = _list[0].TipoPoliza.Id,
                        NumeroPoliza = _list[0].NumeroPoliza,
                        Anio = _list[0].FechaPoliza.Value.Year,
                        Mes = _list[0].FechaPoliza.Value.Month,
                        PolizaDia = false,
                        PolizaEjercicio = true,
                        FiltroEmpresa = "",
                        FiltroSucursal = ""
                    };

                    // The window is only shown and not awaited, so the provider is saved for this
                    // RFC right away, whatever happens in that window.
                    GeneracionPolizaContabilidadElectronica epc = new GeneracionPolizaContabilidadElectronica(rptDefecto, parametros, _principal, enumTipoGeneracionPoliza.PolizaGastos);                   
                    epc.Show();
                    ServiciosProveedor.GuardarUltimoProveedorAsignarXML(prov, _rfcEmpresa);
                }
                #endregion
            }
        }

        /// <summary>
        /// Wires all handlers once the visual tree exists and registers the FormComplete chain that
        /// loads and binds the data.
        /// </summary>
        private void PopupXmlsAsignados_Loaded(object sender, RoutedEventArgs e)
        {
            gridAsignados.EditorKeyDown += gridAsignados_EditorKeyDown;
            gridAsignados.HipervinculoCeldaClic += gridAsignados_HipervinculoCeldaClic;

            cboTipoPolizaPagar.ElementoSeleccionado += cboTipoPolizaPagar_ElementoSeleccionado;
            txtNumPolizaPagar.OnControlAdelante += txtNumPolizaPagar_OnControlAdelante;
            txtFechaPoliza.OnControlAdelante += txtFechaPoliza_OnControlAdelante;
            txtFormaPago.OnControlAdelante += txtFormaPago_OnControlAdelante;

            txtFormaPago.KeyDown += txtFormaPago_KeyDown;

            // Shared by both header hyperlinks, so only one catalog window can be open at a time;
            // each catalog's close callback clears it.
            bool abierto = false;
            cboUsuario.Hipervinculo_onClick += delegate(object x, EventArgs y)
            {
                if (abierto)
                {
                    return;
                }
                abierto = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(UsuarioCaja), null, delegate(object s, EventArgs a)
                {
                    abierto = false;
                    // After the user catalog closes, the grid's column 9 combo and the header
                    // combo are reloaded so new entries appear. Focus returns only after the
                    // header reload finishes.
                    ComboText cboUsuarioGrid = (ComboText)gridAsignados.ObtenerControlColumna(9);
                    cboUsuarioGrid.Recargar();
                    cboUsuario.Recargar("", delegate(object ss, EventArgs aa)
                    {
                        cboUsuario.Foco(100);
                    });
                });
            };

            cboConcepto.Hipervinculo_onClick += delegate(object x, EventArgs y)
            {
                if (abierto)
                {
                    return;
                }
                abierto = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConceptoPagoXml), null, delegate(object s, EventArgs a)
                {
                    abierto = false;
                    // Same as the user link, but for the expense concept catalog and the grid's
                    // column 12 combo.
                    ComboText cboConceptoGrid = (ComboText)gridAsignados.ObtenerControlColumna(12);
                    cboConceptoGrid.Recargar();
                    cboConcepto.Recargar("", delegate(object ss, EventArgs aa)
                    {
                        cboConcepto.Foco(100);
                    });
                });
            };
            

            gridAsignados.ImagenCeldaClic += gridAsignados_ImagenCeldaClic;
            gridAsignados.InicioEdicion += gridAsignados_InicioEdicion;
            cboTipoReposicion.ElementoSeleccionado += cboTipoReposicion_ElementoSeleccionado;
            gridAsignados.FinEdicionCelda += gridAsignados_FinEdicionCelda;
            cboConcepto.ElementoSeleccionado += cboConcepto_ElementoSeleccionado;
            cboUsuario.ElementoSeleccionado += cboUsuario_ElementoSeleccionado;

            btnExportar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };

            // Exports the grid on mouse up; the mouse down above is swallowed in the same way as
            // the generate button's.
            btnExportar.MouseLeftButtonUp += btnExportar_MouseLeftButtonUp;

            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                // Asks for confirmation. Only "Si" closes the popup, and _esAceptar stays false,
                // so the caller receives false as the first element.
                CajaAlerta.Mostrar("¿Está seguro de cancelar la asignación?",
                                   enumTipoAlerta.Confirmacion,
                                   enumTipoSecuenciaBotones.BotonSiNo_cancelar,
                                   delegate(object ss, EventArgs aa)
                                   {
                                       if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                                       {
                                           Close();
                                       }
                                   }, anchoVentana: 270);
            };

            btnAceptar.Boton_Click += delegate(object s, EventArgs a)
            {
                // Accepting needs every row that has a user to also have a concept. The flag is
                // set before Close because the Closed handler reads it.
                if (ValidarConceptos())
                {
                    _esAceptar = true;
                    Close();
                }
            };

            Closed += PopupXmlsAsignados_Closed;

            //Trigguers (sse mandan llamar con las acciones de los grids)
            gridAsignados.FinEdicionRenglon += gridAsignados_FinEdicionRenglon;
            gridAsignados.HipervinculoColumnaClic += gridAsignados_HipervinculoColumnaClic;


            //Cerrar cargando
            PopupBase.RequestManager.FormComplete += delegate(object sender1, EventArgs e1)
            {
                // The types must be loaded first, because AsignarAlCargar and the grid handlers
                // index _tiposReposiciones by type id minus one.
                ObtenerTiposReposicionesXML(delegate(object s, EventArgs a)
                {
                    // Amounts are computed on the incoming list before it is sent to the server.
                    // ColocarConceptoXml then replaces _detalle with the list the server returns.
                    _detalle = AsignarAlCargar(_detalle);

                    ColocarConceptoXml(delegate(object s1, EventArgs a1)
                    {
                        // The grid is bound to the server-returned list, so the grid rows are
                        // those objects and not the ones passed to the constructor.
                        gridAsignados.FuenteDatos = _detalle;
                        ColocarTotales();
                        busy.IsBusy = false;

                        // Reads the first row, so this chain needs at least one row.
                        _rfcEmpresa = _detalle[0].RfcReceptor;
                        
                        ServiciosProveedor.ObtenerEmpresaSucursalPorRFC(_rfcEmpresa, delegate(object ps, EventArgs pa)
                        {
                            // The reply is four pipe-separated ids: catalog company, catalog
                            // branch, company, branch. For example "5|1|7|3" gives catalog ids 5
                            // and 1 and operating ids 7 and 3.
                            _idEmpresaCatalogo = Convert.ToInt32(ps.ToString().Split('|')[0]);
                            _idSucursalCatalogo = Convert.ToInt32(ps.ToString().Split('|')[1]);

                            _IdEmpresa = Convert.ToInt32(ps.ToString().Split('|')[2]);
                            _IdSucursal = Convert.ToInt32(ps.ToString().Split('|')[3]);

                            // Loads the stored minimum amount for the operating company into the
                            // amount box.
                            ObtenerUltimoImporte(_IdEmpresa);

                            // The catalog ids are set on the provider box before its catalog is
                            // loaded.
                            txtProveedor.IdEmpresa = _idEmpresaCatalogo;
                            txtProveedor.IdSucursal = _idSucursalCatalogo;
                            txtProveedor.NumeroCeros = 7;

                            txtProveedor.CargarCatalogo(delegate(object ca, EventArgs cs)
                            {
                                // After the catalog loads, the last provider saved for this RFC,
                                // if any, is passed through AsignarProveedor, which sets prov and
                                // the name label.
                                prov = SuperADMINISTRADOR.UI.Servicios.ServiciosProveedor.ObtenerUltimoProveedorAsignarXML(_rfcEmpresa);
                                if (prov != null)
                                {
                                    AsignarProveedor(new Proveedor()
                                    {
                                        Id = prov.Id,
                                        Clave = prov.Clave,
                                        Nombre = prov.Nombre,
                                        Rfc = prov.Rfc
                                    });
                                }

                            });

                        });

                    });

                });
            };
            
        }

        /// <summary>
        /// The grid passes the edited column index as sender. F7 while editing column 13 writes "No
        /// Identificado" into that editor.
        /// </summary>
        private void gridAsignados_EditorKeyDown(object sender, KeyEventArgs e)
        {
            int columna = (int)sender;

            if (columna == 13 && (e.Key.Equals(Key.F7)))
            {
                CajaTexto cboProducto = (CajaTexto)gridAsignados.ObtenerControlColumna(13);
                cboProducto.Text = "No Identificado";
            }
        }

        /// <summary>
        /// Sender is an object array of a 1-based row and a column. A click on column 1 selects the
        /// row and opens the PDF of that row's IdCFD.
        /// </summary>
        private void gridAsignados_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int fila = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];

            if (columna == 1)
            {
                ListaReposicionXMLDetalle xmls = (ListaReposicionXMLDetalle)gridAsignados.ObtenerListaDatos();
                ReposicionXMLDetalle item = (ReposicionXMLDetalle)xmls[fila - 1];

                gridAsignados.SeleccionarRenglon(fila);

                ImprimirPDF(item.IdCFD.ToString());
            }
        }

        /// <summary>
        /// F7 in the payment form header writes "No Identificado" into every row.
        /// IniciarGrid(false, true) redraws the grid with the changed values, and focus moves on to
        /// the user combo.
        /// </summary>
        private void txtFormaPago_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F7))
            {
                dynamic list = gridAsignados.ObtenerListaDatos();
                foreach (var item in list)
                {
                    item.FormaPago = "No Identificado";
                }
                gridAsignados.IniciarGrid(false, true);
                cboUsuario.Foco(0);
            }
        }
        /// <summary>
        /// Copies the typed payment form into every row. With empty text, neither the rows nor the
        /// focus change.
        /// </summary>
        private void txtFormaPago_OnControlAdelante(object sender, EventArgs e)
        {
            dynamic list = gridAsignados.ObtenerListaDatos();
            if (!string.IsNullOrEmpty(txtFormaPago.Text))
            {
                foreach (var item in list)
                {
                    item.FormaPago = txtFormaPago.Text;
                }
                gridAsignados.IniciarGrid(false, true);
                cboUsuario.Foco(10);
            }
        }

        /// <summary>
        /// The number must be numeric and greater than 0. For example "15" sets NumeroPoliza 15 on
        /// every row and moves to the date, while "0" leaves the rows and the focus as they are.
        /// </summary>
        private void txtNumPolizaPagar_OnControlAdelante(object sender, EventArgs e)
        {
            dynamic list = gridAsignados.ObtenerListaDatos();
            if (!string.IsNullOrEmpty(txtNumPolizaPagar.Text) && int.Parse(txtNumPolizaPagar.Text) > 0)
            {
                foreach (var item in list)
                {
                    item.NumeroPoliza = int.Parse(txtNumPolizaPagar.Text);
                }
                gridAsignados.IniciarGrid(false, true);
                txtFechaPoliza.Foco();
            }
        }

        private void txtFechaPoliza_OnControlAdelante(object sender, EventArgs e)
        {
            dynamic list = gridAsignados.ObtenerListaDatos();
            if (!string.IsNullOrEmpty(txtFechaPoliza.Text))
            {
                foreach (var item in list)
                {
                    // A non-empty text is taken to mean the date control holds a value, since
                    // Fecha.Value is read without a check.
                    item.FechaPoliza = txtFechaPoliza.Fecha.Value;
                }
                gridAsignados.IniciarGrid(false, true);
                cboConcepto.Foco();
            }
        }

        /// <summary>
        /// Each row receives its own new TipoPoliza built from the selected item's Id and Clave.
        /// Choosing nothing (id 0 or less) changes no rows.
        /// </summary>
        private void cboTipoPolizaPagar_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTipoPolizaPagar.SelectedId > 0)
            {
                ConsultaGenerica item = (ConsultaGenerica)cboTipoPolizaPagar.SelectedItem;
                dynamic list = gridAsignados.ObtenerListaDatos();
                foreach (var itemRec in list)
                {
                    itemRec.TipoPoliza = new SuperADMINISTRADOR.UI.Core.TipoPoliza() { Id = item.Id, Clave = item.Clave };
                }
                gridAsignados.IniciarGrid(false, true);
                txtNumPolizaPagar.Foco(0);
            }
        }

        /// <summary>
        /// Runs when a grid cell editor closes. The column index comes from index 1 of the sender
        /// array.
        /// </summary>
        private void gridAsignados_FinEdicionCelda(object sender, EventArgs e)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());

            switch (columna)
            {
                // The reimbursement type column. The row is updated only when the person/cash box
                // editor in column 14 has a selection; otherwise the edit changes nothing.
                case 15:
                    // Tipo de reposicion
                    ComboText cbo = (ComboText)gridAsignados.ObtenerControlColumna(15);
                    ComboText cboUsuarioGrid = (ComboText)gridAsignados.ObtenerControlColumna(14);
                    ReposicionXMLDetalle rxd = (ReposicionXMLDetalle)gridAsignados.ItemSeleccionado;

                    ConsultaGenerica itemUsuario = (ConsultaGenerica)cboUsuarioGrid.SelectedItem;
                    // The selected id is used as the position id - 1 in _tiposReposiciones, so the
                    // loaded types must be ordered with id 1 first, id 2 second, and so on.
                    int id = cbo.SelectedId;

                    // Establecer el Tipo de reposicion
                    if (cboUsuarioGrid.SelectedId > 0)
                    {
                        rxd.TipoReposicion = new SuperADMINISTRADOR.UI.Core.TipoReposicionXml
                        {
                            Id = _tiposReposiciones[id - 1].Id,
                            Nombre = _tiposReposiciones[id - 1].Nombre
                        };
                        // The user is stored with Clave 0, while the header user combo parses the
                        // real Clave.
                        rxd.Usuario = new UsuarioCaja()
                        {
                            Id = itemUsuario.Id,
                            Clave = 0,
                            Nombre = itemUsuario.Nombre
                        };

                        // Other taxes are derived only when Total exceeds Subtotal plus Iva by
                        // more than 1. For example, Total 1200, Subtotal 1000 and Iva 160 give 40.
                        // A gap of 0.50 keeps the row's existing value.
                        decimal otrosImpuestosDefecto = 0;
                        //Ver Total Otros Impuesto
                        if (rxd.Total > rxd.Subtotal + rxd.Iva)
                        {
                            otrosImpuestosDefecto = (rxd.Total - (rxd.Subtotal + rxd.Iva));

                            if (otrosImpuestosDefecto > 1)
                            {
                                rxd.TotalOtrosImpuestos = otrosImpuestosDefecto;
                            }
                        }

                        // IndiceSeleccionado is compared with the record count, so it is 1-based.
                        // On the last row, for a non-special type and when paying is not allowed,
                        // focus jumps to Aceptar.
                        if (gridAsignados.IndiceSeleccionado == gridAsignados.ObtenerTotalRegistros())
                        {
                            if (id != 4 && !_puedePagar)
                            {
                                btnAceptar.Foco(0);
                            }
                        }

                        // The amounts to reimburse depend on the type id. With Subtotal 1000, Iva
                        // 160 and other taxes 40: id 1 reimburses 1200, id 2 only the 160 of IVA,
                        // id 3 half the subtotal (500 + 160 + 40 = 700), and id 4 asks for
                        // percentages. Any other id keeps the previous amounts.
                        switch (id)
                        {
                            case 1:
                                {
                                    rxd.TotalOtrosImpuestosReponer = rxd.TotalOtrosImpuestos;
                                    rxd.SubtotalReponer = rxd.Subtotal;
                                    rxd.IvaReponer = rxd.Iva;
                                    rxd.TotalReponer = rxd.SubtotalReponer + rxd.IvaReponer + rxd.TotalOtrosImpuestosReponer;
                                    break;
                                }
                            case 2://Solo iva
                                {
                                    rxd.TotalOtrosImpuestosReponer = 0;
                                    rxd.IvaReponer = rxd.Iva;
                                    rxd.SubtotalReponer = 0;
                                    rxd.TotalReponer = rxd.IvaReponer + rxd.TotalOtrosImpuestosReponer;
                                    break;
                                }
                            case 3://Mitad
                                {
                                    rxd.SubtotalReponer = rxd.Subtotal / 2;
                                    rxd.TotalOtrosImpuestosReponer = rxd.TotalOtrosImpuestos;
                                    rxd.IvaReponer = rxd.Iva;
                                    rxd.TotalReponer = rxd.SubtotalReponer + rxd.IvaReponer + rxd.TotalOtrosImpuestosReponer;
                                    break;
                                }
                            case 4://Especial
                                {
                                    // Editing stays blocked while the percentage popup is open;
                                    // its close callback clears the block.
                                    gridAsignados.CancelarEdicion = true;
                                    PopupEspeciales popEsp = new PopupEspeciales(rxd.Subtotal, rxd.Iva, false);
                                    popEsp.CerroVentana += (s, a) =>
                                        {
                                            gridAsignados.CancelarEdicion = false;
                                            // The popup returns an object array: accept flag,
                                            // subtotal percentage, IVA percentage.
                                            bool aceptar = (bool)((object[])s)[0];

                                            if (aceptar)
                                            {
                                                decimal porcentajeSub = decimal.Parse(((object[])s)[1].ToString());
                                                decimal porcentajIva = decimal.Parse(((object[])s)[2].ToString());
                                                rxd.TipoReposicion = new SuperADMINISTRADOR.UI.Core.TipoReposicionXml
                                                {
                                                    Id = _tiposReposiciones[id - 1].Id,
                                                    Nombre = _tiposReposiciones[id - 1].Nombre
                                                };
                                                rxd.PorcentajeSubtotalEspecial = porcentajeSub;
                                                rxd.PorcentajeIvaEspecial = porcentajIva;
                                                // The percentages are applied to this row. Other
                                                // taxes use the IVA percentage. For example, 50 and
                                                // 100 on 1000 / 160 / 40 give 500 + 160 + 40 = 700.
                                                rxd.SubtotalReponer = rxd.Subtotal * (porcentajeSub / 100);
                                                rxd.IvaReponer = rxd.Iva * (porcentajIva / 100);
                                                rxd.TotalOtrosImpuestosReponer = rxd.TotalOtrosImpuestos * (porcentajIva / 100);
                                                rxd.TotalReponer = rxd.SubtotalReponer + rxd.IvaReponer + rxd.TotalOtrosImpuestosReponer;
                                                gridAsignados.FinalizarEdicionRenglon(false);
                                                ColocarTotales();
                                            }
                                            else
                                            {
                                                // On decline, focus returns to the type editor. The
                                                // amounts keep their previous values, even though
                                                // TipoReposicion was already set above.
                                                cbo.Foco(200);
                                            }
                                        };
                                    popEsp.Show();
                                    break;
                                }
                        }
                    }
                    break;
                case 9:
                    // DDL Personas/Cajas
                    ComboText cboUsuarioGrid2 = (ComboText)gridAsignados.ObtenerControlColumna(9);
                    // A cleared person/cash box (id 0) empties the policy number and date editors
                    // in columns 10 and 11 and moves focus to the concept editor.
                    if (cboUsuarioGrid2.SelectedId == 0)
                    {
                        CajaTexto txtNumeroPoliza = (CajaTexto)gridAsignados.ObtenerControlColumna(10);
                        ctrlFecha txtFechaPoliza = (ctrlFecha)gridAsignados.ObtenerControlColumna(11);
                        ComboText cboConcepto1 = (ComboText)gridAsignados.ObtenerControlColumna(12);

                        txtNumeroPoliza.Text = "";
                        txtFechaPoliza.Fecha = null;
                        txtFechaPoliza.Text = "";
                        cboConcepto1.Foco(50);
                    }
                    break;
                case 14://Cuando se Selecciciona un tipo de Reposicion
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears any edit block left over from a previous row and enables the editors of columns 9
        /// to 12 and 15 for the row being edited.
        /// </summary>
        private void gridAsignados_InicioEdicion(object sender, EventArgs e)
        {
            gridAsignados.CancelarEdicion = false;
            ComboText cboConcepto2 = (ComboText)gridAsignados.ObtenerControlColumna(12);
            ComboText cboTipoReposicionGrid = (ComboText)gridAsignados.ObtenerControlColumna(15);

            ((ComboText)gridAsignados.ObtenerControlColumna(9)).IsEnabled = true;
            ((CajaTexto)gridAsignados.ObtenerControlColumna(10)).IsEnabled = true;
            ((ctrlFecha)gridAsignados.ObtenerControlColumna(11)).IsEnabled = true;
            ((ComboText)gridAsignados.ObtenerControlColumna(12)).IsEnabled = true;
            cboConcepto2.IsEnabled = cboTipoReposicionGrid.IsEnabled = true;
        }

        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Exports the grid's contents under that title.
            gridAsignados.Exportar("Asignacion de XMLS");
        }

        /// <summary>
        /// Gives every row the person/cash box picked in the header, with Clave parsed as int from
        /// the item. If the id is not found, no rows change. Reassigning FuenteDatos redraws the
        /// grid.
        /// </summary>
        private void cboUsuario_ElementoSeleccionado(object sender, EventArgs e)
        {
            dynamic list = gridAsignados.ObtenerListaDatos();
            int id = cboUsuario.SelectedId;
            busy.IsBusy = true;
            ConsultaGenerica item = cboUsuario.ObtenerItemPorId(id.ToString());
            if (item != null)
            {
                foreach (ReposicionXMLDetalle reg in list)
                {
                    reg.Usuario = new UsuarioCaja()
                    {
                        Id = id,
                        Clave = int.Parse(item.Clave),
                        Nombre = item.Nombre
                    };
                }
                gridAsignados.FuenteDatos = list;
            }
            busy.IsBusy = false;
        }

        /// <summary>
        /// Same flow as the user combo, but it sets every row's expense concept.
        /// </summary>
        private void cboConcepto_ElementoSeleccionado(object sender, EventArgs e)
        {
            dynamic list = gridAsignados.ObtenerListaDatos();
            int id = cboConcepto.SelectedId;
            busy.IsBusy = true;
            ConsultaGenerica item = cboConcepto.ObtenerItemPorId(id.ToString());
            if (item != null)
            {
                foreach (ReposicionXMLDetalle reg in list)
                {
                    reg.Concepto = new ConceptoPagoXml()
                    {
                        Id = id,
                        Clave = int.Parse(item.Clave),
                        Nombre = item.Nombre
                    };
                }
                gridAsignados.FuenteDatos = list;
            }
            busy.IsBusy = false;
        }

        /// <summary>
        /// Sender is the column index of the clicked header link. Column 9 opens the user catalog
        /// and column 10 the concept catalog; afterwards the matching grid and header combos are
        /// reloaded.
        /// </summary>
        private void gridAsignados_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            int columna = (int)sender;
            if (columna == 9)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(UsuarioCaja), null, delegate(object s, EventArgs a)
                {
                    ComboText cboUsuarioGrid = (ComboText)gridAsignados.ObtenerControlColumna(9);
                    cboUsuarioGrid.Recargar();
                    cboUsuario.Recargar("", delegate(object ss, EventArgs aa)
                    {

                    });
                });
            }
            else if (columna == 10)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConceptoPagoXml), null, delegate(object s, EventArgs a)
                {
                    ComboText cboConceptoGrid = (ComboText)gridAsignados.ObtenerControlColumna(10);
                    cboConceptoGrid.Recargar();
                    cboConcepto.Recargar();
                });
            }
        }

        private void PopupXmlsAsignados_Closed(object sender, EventArgs e)
        {
            // Passes an object array as sender: [0] the accept flag, [1] the grid list, [2] the
            // header user id. Subscribers unpack it by position.
            CerroVentana(new object[] { _esAceptar, gridAsignados.ObtenerListaDatos(), cboUsuario.SelectedId }, new EventArgs());
        }

        private void cboTipoReposicion_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Only a real selection (id > 0) applies the type to every row.
            if (cboTipoReposicion.SelectedId > 0)
            {
                AsignarTipoReposicionGlobal();
            }
        }

        /// <summary>
        /// Runs when a row edit ends. Policy data is all or nothing: once any of type (column 9),
        /// number (column 10) or date (column 11) is set, all three are required before the row is
        /// written.
        /// </summary>
        private void gridAsignados_FinEdicionRenglon(object sender, EventArgs e)
        {
            ComboText cboConcepto = (ComboText)gridAsignados.ObtenerControlColumna(12);
            ComboText cboTipoPoliza = (ComboText)gridAsignados.ObtenerControlColumna(9);
            CajaTexto txtNumeroPoliza = (CajaTexto)gridAsignados.ObtenerControlColumna(10);
            ctrlFecha txtFechaPoliza = (ctrlFecha)gridAsignados.ObtenerControlColumna(11);


            //Validar que los datos de la pol{iza esten llenos
            bool algunoAsignado = (cboTipoPoliza.SelectedId > 0 || (!string.IsNullOrEmpty(txtNumeroPoliza.Text) && txtNumeroPoliza.Text != "0") || !string.IsNullOrEmpty(txtFechaPoliza.Text));
            // The number "0" counts as not given for algunoAsignado but as filled for algunoVacio.
            // So a row with only "0" passes, and a row with type, date and "0" is accepted with
            // number 0.
            bool algunoVacio = (cboTipoPoliza.SelectedId == 0 || string.IsNullOrEmpty(txtNumeroPoliza.Text) || string.IsNullOrEmpty(txtFechaPoliza.Text));
            if (algunoAsignado)
            {
                if (algunoVacio)
                {
                    // Keeps the row in edit mode while the alert is open. Focus then goes to the
                    // first missing field, in the order type, number, date, and the block is
                    // released.
                    gridAsignados.CancelarEdicion = true;
                    CajaAlerta.Mostrar("Debe de asignar todos los datos de la Póliza.",
                                       enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SoloAceptar, delegate(object s, EventArgs a)
                                       {
                                           if (cboTipoPoliza.SelectedId == 0)
                                           {
                                               cboTipoPoliza.Foco(100);
                                           }
                                           else if (string.IsNullOrEmpty(txtNumeroPoliza.Text))
                                           {
                                               txtNumeroPoliza.Foco(100);
                                           }
                                           else
                                           {
                                               txtFechaPoliza.Foco(100);
                                           }
                                           gridAsignados.CancelarEdicion = false;
                                       });
                    return;
                }
            }


            ConsultaGenerica item = (ConsultaGenerica)cboConcepto.SelectedItem;
            ReposicionXMLDetalle rxd = (ReposicionXMLDetalle)gridAsignados.ItemSeleccionado;

            // The policy type and concept are copied into the current row only when they have a
            // selection; the policy type's Clave is the combo's displayed text.
            if (cboTipoPoliza.SelectedId > 0)
            {
                rxd.TipoPoliza = new SuperADMINISTRADOR.UI.Core.TipoPoliza() { Id = cboTipoPoliza.SelectedId, Clave = cboTipoPoliza.Text };
            }

            if (cboConcepto.SelectedId > 0)
            {
                rxd.Concepto = new ConceptoPagoXml()
                {
                    Id = cboConcepto.SelectedId,
                    Nombre = item.Nombre
                };
            }
            ColocarTotales();
        }

        /// <summary>
        /// Clicking the row image deletes that row. The index is 1-based, hence fila - 1, and the
        /// totals are recalculated afterwards.
        /// </summary>
        private void gridAsignados_ImagenCeldaClic(object sender, EventArgs e)
        {
            int fila = (int)((object[])sender)[0];
            gridAsignados.EliminarRenglon(fila - 1, true, false, true);
            ColocarTotales();
        }

        /// <summary>
        /// Reads the minimum amount stored per company in isolated storage, under a name made from
        /// the id followed by _nombreArchivoImporte (company 7 reads "7txt_importe_descarga"). A
        /// missing or empty value falls back to "116.00".
        /// </summary>
        private void ObtenerUltimoImporte(int idEmpresa)
        {
            string importe = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(idEmpresa + _nombreArchivoImporte);
            if (!string.IsNullOrEmpty(importe))
            {
                txtImporteProveedorAlta.Text = importe;
            }
            else
            {
                txtImporteProveedorAlta.Text = ("116.00");
            }
        }

        /// <summary>
        /// Opens the F7 provider search limited to one company and branch. It first makes sure the
        /// catalog ids are known, and uses the operating ids for any catalog id that is still 0.
        /// </summary>
        private void BusquedaGenerica()
        {
            VerificarComparteCatalogos(delegate(object vs, EventArgs va)
            {
                int prmEmpresa = _idEmpresaCatalogo > 0 ? _idEmpresaCatalogo : _IdEmpresa;
                int prmSucursal = _idSucursalCatalogo > 0 ? _idSucursalCatalogo : _IdSucursal;

                // For example, ids 5 and 1 give the filter "obj.Empresa.Id = 5 and obj.Sucursal.Id
                // = 1".
                string filtro = "obj.Empresa.Id = " + prmEmpresa + " and obj.Sucursal.Id = " + prmSucursal;

                ServiciosBusquedaGenerica fbg = new ServiciosBusquedaGenerica();

                string valor = txtProveedor.Valor;
                fbg.FiltrarBusqueda(Key.F7, typeof(Core.Proveedor), txtProveedor, false, delegate(object ss, EventArgs aa)
                {
                    // A null result means nothing was chosen; a chosen provider fills the key box
                    // and is assigned.
                    if (ss != null)
                    {
                        Core.Proveedor p = (Core.Proveedor)ss;
                        txtProveedor.Text = p.Clave.ToString();
                        AsignarProveedor(p);
                    }
                }, "Clave", 0, filtro, propiedadBusqueda: "", valorDefecto: valor);
            });

        }

        private void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F7))
            {
                BusquedaGenerica();
            }
        }


        /// <summary>
        /// Asks the server for the catalog ids only while both are 0. The reply "a|b" fills them
        /// before the callback runs. Otherwise the callback runs at once and synchronously.
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler callback = null)
        {
            if (_idEmpresaCatalogo == 0 && _idSucursalCatalogo == 0)
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Configuracion/VerificarComparteCatalogos";
                request.Params = new Dictionary<string, object> { { "idSucursal", _IdSucursal } };
                request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    string[] idsCatalagos = a.Result.Split('|');
                    _idEmpresaCatalogo = int.Parse(idsCatalagos[0]);
                    _idSucursalCatalogo = int.Parse(idsCatalagos[1]);

                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                };
                request.Request();
            }
            else
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

        private void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            // A lookup runs only when the key has changed from its previous value and is not
            // empty.
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() && !string.IsNullOrEmpty(txtProveedor.Text))
            {
                BuscarProveedor();
            }
        }

        /// <summary>
        /// Uses the given key, or the box text when none is given. A positive numeric key is looked
        /// up on the server; anything else, such as "abc" or "0", opens the generic search instead.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "",EventHandler callback = null)
        {
            string valorClave = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;
            int numeroProveedor = 0;
            int.TryParse(valorClave, out numeroProveedor);
            if (numeroProveedor > 0)
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";
                request.Params = new Dictionary<string, object>
                {
                    { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor },
                    { "empresa", _IdEmpresa },
                    { "sucursal", _IdSucursal }
                };
                request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // An empty reply means the key does not exist. The label is cleared, and after
                    // the alert the box and its previous value are emptied so the next lost focus
                    // does not repeat the same lookup.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        Proveedor prov = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                        AsignarProveedor(prov, callback);
                    }
                    else
                    {
                        lblNombreProveedor.Text = string.Empty;
                        CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.SoloAceptar,
                            delegate(object ss, EventArgs aa)
                            {
                                txtProveedor.ValorAnterior = string.Empty;
                                txtProveedor.Text = string.Empty;
                                txtProveedor.Foco();
                            });
                    }
                };
                request.Request();
            }
            else
            {
                BusquedaGenerica();
            }
        }

        /// <summary>
        /// Makes p the provider for the policy and shows it. prov is replaced before the Baja
        /// check, so it holds this provider in both branches.
        /// </summary>
        private void AsignarProveedor(Proveedor p, EventHandler callback = null)
        {
            prov = new ProveedorDTO()
            {
                Id = p.Id,
                Clave = p.Clave,
                Nombre = p.Nombre,
                Rfc = p.Rfc
            };

            // The markers in the name are turned back into "&" and "+" only for display. prov was
            // copied before this, so it keeps the name as received.
            p.Nombre = p.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");

            // A provider with no Baja date is accepted. The label shows "[RFC] Name", or just the
            // name when Rfc is null, and the callback receives the RFC as sender.
            if (p.InformacionGenerica.Baja == null)
            {
                txtProveedor.Text = p.Clave.ToString();
                lblNombreProveedor.Text = string.Format("{0}{1}", (p.Rfc != null ? string.Format("[{0}] ", p.Rfc) : ""), p.Nombre);
                if (callback != null)
                {
                    callback(p.Rfc, new EventArgs());
                }
            }
            else
            {
                // A provider with a Baja date is rejected: the label is cleared and, after the
                // alert, the key box is emptied and focused.
                lblNombreProveedor.Text = string.Empty;
                CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", enumTipoAlerta.Aceptar,
                    enumTipoSecuenciaBotones.SoloAceptar, delegate(object ss, EventArgs aa)
                    {
                        txtProveedor.ValorAnterior = string.Empty;
                        txtProveedor.Text = string.Empty;
                        txtProveedor.Foco();
                    });
            }
        }

        /// <summary>
        /// Adds up the four reimbursement columns of all grid rows and shows them with two decimals
        /// and group separators, so 1234.5 shows as "1,234.50" under a culture that uses those
        /// separators. It also shows the row count.
        /// </summary>
        private void ColocarTotales()
        {
            ListaReposicionXMLDetalle list = (ListaReposicionXMLDetalle)gridAsignados.ObtenerListaDatos();
            decimal subTotalReponer = list.Sum(P => P.SubtotalReponer);
            decimal ivaReponer = list.Sum(P => P.IvaReponer);
            decimal totalReponer = list.Sum(P => P.TotalReponer);
            decimal totalOtrosImpuestosReponer = list.Sum(P => P.TotalOtrosImpuestosReponer);


            lblSubTotalReponer.Text = subTotalReponer.ToString("#,##0.00");
            lblIvaReponer.Text = ivaReponer.ToString("#,##0.00");
            lblTotalReponer.Text = totalReponer.ToString("#,##0.00");
            lblOtrosReponer.Text = totalOtrosImpuestosReponer.ToString("#,##0.00");
            lblAsignados.Text = string.Format("Asignados: {0}", list.Count);
        }

        /// <summary>
        /// Asks the server for the PDF of one received comprobante. On success, the first pipe
        /// field of the message is a path appended to the server URI and opened in a browser
        /// window. A failed reply shows its message, and a transport error only clears the busy
        /// indicator.
        /// </summary>
        private void ImprimirPDF(string id)
        {
            busy.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Fiscal/ImprimirComprobantesSL";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("ids", id);
            request.Params.Add("tipoBusqueda", "Recibido");
            request.Params.Add("pantalla", "AsignacionXML");
            request.Params.Add("empresa", 0);
            request.Params.Add("sucursal", 0);
            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy.IsBusy = false;
                if (a.Error == null)
                {
                    ServerResult answer = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!answer.success)
                    {
                        CajaAlerta.Mostrar(answer.message,
                            enumTipoAlerta.Aceptar, enumTipoSecuenciaBotones.SoloAceptar, null);
                        return;
                    }
                    string file = Tools.ServerUri() + answer.message.Split('|')[0];
                    System.Windows.Browser.HtmlPage.Window.Invoke("open", file);
                }
            };
            request.Request();
        }

        /// <summary>
        /// Replaces each row's type with the loaded type at position id - 1 and computes the
        /// amounts the same way as the grid editor for ids 1 to 3. Other ids keep their earlier
        /// subtotal, IVA and total, but still receive the copied other-tax amount.
        /// </summary>
        private ListaReposicionXMLDetalle AsignarAlCargar(ListaReposicionXMLDetalle lista)
        {
            foreach (ReposicionXMLDetalle reg in lista)
            {
                reg.TipoReposicion = new SuperADMINISTRADOR.UI.Core.TipoReposicionXml
                {
                    Id = _tiposReposiciones[reg.TipoReposicion.Id - 1].Id,
                    Nombre = _tiposReposiciones[reg.TipoReposicion.Id - 1].Nombre
                };

                // Copied up front for every row; the id 2 branch then sets it back to 0.
                reg.TotalOtrosImpuestosReponer = reg.TotalOtrosImpuestos;
                switch (reg.TipoReposicion.Id)
                {
                    case 1:
                        {
                            reg.SubtotalReponer = reg.Subtotal;
                            reg.IvaReponer = reg.Iva;
                            reg.TotalReponer = reg.SubtotalReponer + reg.IvaReponer + reg.TotalOtrosImpuestosReponer;
                            break;
                        }
                    case 2:
                        {
                            reg.TotalOtrosImpuestosReponer = 0;
                            reg.IvaReponer = reg.Iva;
                            reg.SubtotalReponer = 0;
                            // For example, Iva 160 gives a total of 160, with no subtotal and no
                            // other taxes.
                            reg.TotalReponer = reg.IvaReponer;
                            break;
                        }
                    case 3:
                        {
                            reg.SubtotalReponer = reg.Subtotal / 2;
                            reg.IvaReponer = reg.Iva;
                            reg.TotalReponer = reg.SubtotalReponer + reg.IvaReponer + reg.TotalOtrosImpuestosReponer;
                            break;
                        }
                }
            }
            return lista;
        }

        /// <summary>
        /// Applies the header reimbursement type to every row. Id 4 first asks for percentages in a
        /// popup, and the other ids use the same rules as AsignarAlCargar.
        /// </summary>
        private void AsignarTipoReposicionGlobal()
        {
            ListaReposicionXMLDetalle lista = (ListaReposicionXMLDetalle)gridAsignados.ObtenerListaDatos();
            if (cboTipoReposicion.SelectedId == 4)//Especial
            {
                PopupEspeciales popEsp = new PopupEspeciales(0, 0, true);
                popEsp.CerroVentana += (s, a) =>
                {
                    bool aceptar = (bool)((object[])s)[0];
                    // Both percentages are parsed before the accept flag is checked, so the popup
                    // must return parseable values even when the user declines.
                    decimal porcentajeSub = decimal.Parse(((object[])s)[1].ToString());
                    decimal porcentajIva = decimal.Parse(((object[])s)[2].ToString());

                    if (aceptar)
                    {
                        foreach (ReposicionXMLDetalle reg in lista)
                        {
                            reg.TipoReposicion = new SuperADMINISTRADOR.UI.Core.TipoReposicionXml
                            {
                                Id = _tiposReposiciones[cboTipoReposicion.SelectedId - 1].Id,
                                Nombre = _tiposReposiciones[cboTipoReposicion.SelectedId - 1].Nombre
                            };

                            reg.PorcentajeSubtotalEspecial = porcentajeSub;
                            reg.PorcentajeIvaEspecial = porcentajIva;
                            reg.SubtotalReponer = reg.Subtotal * (porcentajeSub / 100);
                            reg.IvaReponer = reg.Iva * (porcentajIva / 100);
                            // Here the total is subtotal plus IVA only, and
                            // TotalOtrosImpuestosReponer keeps its previous value. For example, 50
                            // and 100 on 1000 / 160 give 660.
                            reg.TotalReponer = reg.SubtotalReponer + reg.IvaReponer;
                        }
                        gridAsignados.FinalizarEdicionRenglon(false);
                        ColocarTotales();
                    }
                };
                popEsp.Show();
            }
            else
            {
                foreach (ReposicionXMLDetalle reg in lista)
                {
                    reg.TipoReposicion = new SuperADMINISTRADOR.UI.Core.TipoReposicionXml
                    {
                        Id = _tiposReposiciones[cboTipoReposicion.SelectedId - 1].Id,
                        Nombre = _tiposReposiciones[cboTipoReposicion.SelectedId - 1].Nombre
                    };

                    reg.TotalOtrosImpuestosReponer = reg.TotalOtrosImpuestos;
                    switch (cboTipoReposicion.SelectedId)
                    {
                        case 1:
                            {
                                reg.SubtotalReponer = reg.Subtotal;
                                reg.IvaReponer = reg.Iva;
                                reg.TotalReponer = reg.SubtotalReponer + reg.IvaReponer + reg.TotalOtrosImpuestosReponer;
                                break;
                            }
                        case 2:
                            {
                                reg.TotalOtrosImpuestosReponer = 0;
                                reg.IvaReponer = reg.Iva;
                                reg.SubtotalReponer = 0;
                                reg.TotalReponer = reg.IvaReponer;
                                break;
                            }
                        case 3:
                            {
                                reg.SubtotalReponer = reg.Subtotal / 2;
                                reg.IvaReponer = reg.Iva;
                                reg.TotalReponer = reg.SubtotalReponer + reg.IvaReponer + reg.TotalOtrosImpuestosReponer;
                                break;
                            }
                    }
                }
                // Reassigning FuenteDatos redraws the grid with the new amounts.
                gridAsignados.FuenteDatos = lista;
            }
            // Runs right away in both branches. In the special case the popup is still open, so
            // its callback recalculates the totals again after accepting.
            ColocarTotales();
        }

        /// <summary>
        /// Sends the whole list as Base64-encoded JSON and takes the server's returned list as the
        /// new _detalle before calling cb. It is called only from the load chain.
        /// </summary>
        private void ColocarConceptoXml(EventHandler cb)
        {
            string lista = JsonManager.ConvertObjectToJSON(_detalle);
            lista = Security.Base64Encode(lista);
            new AjaxRequest
            {
                Uri = "Fiscal/ColocarConceptoXml",
                Params = new Dictionary<string, object>
	            {
		            {"jsonString", lista}
	            },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaReposicionXMLDetalle ls = (ListaReposicionXMLDetalle)JsonManager.ConvertJsonToObject(typeof(ListaReposicionXMLDetalle), a.Result);
                    _detalle = ls;

                    cb(null, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Loads the reimbursement types into _tiposReposiciones. The header combo ends up with
        /// ConsultaGenerica items built from them, with Clave as text. The callback runs after both
        /// are set.
        /// </summary>
        private void ObtenerTiposReposicionesXML(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerTiposReposicionesXML",
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _tiposReposiciones = (SuperADMINISTRADOR.UI.Core.ListaTipoReposicionXml)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaTipoReposicionXml), a.Result);
                    cboTipoReposicion.ItemsSource = _tiposReposiciones;

                    ListaConsultaGenerica list = new ListaConsultaGenerica();
                    foreach (SuperADMINISTRADOR.UI.Core.TipoReposicionXml reg in _tiposReposiciones)
                    {
                        list.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = reg.Id, Clave = reg.Clave.ToString(), Nombre = reg.Nombre });
                    }
                    cboTipoReposicion.ItemsSource = list;
                    callback(null, EventArgs.Empty);
                }
            }.Request();
        }

        /// <summary>
        /// Fails on the first row that has a user but no concept. It selects that row (1-based) and
        /// shows an alert. Rows without a user pass, and an empty list returns true.
        /// </summary>
        private bool ValidarConceptos()
        {
            dynamic list = gridAsignados.ObtenerListaDatos();
            int fila = 1;
            foreach (ReposicionXMLDetalle reg in list)
            {
                if (reg.Concepto == null && reg.Usuario != null)
                {
                    gridAsignados.SeleccionarRenglon(fila);
                    CajaAlerta.Mostrar("Debe de asignar un Concepto de Gasto para todos los XML´s.",
                                       enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SoloAceptar);
                    return false;
                }
                fila++;
            }

            return true;
        }

        /// <summary>
        /// Fails on the first row without a person/cash box, selecting it and alerting; otherwise
        /// it returns true.
        /// </summary>
        private bool ValidarUsuarios()
        {
            dynamic list = gridAsignados.ObtenerListaDatos();
            int fila = 1;
            foreach (ReposicionXMLDetalle reg in list)
            {
                if (reg.Usuario == null)
                {
                    gridAsignados.SeleccionarRenglon(fila);
                    CajaAlerta.Mostrar("Debe de asignar una Persona/Caja para todos los XML´s.",
                                       enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SoloAceptar);
                    return false;
                }
                fila++;
            }

            return true;
        }
    }
}
