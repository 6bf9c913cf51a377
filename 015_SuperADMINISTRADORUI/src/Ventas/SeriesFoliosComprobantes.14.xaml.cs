/*
 * Partial page class for series and folio documents. It asks the server whether the current series
 * already appears in comprobantes, fills the ticket printer combo, clears logotypes, checks a
 * client key for tickets and edits the global ticket comment. Edit handlers write into
 * Pmanager.Entidad and call ModificarBarra(true) on the button bar. Server calls use AjaxRequest
 * with the busy indicator, and their results arrive later in AjaxResponse handlers, so any code
 * that depends on a result must run inside those handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.DataGrid2D;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.ExportarDatosGrid;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Configuracion;

namespace SuperADMINISTRADOR.UI.Ventas {
	public partial class SeriesFoliosComprobantes : PaginaBase {

        /// <summary>
        /// Sends the entity's company, branch and comprobante type ids plus its Serie. The reply
        /// only lands later, so callers that need the flag must read it inside callback, not right
        /// after this method returns.
        /// </summary>
        private void VerificaSerieEnUsoenComprobantes(System.EventHandler callback = null)
        {
            AjaxRequest Ajax = new AjaxRequest();
            Ajax.Uri = "Ventas/VerificarSerieUsadaenComprobantesSL";
            Dictionary<string, object> vDicc = new Dictionary<string, object>();
            vDicc.Add("idEmpresa", ((dynamic)Pmanager.Entidad).Empresa.Id);
            vDicc.Add("idSucursal", ((dynamic)Pmanager.Entidad).Sucursal.Id);
            vDicc.Add("idTipoComprobante", ((dynamic)Pmanager.Entidad).TipoComprobante.Id);
            vDicc.Add("Serie", ((dynamic)Pmanager.Entidad).Serie);
            Ajax.Params = vDicc;
            Ajax.AjaxResponse += (s, a) =>
            {
                // The field is set before callback runs, so the callback already sees the new
                // value.
                _serieEstaEnUsoenComprobantes = Convert.ToBoolean(a.Result);

                if (callback != null)
                {
                    callback(this, new EventArgs());
                }
                
            };
            Ajax.Request(busy_series_folios_comprobantes_ventas, null);
        }

		private void cargarCombos() {
            ListaConsultaGenerica vLista = new ListaConsultaGenerica();

            vLista = new ListaConsultaGenerica();
            vLista.Add(new ConsultaGenerica() {Id= 1, Clave="1", Nombre="Térmica (56)", ClaveNombre="Térmica 56 Cr"});
            vLista.Add(new ConsultaGenerica() { Id = 2, Clave = "2", Nombre = "Matriz (40)", ClaveNombre = "Matriz 40 Cr" });
            vLista.Add(new ConsultaGenerica() { Id = 3, Clave = "3", Nombre = "Star Micronics (38)", ClaveNombre = "StarMicronics 38 Cr" });
            vLista.Add(new ConsultaGenerica() { Id = 4, Clave = "4", Nombre = "Térmica (64)", ClaveNombre = "Térmica 64 Cr" });
            vLista.Add(new ConsultaGenerica() { Id = 5, Clave = "5", Nombre = "Matriz (32)", ClaveNombre = "Matriz 32 Cr" });

            // The same list object becomes the combo source, with five fixed entries whose Id and
            // Clave hold the same number.
            cboTipoTiquetera.ItemsSource = vLista;
            // Selecting the first item makes Id 1 the default whenever the combos load.
            cboTipoTiquetera.SeleccionarPrimerItem();

		}

        private void txtQuitarLogotipo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The logotype name is read by property name. A null or empty value leaves everything
            // unchanged, including the button bar.
            object o1 = Tools.ObtenerValorPropiedad("NombreLogotipo", Pmanager.Entidad, false);
            if (o1 != null && !string.IsNullOrEmpty(o1.ToString()))
            {
                Tools.SetearValorPropiedad("NombreLogotipo", Pmanager.Entidad, string.Empty);
                // The entity and the DataContext of LayoutRoot_Fuente are both cleared, plus the
                // text box, so the edited record and the bound view agree.
                Tools.SetearValorPropiedad("NombreLogotipo", LayoutRoot_Fuente.DataContext, string.Empty);                
                txtLogotipo.Text = string.Empty;

                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }

        private void txtQuitarLogotipoTicketera_Hipervinculo_onClick(object sender, EventArgs e) {
            // Same clearing as the logotype above, but through direct casts to
            // SerieFolioDocumento, which throw if the entity has another type.
            if (!string.IsNullOrEmpty(((SerieFolioDocumento)Pmanager.Entidad).NombreLogotipoTiquetera)) {
                ((SerieFolioDocumento)LayoutRoot_Fuente.DataContext).NombreLogotipoTiquetera = string.Empty;
                txtLogotipoTiquetera.Text = string.Empty;

                ((SerieFolioDocumento)Pmanager.Entidad).NombreLogotipoTiquetera = string.Empty;
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }
        }

        #region MetodosPrivados
        /// <summary>
        /// The reply is read as pipe-separated text: "true|Id|Clave|Nombre" when the client is
        /// found.
        /// </summary>
        private void VerificaClienteExiste(string claveCliente) {
            AjaxRequest Ajax = new AjaxRequest();
            Ajax.Uri = "CuentasPorCobrar/BuscarClientePorClaveSL";
            Ajax.Params = new Dictionary<string, object>() { 
                { "claveCliente", claveCliente},
                { "idEmpresa", cboEmpresas.SelectedId},
                { "idSucursal", cboSucursales.SelectedId}
            };

            Ajax.AjaxResponse += (s, a) => {
                string[] rspCliente = a.Result.Split('|');

                if (rspCliente[0] == "true") {
                    // For a reply such as "true|12|305|Name", Id becomes 12 and Clave 305.
                    // Int32.Parse throws if either part is not numeric.
                    _idClienteparaTickets = Int32.Parse(rspCliente[1]);
                    ((SerieFolioDocumento)Pmanager.Entidad).ClienteParaTicket = new ClienteDTO() {
                        Id = Int32.Parse(rspCliente[1]),
                        Clave = Int32.Parse(rspCliente[2]),
                        Nombre = rspCliente[3]
                    };
                    // The text box is refilled from the parsed Clave, so a key typed with leading
                    // zeros is shown in its numeric form.
                    txtClaveClienteparaTicket.Text = ((SerieFolioDocumento)Pmanager.Entidad).ClienteParaTicket.Clave.ToString();
                    lblNombreCliente.Text = ((SerieFolioDocumento)Pmanager.Entidad).ClienteParaTicket.Nombre;
                }
                else {
                    // Any first part other than "true" shows the alert. After OK the Diversos tab
                    // is selected and the key box gets focus again.
                    CajaAlerta.Mostrar("La clave del Cliente para ticket no existe.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.OK,  
                        (aa, ss) => {
                            tabDiversos.IsSelected = true;
                            txtClaveClienteparaTicket.Foco(100);
                        });
                }

            };
            Ajax.Request(busy_series_folios_comprobantes_ventas);
        }

        #endregion

        private void lblComentarioGlobal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the editor with the current HTML comment. When it closes, the sender's Html
            // replaces ComentarioGlobalTicket, and the bar is marked modified without comparing
            // old and new text.
            ctrlComentarioGlobal.Mostrar(((SerieFolioDocumento)Pmanager.Entidad).ComentarioGlobalTicket, false, (s, a) =>
            {
                ctrlComentarioGlobal ctrlComentario = (ctrlComentarioGlobal)s;

                ((SerieFolioDocumento)Pmanager.Entidad).ComentarioGlobalTicket = ctrlComentario.Html;
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            }, "Captura de Comentario Global");
        }
    }

}
