/*
 * Lists sales receipts awaiting cancellation in a grid whose hyperlink columns cancel, reject the
 * cancellation request for, or print the clicked row. Cancelling goes through a confirmation, then
 * ValidaAceptacionCancelacion. For receipts with effect "I" that method asks a fiscal endpoint how
 * the SAT will treat the cancellation. Only then is the cancel request posted, followed by
 * follow-up requests and a reload of the list. Every server call is an asynchronous AjaxRequest,
 * so ordering is kept only by chaining callbacks. The shared busy indicator is set before requests
 * and must be cleared on each path that stops, including when the user declines a prompt.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Reflection;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class CancelarComprobantesVentas : PaginaBase
	{
        /// <summary>
        /// Each access walks up the visual tree to the enclosing ancestor of that type; the result
        /// is not cached.
        /// </summary>
        private PaginaBase Pbase => (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
        private SuperADMINISTRADOR.UI.Home.Principal Principal => (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");

        public CancelarComprobantesVentas()
		{
			this.InitializeComponent();
			
			this.Loaded += CancelarComprobantesVentas_Loaded;
		}

		/// <summary>
		/// Loaded can be raised again when the page re-enters the tree. Without this flag the
		/// handlers would be attached twice and each click would run twice.
		/// </summary>
		private bool _cargo = false;

        void CancelarComprobantesVentas_Loaded(object sender, RoutedEventArgs e)
        {
			if (_cargo)
				return;

			_cargo = true;

			// Makes the grid rows VentaCancelacion, which the casts of ItemSeleccionado below rely
			// on.
			this.gridDetalle.TipoEntidadCaptura = typeof(VentaCancelacion);
			this.gridDetalle.HipervinculoCeldaClic += gridDetalle_HipervinculoCeldaClic;
			this.btnActualizar.Boton_Click += btnActualizar_Boton_Click;

            this.Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            this.Pbase.Titulo = "Cancelar Comprobantes";
            this.Pbase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            this.Pbase.OcultarImprimir();

            this.Pbase.AyudaPagina = "Ayuda02-08-5Ventas-CancelarComprobanteVentas.htm";
			ObtenerComprobantes();
		}

		void btnActualizar_Boton_Click(object sender, EventArgs e)
		{
			ObtenerComprobantes();
		}

		private void gridDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
		{
			// The sender carries the row at index 0 and the column at index 1. For example, {3, 1}
			// selects row 3 and rejects it. The row is selected first because every action reads
			// gridDetalle.ItemSeleccionado.
			object[] ArrConsulta = (object[])sender;
			int r = (int)ArrConsulta[0];
			int col = (int)ArrConsulta[1];
			
			this.gridDetalle.SeleccionarRenglon(r, false, false, false, false, true, false);

			if (col == 0) //cancelar
			{
				CancelarComprobante();
			}
			else if (col == 1) //rechazar
			{
				RechazarComprobante();
			}
			else if (col == 2)//imprimir
			{
				ImprimirComprobante();
			}
		}

        /// <summary>
        /// The response is read as "code|text". For "Error|msg" the user is asked whether to go on.
        /// Aceptar calls cb with {3, ""}; declining clears busy and never calls cb. Any other reply
        /// has its first part parsed as an int, so "2|" gives {2, ""}.
        /// </summary>
        void VerificaOcupaAceptacionCancelacion(string uuid, EventHandler cb)
        {
            AjaxRequest req = new AjaxRequest();
            req.Uri = "Fiscal/VerificaOcupaAceptacionCancelacion";

            req.Params = new Dictionary<string, object>();
            req.Params["uuid"] = uuid;

            req.AjaxResponse = (s, a) =>
            {
                if (a.Result.Split('|')[0] == "Error")
                {
                    string mensaje = a.Result.Split('|')[1] + "\n ¿Desea continuar la cancelación sin verificar en el sitio del SAT?";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                            cb(new object[] { 3, "" }, new EventArgs());
                        else
                            busy.IsBusy = false;
                    });

                    return;
                }

                cb(new object[] { int.Parse(a.Result.Split('|')[0]), a.Result.Split('|')[1] }, new EventArgs());
            };

            req.Request();

        }

        /// <summary>
        /// Only effect "I" is checked. Other receipts call cb with a null sender, which
        /// CancelarComprobante reads as SAT state 0. Codes 1 and 4 and a declined prompt stop the
        /// flow with busy cleared. Code 2 continues only after confirmation, and every other code
        /// continues as {res, 0}.
        /// </summary>
        void ValidaAceptacionCancelacion(VentaCancelacion venta, EventHandler cb = null)
        {
            if (venta.Efecto == "I")
            {
                string uuid = venta.UUID;

                VerificaOcupaAceptacionCancelacion(uuid, (ss, aa) => {
                    int res = (int)((object[])ss)[0];

                    if (res == 1)
                    {
                        // A non-empty second part lists the related documents to cancel first; an
                        // empty one gets the generic message.
                        string relacionados = (((object[])ss)[1]).ToString();

                        if (string.IsNullOrEmpty(relacionados))
                            CajaAlerta.Mostrar("SAT: El CFDI a cancelar está relacionado a otro(s) CFDI, para poder cancelarlo primero debe cancelar los demás CFDI.",
                                enumTipoAlerta.Informacion,
                                enumTipoSecuenciaBotones.Aceptar);
                        else
                            CajaAlerta.Mostrar("SAT: El CFDI a cancelar está relacionado a otros CFDI, primero debe de cancelar lo siguiente [" + relacionados + "].",
                                enumTipoAlerta.Informacion,
                                enumTipoSecuenciaBotones.Aceptar);

                        busy.IsBusy = false;

                    }
                    else if (res == 2)
                    {
                        // Cancellation needs the receiver's acceptance here. Choosing Aceptar
                        // forwards {2, 0}.
                        string msgAcctCanc = " Cancelar CFDI ";
                        string msgNoHacerNada = " No hacer nada ";

                        CajaAlerta.Mostrar("Para cancelar el CFDI se necesita que el receptor la acepte o la rechace en un plazo máximo de 72 horas.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                                cb(new object[] { res, 0 }, new EventArgs());
                            else
                                busy.IsBusy = false;
                        }, "", "_Aceptar", msgAcctCanc, msgNoHacerNada, "_Cancelar");
                    }
                    else if (res == 4)
                    {
                        // Code 4 means the document was not found on the SAT servers, so the flow
                        // stops.
                        CajaAlerta.Mostrar("El CFDI a cancelar no fue encontrado en los servidores del SAT, intente mas tarde.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                        busy.IsBusy = false;
                    }
                    else
                        cb(new object[] { res, 0 }, new EventArgs());

                });

            }
            else
                cb(null, new EventArgs());
          
        }

        void CancelarComprobante()
        {
            CajaAlerta.Mostrar("¿Está seguro de cancelar el Comprobante?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                {
                    VentaCancelacion venta = (VentaCancelacion)gridDetalle.ItemSeleccionado;

                    busy.IsBusy = true;

                    ValidaAceptacionCancelacion(venta, (vcance,vcanarg)=> { 
                        // Maps the validation code to the value sent to the server: 2 gives 1, 3
                        // gives 5, and anything else, including a null sender, gives 0.
                        int estadoCancelacionSAT = 0;

                        if(vcance != null)
                            switch ((int)((object[]) vcance)[0])
                            {
                                case 2:
                                    estadoCancelacionSAT = 1;
                                    break;
                                case 3:
                                    estadoCancelacionSAT = 5;
                                    break;
                            }

                        AjaxRequest req = new AjaxRequest();

                        req.Uri = "Ventas/CancelarComprobanteVenta";

                        req.Params = new Dictionary<string, object>();
                        req.Params["id"] = venta.Id;
                        // The date is sent day first, as two-digit day, two-digit month and
                        // four-digit year separated by slashes.
                        req.Params["fechaCancelacion"] = venta.FechaCancelacion.ToString("dd/MM/yyyy");
                        req.Params["observaciones"] = venta.Motivo;
                        req.Params["idUsuarioAutoriza"] = 0;
                        req.Params["contrasenaAutoriza"] = "";
                        req.Params["estadoCancelacionSAT"] = estadoCancelacionSAT;

                        req.Params["verificarAbonosAlCancelar"] = false;
                        req.Params["cancelaCeros"] = false;
                        req.Params["validarCsd"] = false; 
                        // MotivoSAT must parse as an int; otherwise int.Parse throws here before
                        // the request is sent.
                        req.Params["idMotivoCancelacionSAt"] = int.Parse(venta.MotivoSAT);
                        req.Params["uuidSustituye"] = venta.FolioSustitucion;

                        req.AjaxResponse = (s, a) =>
                        {
                            ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                            busy.IsBusy = false;

                            // On success the amount update, the delivery update and the list
                            // reload are all started at once. None of them waits for the others.
                            if (res.success)
                            {

                                ActualizarImportes(venta);
                                Actualizar(venta);

                                ObtenerComprobantes();
                            }
                            else
                            {
                                busy.IsBusy = false;
                                CajaAlerta.Mostrar(res.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                            }
                        };


                        req.Request();

                    });
                   
                }
            });
        }

        void RechazarComprobante()
        {
            // Rejection sends only the sale id. It reloads the list on success and shows the
            // server message otherwise.
            CajaAlerta.Mostrar("¿Está seguro de rechazar la solicitud de cancelación?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                {
                    VentaCancelacion venta = (VentaCancelacion)gridDetalle.ItemSeleccionado;

                    busy.IsBusy = true;

                    AjaxRequest req = new AjaxRequest();

                    req.Uri = "Ventas/RechazarSolicitudCancelacionComprobante";

                    req.Params = new Dictionary<string, object>();
                    req.Params["id"] = venta.Id;
                    

                    req.AjaxResponse = (s, a) =>
                    {
                        ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        busy.IsBusy = false;

                        if (res.success)
                        {
                            ObtenerComprobantes();
                        }
                        else
                        {
                            busy.IsBusy = false;
                            CajaAlerta.Mostrar(res.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                        }
                    };


                    req.Request();

                }
            });
        }

        /// <summary>
        /// Runs only for type 21 with a complete copy reference (positive branch, type and folio
        /// ids and a non-empty series) whose copy type is 30 or 31. It posts ActualizarEntregas
        /// with the sale's own id and type. It is called from Actualizar once
        /// ActualizarEntregasDesdeRemision has answered.
        /// </summary>
        void ActualizaRemisionKN(VentaCancelacion venta)
        {
            if (venta.TipoDeTipoComprobante == 21 && venta.SucursalCopiaId > 0 && venta.TipoComprobanteCopiaId > 0 && string.IsNullOrEmpty(venta.SerieCopia) == false && venta.FolioCopia > 0)
            {
                if (venta.TipoDeTipoComprobanteCopia == 30 || venta.TipoDeTipoComprobanteCopia == 31)
                {
                    busy.IsBusy = true;

                    AjaxRequest reqAct = new AjaxRequest();
                    reqAct.Uri = "Ventas/ActualizarEntregas";
                    reqAct.Params = new Dictionary<string, object>();
                    reqAct.Params["idVenta"] = venta.Id;
                    reqAct.Params["tipoDeTipoComprobante"] = venta.TipoDeTipoComprobante;

                    reqAct.AjaxResponse = (x, y) =>
                    {
                        busy.IsBusy = false;
                    };

                    reqAct.Request();
                }
            }
        }

        void Actualizar(VentaCancelacion venta)
        {
            // For types 20, 21, 23, 24, 30 and 31 with a complete copy reference, the copy
            // document's deliveries are updated first. That response then triggers
            // ActualizaRemisionKN and ActualizarImportes. Otherwise ActualizarImportes runs
            // directly; for example, type 20 with FolioCopia 0 skips the delivery update.
            switch (venta.TipoDeTipoComprobante)
            {
                case 20:
                case 21:
                case 30:
                case 31:
                case 23:
                case 24:

                    if (venta.SucursalCopiaId > 0 && venta.TipoComprobanteCopiaId > 0 && string.IsNullOrEmpty(venta.SerieCopia) == false && venta.FolioCopia > 0)
                    {
                        busy.IsBusy = true;

                        AjaxRequest req = new AjaxRequest();
                        req.Uri = "Ventas/ActualizarEntregasDesdeRemision";
                        req.Params = new Dictionary<string, object>();
                        req.Params["idEmpresa"] = venta.EmpresaId;
                        req.Params["idsucursal"] = venta.SucursalCopiaId;
                        req.Params["idTipoComp"] = venta.TipoComprobanteCopiaId;
                        req.Params["serie"] = venta.SerieCopia;
                        req.Params["folio"] = venta.FolioCopia;
                        req.Params["tipoDeTipoComprobante"] = venta.TipoDeTipoComprobanteCopia;
                        req.AjaxResponse = (x, y) =>
                        {
                            busy.IsBusy = false;

                            ActualizaRemisionKN(venta);

                            ActualizarImportes(venta);
                        };
                        req.Request();
                    }
                    else
                        ActualizarImportes(venta);

                    break;
                default:
                    ActualizarImportes(venta);
                    break;
            }
        }

        /// <summary>
        /// The sale itself, not its copy, is identified by company, branch, receipt type, series
        /// and folio. The response only clears busy.
        /// </summary>
        void ActualizarImportes(VentaCancelacion venta)
        {
            busy.IsBusy = true;

            AjaxRequest req = new AjaxRequest();
            req.Uri = "Ventas/ActualizarImportes";
            req.Params = new Dictionary<string, object>();
            req.Params["idEmpresa"] = venta.EmpresaId;
            req.Params["idsucursal"] = venta.SucursalId;
            req.Params["idTipoComp"] = venta.TipoComprobanteId;
            req.Params["serie"] = venta.Serie;
            req.Params["folio"] = venta.Folio;
            req.AjaxResponse = (x, y) =>
            {
                busy.IsBusy = false;
            };

            req.Request();
        }

        void ImprimirComprobante()
        {
            busy.IsBusy = true;

            VentaCancelacion venta = (VentaCancelacion)gridDetalle.ItemSeleccionado;

            // Checked before the request so the callback knows whether a browser window may be
            // opened.
            bool popupBloqueados = Tools.PopupBloqueados();

            AjaxRequest req = new AjaxRequest();

            req.Uri = "Ventas/ImprimirVentaPDF";

            req.Params = new Dictionary<string, object>();
            req.Params["idVenta"] = venta.Id;
            // Type 1 asks for the "Documento Interno" format; every other type sends an empty
            // format.
            req.Params["formato"] = venta.TipoDeTipoComprobante == 1 ? "Documento Interno" : ""; 
            req.Params["jsonFacturasContraRecibo"] = "";

            req.AjaxResponse = (ss, aa) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                busy.IsBusy = false;

                if (result.success)
                {
                    // The part of the message before the first "|" is a relative path appended to
                    // the server address.
                    string uriArchivo = Tools.ServerUri() + result.message.Split('|')[0];
                    decimal wsize = decimal.Parse((HtmlPage.Window.Eval("screen.availWidth") as object).ToString());
                    decimal hsize = decimal.Parse((HtmlPage.Window.Eval("screen.availHeight") as object).ToString());

                    // ImprimirInterno is looked up by reflection on the running Application. When
                    // it exists and is true, the PDF opens in the in-app popup. Otherwise a
                    // browser window sized to the available screen opens, named by the current
                    // tick count. With popups blocked, nothing is shown.
                    PropertyInfo piImprimir = Application.Current.GetType().GetProperty("ImprimirInterno");

                    if (piImprimir != null)
                    {
                        if ((bool)piImprimir.GetValue(Application.Current, null))
                        {
                            string titulo = "Impresión Comprobante de VENTA";

                            ctrlPopupAyuda.Mostrar(uriArchivo, null, null, true, (UserControlContainer)Application.Current.RootVisual, null, titulo, false);
                        }
                        else if (!popupBloqueados)
                            HtmlPage.Window.Eval("window.open(\"" + uriArchivo + "\",\"" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + hsize + ",width=" + wsize + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                    }                        
                    else if (!popupBloqueados)
                        HtmlPage.Window.Eval("window.open(\"" + uriArchivo + "\",\"" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + hsize + ",width=" + wsize + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                }
                else
                {
                    CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                }

            };


            req.Request();
            
        }

        /// <summary>
        /// Sends no parameters. The response is deserialized into a ListaVentaCancelacion and
        /// assigned to the grid, replacing its rows. Busy is cleared before deserializing.
        /// </summary>
        void ObtenerComprobantes()
        {
            busy.IsBusy = true;

            AjaxRequest req = new AjaxRequest();

            req.Uri = "Ventas/ObtenerComprobantesCancelar";

            req.AjaxResponse = (s, a) =>
            {
                busy.IsBusy = false;
                ListaVentaCancelacion res = (ListaVentaCancelacion)JsonManager.ConvertJsonToObject(typeof(ListaVentaCancelacion), a.Result);

                this.gridDetalle.FuenteDatos = res;

            };


            req.Request();

        }
    }

}
