/*
 * Uploads client signature images, filters a cached client catalogue for a search popup, and loads
 * company, branch, seller and voucher data through asynchronous server requests for a
 * client-accounts page. Startup is a callback chain: IniciarClientes finds which company and
 * branch own the client catalogue, then loads the catalogue, the configuration and two seller
 * combos. After that it binds an empty Cliente and then searches for, loads or creates a client.
 * The catalogue-owner ids stored along the way decide which company and branch AsignarCliente
 * shows. ObtenerComprobantes fills the pager in two round trips, the page first and the total
 * count second.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using System.IO;
using VelleLio.Silverlight.Base;
using System.Linq;
using VelleLio.Silverlight.Controls.Core;
using Visifire.Charts;
using System.Windows.Data;
using VelleLio.Silverlight.Controls;
using VelleLio.Siver.Controls;
using ExcelLibrary.BinaryFileFormat;
using System.ComponentModel;
using VelleLio.Silverlight.Controls.Clases;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ClientesDeudores : PaginaBase
    {
        /// <summary>
        /// Sends one signature image to CuentasPorCobrar/RecuperarFirmasCliente. The value of tipo
        /// runs from 1 to 5 and picks both the FirmaAutorizacionN name and the stream slot tipo -
        /// 1. For tipo 3, for example, it needs a non-empty FirmaAutorizacion3 and a non-null
        /// ImagenesStream[2], and it sends nombre set to FirmaAutorizacion3 with tipo=3.
        /// </summary>
        private void UploadFileLogotiposCedulasCompra(int tipo, int idEmpresa, int idSucursal)
        {
            // Each guard returns silently when the client has no name stored for that signature or
            // no image has been picked for it. In that case no request is made.
            if (tipo == 1)
            {
                if (string.IsNullOrEmpty(this.ClienteActual.FirmaAutorizacion1) || this.ImagenesStream[tipo - 1] == null) return;
            }
            if (tipo == 2)
            {
                if (string.IsNullOrEmpty(this.ClienteActual.FirmaAutorizacion2) || this.ImagenesStream[tipo - 1] == null) return;
            }
            if (tipo == 3)
            {
                if (string.IsNullOrEmpty(this.ClienteActual.FirmaAutorizacion3) || this.ImagenesStream[tipo - 1] == null) return;
            }
            if (tipo == 4)
            {
                if (string.IsNullOrEmpty(this.ClienteActual.FirmaAutorizacion4) || this.ImagenesStream[tipo - 1] == null) return;
            }
            if (tipo == 5)
            {
                if (string.IsNullOrEmpty(this.ClienteActual.FirmaAutorizacion5) || this.ImagenesStream[tipo - 1] == null) return;
            }

            // The query reads the client from LayoutRoot_Fuente.DataContext, while the guards
            // above read ClienteActual.
            UriBuilder uriBuilder = new UriBuilder(Tools.ServerUri() + "CuentasPorCobrar/RecuperarFirmasCliente");
            if (tipo == 1)
                uriBuilder.Query = string.Format("idEmpresa={0}&idSucursal={1}&cliente={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, ((Cliente)LayoutRoot_Fuente.DataContext).Clave, ((Cliente)LayoutRoot_Fuente.DataContext).FirmaAutorizacion1, tipo);
            if (tipo == 2)
                uriBuilder.Query = string.Format("idEmpresa={0}&idSucursal={1}&cliente={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, ((Cliente)LayoutRoot_Fuente.DataContext).Clave, ((Cliente)LayoutRoot_Fuente.DataContext).FirmaAutorizacion2, tipo);
            if (tipo == 3)
                uriBuilder.Query = string.Format("idEmpresa={0}&idSucursal={1}&cliente={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, ((Cliente)LayoutRoot_Fuente.DataContext).Clave, ((Cliente)LayoutRoot_Fuente.DataContext).FirmaAutorizacion3, tipo);
            if (tipo == 4)
                uriBuilder.Query = string.Format("idEmpresa={0}&idSucursal={1}&cliente={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, ((Cliente)LayoutRoot_Fuente.DataContext).Clave, ((Cliente)LayoutRoot_Fuente.DataContext).FirmaAutorizacion4, tipo);
            if (tipo == 5)
                uriBuilder.Query = string.Format("idEmpresa={0}&idSucursal={1}&cliente={2}&nombre={3}&tipo={4}", idEmpresa, idSucursal, ((Cliente)LayoutRoot_Fuente.DataContext).Clave, ((Cliente)LayoutRoot_Fuente.DataContext).FirmaAutorizacion5, tipo);
            // OpenWriteAsync supplies a writable request stream in e.Result. The image bytes are
            // copied into it, and closing it completes the upload body.
            WebClient webClient = new WebClient();
            webClient.OpenWriteCompleted += (s, e) =>
            {
                PushDataL(ImagenesStream[tipo - 1], e.Result);
                e.Result.Close();
                // Only slot 0 is closed and cleared after sending; the streams for tipos 2 to 5
                // stay held in ImagenesStream.
                if (tipo == 1)
                {
                    ImagenesStream[tipo - 1].Close();
                    ImagenesStream[tipo - 1] = null;
                }
            };
            webClient.OpenWriteAsync(uriBuilder.Uri);
        }
        /// <summary>
        /// Copies input to output in 4096-byte chunks, starting at input's current position, until
        /// Read returns 0. Neither stream is rewound or closed here, so the caller must position
        /// input beforehand and close both afterwards.
        /// </summary>
        private void PushDataL(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
                output.Write(buffer, 0, bytesRead);
        }

        #region Eventos
        /// <summary>
        /// Binds the row's text to ClaveNombre at run time only, skipping the designer.
        /// stackLista_MouseLeftButtonUp later reads this text back to identify the clicked client.
        /// </summary>
        void txtItem_Loaded(object sender, RoutedEventArgs e)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                TextBlock _texto = (TextBlock)sender;
                _texto.SetBinding(TextBlock.TextProperty, new Binding("ClaveNombre"));
            }
        }

        /// <summary>
        /// Marking the press as handled stops the routed MouseLeftButtonDown event from bubbling
        /// further up the element tree.
        /// </summary>
        void stackLista_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Takes the first child TextBlock of the clicked row, whose text is the ClaveNombre bound
        /// in txtItem_Loaded, and selects the client by that text.
        /// </summary>
        private void stackLista_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (lstItems.SelectedItem != null)
            {
                string _idCliente = ((TextBlock)((StackPanel)sender).Children[0]).Text;
                AplicaSeleccionCliente(_idCliente);
            }
        }

        /// <summary>
        /// Looks up the first cached client whose ClaveNombre equals the text; if none matches,
        /// nothing else changes. On a match it parses Clave as an integer (int.Parse throws on
        /// non-numeric text) and empties the list. It then puts the id in the client combo's text,
        /// closes the popup, sets _aplicoSeleccion and runs BuscarCliente with no callback.
        /// </summary>
        private void AplicaSeleccionCliente(string claveNombre)
        {
            lstItems.SelectedItem = _listaClientes.Where((P) => { return P.ClaveNombre == claveNombre; }).FirstOrDefault();
            if (lstItems.SelectedItem != null)
            {
                int _id = int.Parse(((ConsultaGenericaBasica)lstItems.SelectedItem).Clave);
                lstItems.ItemsSource = new ListaConsultaGenericaBasica();
                cboCliente.Text = _id.ToString();
                listaClientes.IsOpen = false;
                _aplicoSeleccion = true;
                BuscarCliente(null, false);

            }
        }

        /// <summary>
        /// Feeds the search popup from the cached catalogue. An empty filter closes the popup and
        /// empties the list. A numeric filter is treated as a typed client code and only closes the
        /// popup. Any other text shows at most 20 matches, with the first one preselected. Nothing
        /// happens when the catalogue holds no clients.
        /// </summary>
        private void FiltrarClientes(string filtro = "")
        {
            if (!string.IsNullOrEmpty(filtro))
            {
                if (Tools.IsNumeric(filtro))
                {
                    cboCliente.CancelarNavegacion = false;
                    listaClientes.IsOpen = false;
                    return;
                }
                if (this._listaClientes.Count > 0)
                {
                    // Uppercases the filter and strips the accents from the five acute vowels.
                    // filtrar normalizes ClaveNombre the same way, so the comparison ignores case
                    // and accents.
                    filtro = filtro.ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
                    // Splitting on spaces and dropping the empty pieces turns "jose  per" into the
                    // two tokens JOSE and PER.
                    var cadenas = filtro.Split(new char[] { ' ' });
                    var listaSeparada = cadenas.Where(P => !string.IsNullOrEmpty(P.ToString())).Cast<string>().ToList();
                    var _lista = _listaClientes.Where(
                        l =>
                            filtrar(l, listaSeparada)
                             ).Take(20).Cast<ConsultaGenericaBasica>().ToList();
                    if (_lista.Count() > 0)
                    {
                        lstItems.ItemsSource = _lista.Cast<object>();
                        lstItems.SelectedIndex = 0;
                        if (!listaClientes.IsOpen)
                        {
                            listaClientes.IsOpen = true;
                        }
                    }
                    else
                    {
                        // With no match, the popup's Visibility is set to Collapsed, while IsOpen
                        // and the list items are left as they were.
                        listaClientes.Visibility = Visibility.Collapsed;
                    }
                }
            }
            else
            {
                listaClientes.IsOpen = false;
                lstItems.ItemsSource = new ListaConsultaGenericaBasica();
            }
        }

        /// <summary>
        /// A client matches only when every token is a substring of its normalized ClaveNombre; the
        /// first missing token returns false at once. With an empty token list the loop never runs
        /// and the result is false, so a filter made only of spaces matches nothing. Example: the
        /// tokens JOSE and PER both occur in "José Pérez" once it is normalized to JOSE PEREZ, so
        /// that client matches.
        /// </summary>
        private bool filtrar(ConsultaGenericaBasica l, IList<string> cadenas)
        {
            bool esta = false;
            foreach (var c in cadenas)
            {
                esta = (l.ClaveNombre.ToUpper().Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U").Contains(c));
                if (!esta)
                    return false;
            }
            return esta;

        }

        /// <summary>
        /// Replaces _listaClientes with the catalogue for the selected company and branch combos,
        /// then calls cb if one was given. FiltrarClientes and AplicaSeleccionCliente search only
        /// this cached list.
        /// </summary>
        private void CargarCatalogoClientes(EventHandler cb = null)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerClientesVentas",
                Params = new Dictionary<string, object>()
                {
                   { "idEmpresa",cboEmpresas.SelectedId},
                   { "idSucursal",cboSucursales.SelectedId}
                },
                AjaxResponse = (_sc, _ac) =>
                {
                    this._listaClientes = (ListaConsultaGenericaBasica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenericaBasica), _ac.Result);
                    if (cb != null) cb(null, new EventArgs());
                }

            }.Request();
        }

        /// <summary>
        /// Asks the server to delete a catalogue file by name. No response handler is attached, so
        /// the caller is not told the outcome.
        /// </summary>
        private void EliminarArchivoCatalogo(string nombre)
        {
            new AjaxRequest()
            {
                Uri = "Control/EliminarArchivoCatalogo",
                Params = new Dictionary<string, object>()
                {
                    {"nombre", nombre}
                }
            }.Request();
        }

        /// <summary>
        /// Método para iniciar la búsqueda del cliente
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idCliente"></param>
        private void IniciarClientes(int idEmpresa, int idSucursal, int idCliente = 0)
        {
            // Each later step runs inside the previous step's callback, so the company and branch
            // combos already point at the catalogue owner before the configuration and sellers
            // load. The busy indicator stays on until the sellers have been reloaded.
            busy_clientes.IsBusy = true;
            ObtenerEmpresaSucursalCatalogo(idEmpresa, idSucursal, (sssss, aaaaa) =>
            {
                // This catalogue request is not waited for. It can finish after the rest of the
                // chain, so the search list may fill in later.
                CargarCatalogoClientes();
                ObtenerConfiguracionEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId, (s, a) =>
                {
                    RecargarVendedorAsignado((ss, aa) =>
                    {
                        busy_clientes.IsBusy = false;
                        // An empty Cliente carrying only the selected company and branch ids
                        // becomes the bound entity, so the form starts blank before any search
                        // result arrives.
                        Cliente _cliente = new Cliente() { Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId } };
                        _cliente.Sucursal = new SucursalDTO()
                        {
                            Id = cboSucursales.SelectedId
                        };

                        Pmanager.Entidad = _cliente;
                        LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

                        // There are three outcomes: start a new record when _predefinirNuevo is
                        // set, search when idCliente is 0, or load the given id. The last two
                        // re-enable controls after one second and ask for focus on the client
                        // combo with a 700 delay.
                        if (_predefinirNuevo)
                        {
                            PaginaBase.ObtenerBarraBotones().FuncionNuevo(true);
                        }
                        else
                        {
                            if (idCliente == 0)
                            {
                                BuscarCliente((sss, aaa) =>
                                {
                                    Tools.TimerUnaSolaVez(1000, (ssss, aaaa) =>
                                    {
                                        HabilitarDesHabilitarControles();
                                    });
                                    cboCliente.Foco(700);
                                }, true);
                            }
                            else
                            {
                                Pmanager.BuscarEntidadPorId(idCliente, true, (sss, aaa) =>
                                {
                                    Tools.TimerUnaSolaVez(1000, (ssss, aaaa) =>
                                    {
                                        HabilitarDesHabilitarControles();
                                    });
                                    cboCliente.Foco(700);
                                });
                            }

                        }
                    });
                });

            });


        }

        /// <summary>
        /// Reloads the two seller combos one after the other and calls back after the second. With
        /// _filtrarVendedores set, both are limited by entidad.EsVendedor=1; otherwise an empty
        /// condition is passed.
        /// </summary>
        private void RecargarVendedorAsignado(EventHandler callback = null)
        {
            string _recargar = this._filtrarVendedores ? "entidad.EsVendedor=1" : "";
            cboVendedorAsignado.Recargar(_recargar, (s, a) =>
            {
                cboVendedorAsignado2.Recargar(_recargar, (ss, aa) =>
                {
                    if (callback != null) callback(null, new EventArgs());
                }, null, "0");
            }, null, "0");
        }



        /// <summary>
        /// Requests the last record through Pmanager. It uses a pipe-separated condition that
        /// scopes the lookup to the selected company and branch, and shows busy_clientes while the
        /// request runs.
        /// </summary>
        private void ObtenerUltimaEntidad(EventHandler callback = null)
        {
            string _condicion = "Empresa.Id=" + cboEmpresas.SelectedId + "|Sucursal.Id=" + cboSucursales.SelectedId + "|Clave";

            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.ultimoRegistro, 0, _condicion, busy_clientes, (ss, aa) =>
            {
                if (callback != null) callback(null, new EventArgs());
            });
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Asks the server which company and branch supply this branch's catalogue. It selects that
        /// company, reloads its branches and then selects the returned branch. _comparteCatalogo
        /// becomes true when the returned branch differs from the requested one. For example,
        /// requesting branch 3 and getting branch 1 back sets it, and AsignarCliente then uses
        /// _idEmpresaCatalogo and _idSucursalCatalogo instead of the client's own ids.
        /// </summary>
        public void ObtenerEmpresaSucursalCatalogo(int idEmpresa, int idSucursal, EventHandler callback = null)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerEmpresaSucursalCatalogo",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",idEmpresa},
                    {"idSucursal",idSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult _sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    cboEmpresas.SelectedId = _sr.empresa;

                    RecargarSucursal(_sr.empresa, (ss, aa) =>
                    {
                        // The branch is selected only after RecargarSucursal has reloaded the
                        // combo, so the selection is made against the new list.
                        cboSucursales.SelectedId = _sr.sucursal;
                        _comparteCatalogo = !(idSucursal == _sr.sucursal);
                        _idEmpresaCatalogo = _sr.empresa;
                        _idSucursalCatalogo = _sr.sucursal;


                        if (callback != null) callback(null, new EventArgs());
                    });
                }
            }.Request();
        }



        /// <summary>
        /// Reloads the branch combo with only those branches of the given company whose
        /// CodigoCatalogoEmpresa and CodigoCatalogoSucursal are null, then calls back.
        /// </summary>
        private void RecargarSucursal(int idEmpresa, EventHandler callback = null)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + idEmpresa + " and entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null"
                , (s, a) =>
                {
                    if (callback != null) callback(null, new EventArgs());
                }, null, "0");
        }

        /// <summary>
        /// Fills the pager in two requests. With esTotales false it loads the current page into
        /// _listaVenta, using the pager's start and page size, then calls itself with esTotales
        /// true to fetch the total count. That second answer is parsed as an integer and passed
        /// with the page to paginador.AsignarRegistros. Only then does the busy indicator clear and
        /// the callback run.
        /// </summary>
        public void ObtenerComprobantes(EventHandler callback = null, bool esTotales = false)
        {
            // Without a voucher type selected, no request is sent, and the alert's button returns
            // focus to the voucher type combo.
            if (cboTipoComp.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Tipo de Coprobante.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    cboTipoComp.Foco(50);
                });
            }
            else
            {
                busy_clientes.IsBusy = true;
                new AjaxRequest()
                {
                    Uri = "Ventas/ObtenerHistoricoVentasPorCliente",
                    Params = new Dictionary<string, object>()
                    {
                        {"idCliente", this.ClienteActual.Id},
                        {"start", paginador.Inicio},
                        {"esTotales", esTotales},
                        {"limit", paginador.NumeroRegistrosPorPagina},
                        {"idTipoComp",cboTipoComp.SelectedId}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        if (esTotales)
                        {
                            busy_clientes.IsBusy = false;
                            int _itemsCount = int.Parse(a.Result);
                            paginador.AsignarRegistros(_listaVenta, _itemsCount);
                            if (callback != null)
                            {
                                callback(null, new EventArgs());
                            }
                        }
                        else
                        {
                            _listaVenta = (ListaVenta)JsonManager.ConvertJsonToObject(typeof(ListaVenta), a.Result);
                            ObtenerComprobantes(callback, true);
                        }
                    }
                }.Request();
            }
        }

        private void chkLunesC_Click(object sender, EventArgs e)
        {

        }




        private void chkMartesC_Click(object sender, EventArgs e)
        {

        }



        private void chkMiercolesC_Click(object sender, EventArgs e)
        {


        }



        private void chkJuevesC_Click(object sender, EventArgs e)
        {


        }

        private void chkViernesC_Click(object sender, EventArgs e)
        {

        }

        private void chkSabadoC_Click(object sender, EventArgs e)
        {

        }

        private void chkLunesR_Click(object sender, EventArgs e)
        {
        }

        private void chkMartesR_Click(object sender, EventArgs e)
        {
        }

        private void chkMiercolesR_Click(object sender, EventArgs e)
        {
        }

        private void chkJuevesR_Click(object sender, EventArgs e)
        {
        }

        private void chkViernesR_Click(object sender, EventArgs e)
        {
        }

        private void chkSabadoR_Click(object sender, EventArgs e)
        {
        }

        private void seleccionarDias(bool click)
        {

        }

        /// <summary>
        /// Offers two fixed payment forms, with ids 1 and 2. Each has a matching Clave, and its
        /// Nombre and ClaveNombre share the same text.
        /// </summary>
        private void CargarComboFormaPago()
        {
            ListaConsultaGenerica _cuentaPago = new ListaConsultaGenerica();
            _cuentaPago = new ListaConsultaGenerica();
            _cuentaPago.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 1,
                Clave = "1",
                Nombre = "Pago en una sola Exhibición",
                ClaveNombre = "Pago en una sola Exhibición"
            });
            _cuentaPago.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 2,
                Clave = "2",
                Nombre = "Pago en parcialidades o diferido",
                ClaveNombre = "Pago en parcialidades o diferido"
            });
            cboFormaPago.ItemsSource = _cuentaPago;
        }

        private void ValidarCuenta(CajaTexto txt)
        {
        }

        /// <summary>
        /// Copies a loaded or new client into the form. A few controls are set at once; most of the
        /// work runs only after the branch combo has been reloaded for the chosen company.
        /// </summary>
        private void AsignarCliente(Cliente cliente)
        {
            #region ASIGNACION
            ClienteActual = cliente;

            ctrlDireccionDatosSAT.AsignarTexto(cliente.DireccionSAT);

            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            _autirizado = false;
            txtNombre.IsEnabled = true;
            txtNombre.IsEnabled = true;
            // When the catalogue is shared, the company and branch come from the catalogue owner
            // found by ObtenerEmpresaSucursalCatalogo rather than from the client.
            int _idEmpresa = _comparteCatalogo ? _idEmpresaCatalogo : cliente.Empresa.Id;
            int _idSucursal = _comparteCatalogo ? _idSucursalCatalogo : cliente.Sucursal.Id;
            cboEmpresas.SelectedId = _idEmpresa;

            RecargarSucursal(_idEmpresa, (s, a) =>
            {

                if (!string.IsNullOrEmpty(cliente.Empresa.Nombre))
                {
                    txtDomicilio.NombreEmpresa = cliente.Empresa.Nombre;
                }
                // A client with Id 0 clears the header name and resets the route code to 0. It
                // also receives company and branch objects that hold only the chosen ids.
                if (cliente.Id == 0)
                {
                    lblNombreCabecera.Text = "";
                    txtCodigoRuta.Text = "0";
                    cliente.Empresa = new EmpresaDTO()
                    {
                        Id = _idEmpresa
                    };

                    cliente.Sucursal = new SucursalDTO()
                    {
                        Id = _idSucursal
                    };
                    _nombreClienteOriginal = "";
                }
                else
                {
                    if (cliente.ClienteCabecera != null)
                        lblNombreCabecera.Text = cliente.ClienteCabecera.Nombre;
                    else
                        lblNombreCabecera.Text = "";
                }
                _nombreClienteOriginal = cliente.Nombre;

                if (cliente.Id == 0)
                {
                    lblNombreConsignado.Text = "";
                    txtCodigoRuta.Text = "0";
                }
                else
                {
                    if (cliente.Consignado != null)
                        lblNombreConsignado.Text = cliente.Consignado.Nombre;
                    else
                        lblNombreConsignado.Text = "";
                }
                // Only saved clients (Id > 0) set Pmanager.IdAnterior and hide the New action.
                if (cliente.Id > 0)
                {
                    Pmanager.IdAnterior = cliente.Id;
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    PaginaBase.OcultarNuevo();
                }
                // The route code shows the client's CodigoRutaVenta only for saved clients when
                // _codigoExtra is on; every other case shows 0.
                if (cliente.Id > 0 && _codigoExtra)
                    txtCodigoRuta.Text = cliente.CodigoRutaVenta;
                else
                    txtCodigoRuta.Text = "0";

                if (cliente.FormaPago != null && cliente.FormaPago.Tipo != null)
                    mensajeTipoCliente(cliente.FormaPago.Tipo.Clave, cliente.CodigoRutaVenta);

                // Person type 2 takes a 12-character RFC, requires the name and keeps the CURP
                // off. Any other type takes 13 characters, splits the name through
                // desglosarNombre, and enables the CURP only when an RFC exists. Nothing here
                // changes when TiposPersonasSAT is null.
                if (cliente.TiposPersonasSAT != null)
                {
                    if (cliente.TiposPersonasSAT.Id == 2) //Es Moral
                    {
                        txtRFC.Longitud = 12;
                        txtNombre.EsObligatorio = true;
                        txtCURP.Habilitar = false;
                        txtCURP.IsEnabled = false;
                        txtRFC.Text = cliente.Rfc;
                    }
                    else
                    {
                        txtRFC.Longitud = 13;
                        if (cliente.Nombre != null)
                            desglosarNombre(cliente);
                        if (string.IsNullOrEmpty(cliente.Rfc))
                        {
                            txtCURP.Habilitar = false;
                            txtCURP.IsEnabled = false;
                        }
                        else
                        {
                            txtCURP.Habilitar = true;
                            txtCURP.IsEnabled = true;
                        }
                        if (cliente.Rfc != null)
                            txtRFC.Text = cliente.Rfc;
                        txtNombre.EsObligatorio = false;
                    }
                }

                BuscarSaldoCliente(cliente.Id);
                Pmanager.TotalRegistros();
                presupuesto1.ListaPresupuesto = cliente.PresupuestosVentas;

                // The credit permission check runs once, after 500 ms.
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (y, z) =>
                {
                    VerificarPermisoCreditoCobranza();
                });

                // Selects the addenda whose Nombre equals the client's text. The loop does not
                // stop early, so the last match wins. If nothing matches, the combo keeps its
                // current selection. An empty or null addenda clears the combo.
                if (cliente.Addenda != "" && cliente.Addenda != null)
                {
                    lblAyudaAddenda.Visibility = Visibility.Visible;
                    int cuantos = ((ListaConsultaGenerica)cboAddenda.ItemsSource).Count;
                    for (var i = 0; i < cuantos; i++)
                    {
                        if (((ListaConsultaGenerica)cboAddenda.ItemsSource)[i].Nombre == cliente.Addenda)
                        {
                            cboAddenda.SelectedItem = ((ListaConsultaGenerica)cboAddenda.ItemsSource)[i];
                            cboAddenda.Text = ((ListaConsultaGenerica)cboAddenda.ItemsSource)[i].Nombre;
                        }
                    }
                }
                else
                {
                    lblAyudaAddenda.Visibility = Visibility.Collapsed;
                    cboAddenda.SelectedId = 0;
                    cboAddenda.SelectedItem = null;
                    cboAddenda.Text = "";
                }

                txtRFC.RFC_CURP_Valido = cliente.Rfc;
                txtCURP.RFC_CURP_Valido = cliente.Curp;
                combo1_ElementoSeleccionado(this, new EventArgs());
                CargarDisponibles();

                txtNombre.Foco(1);

                if (cliente.MetodoPago != null)
                    ActivarNumeroCuenta(cliente.MetodoPago.AplicaDigitos);
                else
                    ActivarNumeroCuenta(false);

                //verificar si tiene opcion para actualizar datos de credito
                if (PaginaPrincipal != null && PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCredito)
                {
                    // Under the NoActualizarOpcionesCredito permission, a new client can only pick
                    // payment conditions of Tipo.Id 2, and the combo stays enabled. A saved client
                    // sees the full list with its own FormaPago selected (0 when it has none), and
                    // the combo is disabled. Name and RFC are also locked for saved clients when
                    // _noCambiarNombreRFC is set.
                    if (cliente.Id == 0)
                    {
                        cboCondicionPago.Recargar("entidad.Tipo.Id = 2", (aa, ss) =>
                        {
                        }, null, "0");
                        cboCondicionPago.IsEnabled = true;
                    }
                    else
                    {
                        cboCondicionPago.Recargar("", (ss, aa) =>
                        {
                            cboCondicionPago.SelectedId = cliente.FormaPago != null ? cliente.FormaPago.Id : 0;
                            cboCondicionPago.IsEnabled = false;
                        }, null, "0");
                        if (this._noCambiarNombreRFC && cliente.Id > 0)
                        {
                            txtNombre.IsEnabled = false;
                            txtRFC.IsEnabled = false;
                        }
                    }
                }
            });

            #endregion ASIGNACION
        }

        #endregion
    }
}
