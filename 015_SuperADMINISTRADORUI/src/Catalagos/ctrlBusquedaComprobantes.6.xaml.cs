/*
 * Handles the context-menu actions of a search grid of fiscal vouchers (comprobantes): sending,
 * downloading, exporting, printing, recalculating, policy data entry, and assigning or unassigning
 * voucher XMLs to users for reimbursement. Most actions filter the selected rows
 * (SeleccionadoGrid) and either open a popup or send the selected ids, joined with commas, to a
 * server service. When the popup closes or the service answers, most actions call
 * BuscarComprobantes(false) to refresh the grid. The permission flags, the last assigned list and
 * the assigned user id are fields shared by the assignment, payment and unassignment paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Helpers;
using SuperADMINISTRADOR.UI.Aplicacion.ServiciosDatos;
using SuperADMINISTRADOR.UI.Aplicacion.ViewModels.Catalogos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos {
    public partial class ctrlBusquedaComprobantes : PaginaBase {
        /// <summary>
        /// Holds the vouchers that the policy, payment and unassignment actions filter by grid
        /// selection; LINQ Where throws on a null source, so it must be set before those menu items
        /// run.
        /// </summary>
        ListaComprobante _listaComprobantes;

        /// <summary>
        /// Set from the third element of the PupupXmlsAsignados result when an assignment is
        /// confirmed.
        /// </summary>
        int _idUsuarioAsignar = 0;
        /// <summary>
        /// Together with the next flag, decides which selected vouchers funcionDesasignarXML may
        /// unassign; all three flags are also passed to PopupXmlsAsignados.
        /// </summary>
        bool _relacionesMisXmls;
        bool _relacionarXmlCualquierUsuario;
        bool _puedePagarXMl;
        /// <summary>
        /// First filled by AsignarXMLS, then replaced by the list the popup returns before it is
        /// saved.
        /// </summary>
        ListaReposicionXMLDetalle _listaAsignar; //último asignado


        ListaComprobante seleccionados;
        ListaComprobante asignados;

        SuperADMINISTRADOR.UI.Home.Principal _principal;
        enumTipoBusquedaComprobante _tipo;
        public enumTipoBusquedaComprobante Tipo {
            get {
                return _tipo;
            }
            set {
                _tipo = value;
            }
        }

        /// <summary>
        /// Casts Tools.paginaPrincipal on every access, so an object of any other type throws
        /// InvalidCastException; its connection data supplies the current user id.
        /// </summary>
        SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal {
            get {
                return (SuperADMINISTRADOR.UI.Home.Principal)Tools.paginaPrincipal;
            }
        }

        public BusquedaComprobantesConfiguracion Configuracion { get; set; }

        /// <summary>
        /// Dispatches on the sender's string form; a string matching no case falls to default and
        /// does nothing.
        /// </summary>
        void _contextMenu_ClickMenu(object sender, EventArgs e) {
            switch (sender.ToString()) {
                case "itemMenuEnviar":
                    funcionEnviar(gridComprobantes);
                    break;
                case "itemMenuDescargar":
                    funcionDescargar(gridComprobantes);
                    break;
                case "itemMenuVerificar Cancelado":
                    ValidarCancelado();
                    break;

                case "itemMenuExportar":
                    gridComprobantes.Exportar("Administración de CFDI");
                    break;
                case "itemMenuasignarXML":
                    funcionAsignarXML();
                    break;
                case "itemMenuImprimir":
                    funcionImprimirTodos(gridComprobantes);
                    break;
                case "itemMenurecalcularXML":
                    RecalcularXML();
                    break;
                case "itemMenulistadoPagoXml":
                    if (SonPagos()) {
                        ImprimirPagos();
                    } else {
                        // The ordering code passed to the print popup is 2 for received vouchers
                        // and 1 otherwise.
                        int tipoOrdenar = Tipo == enumTipoBusquedaComprobante.Recibido ? 2 : 1;
                        PupupOpcionesImpresion _ventana = new PupupOpcionesImpresion(_listaComprobantes, tipoOrdenar, cboTipoConsulta.SelectedId == 2,false);
                        // The popup returns the chosen report type as an int in the sender; the
                        // grid's own list is re-sorted and assigned back as the data source.
                        _ventana.CerroVentana += delegate(object s, EventArgs a) {
                            int tipo = (int)s;
                            ListaComprobante lista = gridComprobantes.ObtenerListaDatos();
                            lista = ObtenerListaOrdenadaSegunReporte(lista, tipo);
                            gridComprobantes.FuenteDatos = lista;
                        };
                        _ventana.Show();
                    }
                    break;
                case "itemMenuPoliza":
                    funcionAsignarPolizaEmitidos();
                    break;
                default:
                    break;
            }
        }

        private void funcionAsignarPolizaEmitidos() {
            var lista = _listaComprobantes.Where(c => c.SeleccionadoGrid == true).Cast<Comprobante>().ToList();

            // With no selected voucher an error is shown and no popup opens.
            if(lista.Count() == 0) {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un Comprobante.", enumTipoAlerta.Error);
                return;
            }

            var _ventana = new PopupAsignarDatosPoliza(lista);
            // The grid is refreshed whenever the popup closes, whether or not anything was saved.
            _ventana.Closed += delegate(object s, EventArgs a) {
                BuscarComprobantes(false);
            };
            _ventana.Show();
        }


        void ImprimirPagos() {
            if (Configuracion.PermiteImprimir) {
                PopupDetalleTotales _ventana = new PopupDetalleTotales();
                _ventana.CerroVentana += delegate(object x, EventArgs y) {
                    // The popup's int result: a value of zero or less cancels, 1 requests the
                    // totals report (esTotales true), and any other positive value requests the
                    // detailed one.
                    if ((int)x > 0) {
                        busyIndicator.IsBusy = true;
                        ViewModels.ServiciosImpresionGenerica sig = new ViewModels.ServiciosImpresionGenerica();
                        string fechas = sig.ObtenerRangoFechas(fechaInicio.Fecha, fechaFin.Fecha, 0, false);
                        ListaComprobante tlc = gridComprobantes.ObtenerListaDatos();
                        string ids = "";
                        // Ids are collected with a trailing comma, which the next step removes;
                        // selected ids 5 and 9 give "5,9," and then "5,9".
                        foreach (Comprobante c in tlc) {
                            if (c.SeleccionadoGrid) { ids += c.Id + ","; }
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        new VelleLio.Silverlight.Base.AjaxRequest {
                            Uri = "Fiscal/ImprimirReps",
                            Params = new Dictionary<string, object> { { "ids", ids }, { "recibido", _tipo == enumTipoBusquedaComprobante.Recibido ? true : false }, { "fechas", fechas }, { "esTotales", (int)x == 1 ? true : false } },
                            AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) {
                                // The response body is not read; the busy indicator is cleared and
                                // the report viewer opens.
                                busyIndicator.IsBusy = false;
                                Tools.AbrirVisualizadorReporte(true);
                            }
                        }.Request();
                    }
                };
                _ventana.Show();
            } else {
                CajaAlerta.Mostrar("No se permite imprimr, verificar la configuración de esta pantalla.", enumTipoAlerta.Informacion);
            }
        }

        void funcionPagarXmls() {
            // Only selected vouchers that already have a reimbursement user (id greater than 0)
            // count.
            var tlc = _listaComprobantes.Where(c => c.SeleccionadoGrid == true && c.IdUsuarioReposicion > 0).Cast<Comprobante>().ToList();
            if (tlc.Count > 0) {
                bdrPagar.Visibility = Visibility.Visible;
                // Sorting by user puts each user's vouchers next to each other, so the loop can
                // build one summary per run of rows.
                tlc = tlc.OrderBy(P => P.IdUsuarioReposicion).Cast<Comprobante>().ToList();
                // Starts at 0, which no filtered row has, so the first voucher always opens a new
                // summary.
                int idUsuario = 0;
                var lpxml = new ListaResumenPagosXML();
                foreach (Comprobante c in tlc) {
                    if (idUsuario != c.IdUsuarioReposicion) {
                        lpxml.Add(new ResumenPagosXML() { Usuario = new Usuario { 
                                Id = c.IdUsuarioReposicion, 
                                Nombre = c.NombreUsuarioReposicion
                            }, 
                            TotalPagar = c.TotalReponer, 
                             IdsComprobantes = c.Id + "," 
                        });
                        idUsuario = c.IdUsuarioReposicion;
                    }  else {
                        // Rows for the same user add to the last summary; for example user 3 with
                        // 100 and 50 and user 7 with 20 gives totals of 150 and 20.
                        lpxml[lpxml.Count - 1].TotalPagar +=c.TotalReponer;
                        lpxml[lpxml.Count - 1].IdsComprobantes += c.Id + ",";
                    }
                }

                // Each summary gets today's date and policy number 1, and its trailing comma is
                // removed from the id list.
                foreach (ResumenPagosXML r in lpxml) {
                    r.FechaPoliza = DateTime.Today;
                    r.NumeroPoliza = 1;                    
                    r.IdsComprobantes = r.IdsComprobantes.Substring(0, r.IdsComprobantes.Length - 1);
                }

                gridPagos.FuenteDatos = lpxml;
            } else {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un Comprobante, verifique que los Comprobante seleccionados no hayan sido pagados o que estén asignados (color azul)");                
            }
        }

        /// <summary>
        /// Returns true only when the grid has rows and every row is a payment-type voucher; an
        /// empty grid gives false.
        /// </summary>
        bool SonPagos() {
            ListaComprobante tlc = gridComprobantes.ObtenerListaDatos();
            if (tlc.Count > 0) {
                foreach (Comprobante tc in tlc) {
                    if (tc.TipoDeComprobante != TipoComprobante.Pago) {
                        return false;
                    }
                }
            } else {
                return false;
            }
            return true;
        }

        void funcionAsignarXML() {
            bool nada = false;
            // The out flag tells the two empty-result messages apart: with the flag false the
            // selection was ineligible, with it true the totals were zero.
            _listaAsignar = AsignarXMLS(out nada);

            if(_listaAsignar.Count > 0) {
                PopupXmlsAsignados _ventana = new PopupXmlsAsignados(_listaAsignar, _relacionesMisXmls, _relacionarXmlCualquierUsuario, _puedePagarXMl, _principal);
                _ventana.CerroVentana += delegate(object s, EventArgs a) {
                    // The popup result is an object array: [0] whether the user confirmed, [1] the
                    // edited assignment list, [2] the user to assign to.
                    if ((bool)((object[])s)[0]) {
                        _listaAsignar = (ListaReposicionXMLDetalle)((object[])s)[1];
                        _idUsuarioAsignar = (int)((object[])s)[2];
                                                                   
                       // The assignment is saved first, and the grid is refreshed in the save
                       // callback.
                       Servicios.ServiciosComprobanteXML.GrabarAsignacionXMLS(_listaAsignar, delegate(object ss, EventArgs aa) {
                            BuscarComprobantes(false);
                        });
                        
                    }
                };
                _ventana.Show();
            } else {
                if (! nada) {
                CajaAlerta.Mostrar("Debe seleccionar por lo menos un Comprobante, verifique que los Comprobates seleccionados no pertenezcan ya a otro Usuario o que no estén pagados.");                
                } else {
                CajaAlerta.Mostrar("Lo(s) Comprobantes seleccionados deben de tener un Total mayor a CERO.");                                
                }
            }
        }

        /// <summary>
        /// When a callback is given, whether one was passed is also handed to
        /// ObtenerComprobantesSeleccionados, and the callback runs in place of the confirmation
        /// alert and refresh.
        /// </summary>
        void RecalcularXML(EventHandler cb = null) {
            txtNombreEmisor.Focus();
            Tools.TimerUnaSolaVez(150, delegate {
                // Splitting an empty string yields one empty element, so an empty selection is
                // found by testing tlc[0] against "".
                var tlc = ObtenerComprobantesSeleccionados(gridComprobantes, cb!=null).Split('|');
                if (tlc.Length == 0 || tlc[0] == "") {
                    MensajeSeleccionMinima();
                } else if (tlc.Length > 0 && tlc[0] != "") {
                    // The id string is read again unsplit, because the service takes the '|'
                    // separated form.
                    string ids = ObtenerComprobantesSeleccionados(gridComprobantes, cb != null);
                    SuperADMINISTRADOR.UI.Servicios.ServiciosComprobanteXML.RecalcularXML(ids, delegate {
                        busyIndicator.IsBusy = false;
                        if (cb == null) {
                            CajaAlerta.Mostrar("Se Realizaron los calculos!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) {
                                BuscarComprobantes(false);
                            });
                        } else {
                            cb(null, new EventArgs());
                        }
                    });
                    // The busy indicator is set after the request starts, and the completion
                    // callback clears it.
                    busyIndicator.IsBusy = true;
                }
            }
            );
        }


        /// <summary>
        /// Report type 1 sorts first by EstaSeleccionado and any other type by EstaAsignado (false
        /// before true), then by receiver RFC, policy data, Orden and issuer RFC.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.ListaComprobante ObtenerListaOrdenadaSegunReporte(SuperADMINISTRADOR.UI.Core.ListaComprobante lista, int tipo) {
            IList<Comprobante> items = lista.Cast<Comprobante>().ToList();

            if (tipo == 1) {
                items = items.OrderBy(P => P.EstaSeleccionado).ThenBy(O => O.Receptor.Rfc).ThenBy(O => O.DatosPoliza).ThenBy(P => P.Orden).ThenBy(O => O.Emisor.Rfc).ToList();
            } else {
                items = items.OrderBy(P => P.EstaAsignado).ThenBy(O => O.Receptor.Rfc).ThenBy(O => O.DatosPoliza).ThenBy(P => P.Orden).ThenBy(O => O.Emisor.Rfc).ToList();
            }


            // The same list instance is cleared and refilled in the new order, so the caller gets
            // back the object it passed in.
            lista.Clear();
            foreach (Comprobante com in items) {
                lista.Add(com);
            }

            return lista;
        }

        /// <summary>
        /// A selected, unpaid voucher qualifies if the user may relate any user's XML, or may
        /// relate only their own and is its reimbursement user; if neither flag is set, none
        /// qualify.
        /// </summary>
        void funcionDesasignarXML() {
            var listaXMLs = "";
            var tlc = _listaComprobantes.Where(c => c.SeleccionadoGrid == true).Cast<Comprobante>().ToList();
            foreach (Comprobante c in tlc) {
                if (c.SeleccionadoGrid == true && c.PagadoReposicion == false) {
                    if (_relacionesMisXmls && !_relacionarXmlCualquierUsuario) {
                        if (c.IdUsuarioReposicion == PaginaPrincipal._datosConexion.idUsuario) {
                            listaXMLs += c.Id + ",";
                        }
                    } else if (_relacionarXmlCualquierUsuario) {
                        listaXMLs += c.Id + ",";
                    }
                }
            }

            // The request is sent only when at least one id qualified; the trailing comma is
            // removed first.
            if (!string.IsNullOrEmpty(listaXMLs)) {
                listaXMLs = listaXMLs.Substring(0, listaXMLs.Length - 1);
                new VelleLio.Silverlight.Base.AjaxRequest {
                    Uri = "Ventas/DesasignarXML",
                    Params = new Dictionary<string, object> { { "ids", listaXMLs } },
                    AjaxResponse = delegate(object S, UploadStringCompletedEventArgs a) {
                        // The reply is parsed as a ServerResult; on success the paginator restarts
                        // before the refresh, and otherwise the server's message is shown as a
                        // warning.
                        var sr = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (sr.success) {
                            paginador.Reiniciar();
                            BuscarComprobantes(false);
                        } else {
                            CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Adventencia);
                        }
                    }
                }.Request();

            } else {
                CajaAlerta.Mostrar("No hay XML´s para desasignar o los seleccionados no pertenecen al Usuario actual.");
            }

        }

    }
}
