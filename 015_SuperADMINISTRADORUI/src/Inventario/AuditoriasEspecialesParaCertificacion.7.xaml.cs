/*
 * Part of an inventory audit page. It reads the user's permission flags from a pipe-separated
 * server reply and switches the adjustment column to match, shows who captured the current
 * movement, and looks up which company and branch supply the shared catalogs. It also builds and
 * sends an HTML email listing the counted articles when differences exist, and requests two
 * printable reports. Every server call follows the same AjaxRequest pattern: set Uri and Params,
 * attach a response lambda, then call Request(). Fields such as _otrasOpciones,
 * _noPuedeAplicarAjustes and the catalog ids change only when a reply arrives, so code that
 * depends on them must run after those callbacks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using Microsoft.CSharp.RuntimeBinder;



namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : PaginaBase
    {
        /// <summary>
        /// Loads the permission flags and then calls the given callback, which is how callers know
        /// the flags are ready before they continue.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario"
                ,
                Params = new Dictionary<string, object>()
                    {
                        {"idUsuario",PaginaPrincipal.DatosConexion.idUsuario}
                    },
                AjaxResponse = (s, a) =>
                {
                    // Only fields 0, 42, 46 and 73 of the reply are read. Fields 0 and 73 are
                    // parsed unconditionally, so a reply with fewer than 74 fields, or a value
                    // Boolean.Parse rejects, throws here, and the callback below never runs.
                    string[] datos = a.Result.Split('|');
                    #region Otras Opciones
                    _otrasOpciones = Boolean.Parse(datos[0]);
                    _noPuedeAplicarAjustes = Boolean.Parse(datos[73]);
                    // Column 8 of the detail grid becomes plain text when adjustments are denied
                    // and a decimal entry column otherwise.
                    if (_noPuedeAplicarAjustes)
                    {
                        this.gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Texto;
                    }
                    else
                    {
                        this.gridDetalleMID.Columnas[8].TipoColumna = enumTipoColumna.Decimal;
                    }
                    // An empty field 42 or 46 leaves the corresponding flag at whatever value it
                    // already had.
                    if (!string.IsNullOrEmpty(datos[42]))
                    {
                        _noMostrarCostosEnCaptura = Boolean.Parse(datos[42]);
                    }
                    if (!string.IsNullOrEmpty(datos[46]))
                    {
                        _noPuedeModificarCapturasdeFechasAnteriores = Boolean.Parse(datos[46]);
                    }
                    // Runs only after every flag above is set, so NoPuedeAplicarAjustes and the
                    // callback always see the values from this reply.
                    NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
                    callback(null, new EventArgs());
                    #endregion
                }
            };
            ajax.Request();
        }
        /// <summary>
        /// Shows the name of the user attached to the first detail row only. It falls back to an
        /// empty string when the detail list is null or empty, or when that row has no Usuario.
        /// </summary>
        private void QuienCapturoMovimiento()
        {
            MovimientosInventarioFisicoAuditoria entidad = (MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad;
            if (entidad.MovimientosInventarioFisicoDetalle != null)
            {
                if (entidad.MovimientosInventarioFisicoDetalle.Count > 0)
                {
                    if (entidad.MovimientosInventarioFisicoDetalle[0].Usuario!= null) 
                    {
                        txtCapturoMovimiento.Text = entidad.MovimientosInventarioFisicoDetalle[0].Usuario.Nombre;
                    }
                    else
                    {
                        txtCapturoMovimiento.Text = "";
                    }
                }
                else
                {
                    txtCapturoMovimiento.Text = "";
                }
            }
            else
            {
                txtCapturoMovimiento.Text = "";
            }
        }
        /// <summary>
        /// Does nothing unless a branch is selected (SelectedId &gt; 0). In that case the two
        /// catalog ids keep their previous values.
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (cboSucursal.SelectedId > 0)
            {
                AjaxRequest a = new AjaxRequest();
                a.Uri = "Configuracion/VerificarComparteCatalogos";
                a.Params = new Dictionary<string, object>()
                {
                    { "idSucursal" , cboSucursal.SelectedId }
                };
                a.AjaxResponse = (s, e) =>
                {
                    // The reply is expected as "company|branch". For example "3|7" sets
                    // _idEmpresaObtieneCatalogo to 3 and _idSucursalObtieneCatalogo to 7.
                    // Non-numeric text makes int.Parse throw.
                    string[] r = e.Result.Split('|');
                    _idEmpresaObtieneCatalogo = int.Parse(r[0]);
                    _idSucursalObtieneCatalogo = int.Parse(r[1]);
                };
                a.Request();
            }
        }
        private void lblImportarDesdeArchivo_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Builds the notification only when _huboDiferencias is set and
        /// _correoParaNotificacionesdeAuditoria is not empty. The actual recipients are taken from
        /// _correosparaRecibirAuditoria inside mandarCorreo.
        /// </summary>
        private void EnviarCorreodeNotificaciondeDiferencias() 
        {
            if (_huboDiferencias)
            {
                if (!string.IsNullOrEmpty(_correoParaNotificacionesdeAuditoria))
                {
                    string correoNotificacion = "";
                    // The branch selected item is cast to ConsultaGenerica, so a branch must be
                    // selected before this runs.
                    correoNotificacion = "<font size=2>" + "Sucursal: " + ((ConsultaGenerica)cboSucursal.SelectedItem).ClaveNombre + "</font>"   
                        + " <TABLE BORDER = 1 width=800> <tbody>";
                    correoNotificacion += "<font size=2>" + "Artículos contados en la Auditoria del dia: " + DateTime.Now.ToString() + "</font>" + " <TABLE BORDER = 1 width=800> <tbody>";
                    // Rows are read from the grid's own data list, so they reflect what is
                    // currently shown rather than ctrlAP.Entidad.
                    ListaMovimientosInventarioFisicoDetalleAuditoria Detalle = (ListaMovimientosInventarioFisicoDetalleAuditoria)gridDetalleMID.ObtenerListaDatos();
                    correoNotificacion += " <tr> ";
                    correoNotificacion += " <td><strong>Articulo.</strong></td>";
                    correoNotificacion += " <td><strong>Descripción</strong></td>";
                    correoNotificacion += " <td><strong>Existencia</strong></td>";
                    correoNotificacion += " <td><strong>Conteo Fisico</strong></td>";
                    correoNotificacion += " <td><strong>Pend.XSurtir</strong></td>";
                    correoNotificacion += " <td><strong>Diferencia</strong></td>";
                    correoNotificacion += " <td><strong>Causa/Diferencia</strong></td>";
                    correoNotificacion += " </tr>";
                    // The loop runs to ObtenerTotalRegistros() minus one. With 5 records it visits
                    // indexes 0 to 3, so the last record is not written.
                    for (int i = 0; i < gridDetalleMID.ObtenerTotalRegistros()-1; i++)
                    {
                        // An article with no cause of difference gets an empty cause cell instead
                        // of failing on a null.
                        string causa = Detalle[i].CausadeDiferencia != null ? Detalle[i].CausadeDiferencia.Nombre : "";
                        // The two branches write the same seven cells. The only change is that
                        // rows with a nonzero Diferencia show the article key in red.
                        if (Detalle[i].Diferencia != 0)
                        {
                            correoNotificacion += " <tr> ";
                            correoNotificacion += " <td><strong><font color='red'> " + Detalle[i].ArticuloServicio.Clave + " </font></strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].ArticuloServicio.Nombre + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].ExistenciaSistemaRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].ConteoFisicoRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].PendientePorSurtirRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].DiferenciaRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + causa + " </strong></td>";
                            correoNotificacion += " </tr>";
                        }
                        else
                        {
                            correoNotificacion += " <tr> ";
                            correoNotificacion += " <td><strong> " + Detalle[i].ArticuloServicio.Clave + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].ArticuloServicio.Nombre + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].ExistenciaSistemaRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].ConteoFisicoRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].PendientePorSurtirRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + Detalle[i].DiferenciaRender + " </strong></td>";
                            correoNotificacion += " <td><strong> " + causa + " </strong></td>";
                            correoNotificacion += " </tr>";
                        }
                    }
                    correoNotificacion += "</tbody> </TABLE>";
                    if (!string.IsNullOrEmpty(correoNotificacion))
                    {
                        mandarCorreo(correoNotificacion);

                    }
                }
            }
        }
        /// <summary>
        /// Sends the HTML body through the server's audit email endpoint. The subject is the branch
        /// key/name plus the current local time. The response handler is empty, so a failed send is
        /// not reported to the user.
        /// </summary>
        public void mandarCorreo(string mensaje)
        {
            AjaxRequest a = new AjaxRequest();
            a.Uri = "Configuracion/EnviarCorreoAuditoria";
            a.Params = new Dictionary<string, object>(){
                        {"esEstadoCuenta","false"},
                        {"para", _correosparaRecibirAuditoria},
                        {"asunto",((ConsultaGenerica)cboSucursal.SelectedItem).ClaveNombre + " - ARTICULOS CONTADOS, EN AUDITORIA DEL DIA " + DateTime.Now.ToString()},
                        {"cuerpo",mensaje},
                        {"archivos",""},
                        {"idEmpresa",cboEmpresa.SelectedId},
                        {"idSucursal",cboSucursal.SelectedId},
                        {"nombreRemitente","Auditoria(Sello de la Casa)"},
                        {"tipo",true},
                        {"idCorreoSaliente",1}
            };
            a.AjaxResponse = (s, e) =>
            {
            };
            a.Request();
        }



        /// <summary>
        /// Serializes the current audit entity to JSON and sends it for the counting list report.
        /// The busy indicator stays on until the reply arrives, and then the report viewer opens
        /// without inspecting the reply.
        /// </summary>
        private void ImprimirListadoParaConteo()
        {
            busy_AuditoriasEspecialesParaCertificacion.IsBusy = true;
            string entidadJSON = JsonManager.ConvertObjectToJSON((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad);
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Inventarios/GenerarImpresiondeListadoParaAuditoria",
                Params = new Dictionary<string, object>() { { "entidad", entidadJSON } }
            };
            ajax.AjaxResponse += (s, a) =>
            {
                busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            ajax.Request();
        }
        /// <summary>
        /// Mouse handler that starts the counting list print.
        /// </summary>
        private void btnImprimirListado_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImprimirListadoParaConteo();
        }

        /// <summary>
        /// Follows the same flow as ImprimirListadoParaConteo but calls the verifier endpoint with
        /// the same serialized entity.
        /// </summary>
        private void ImprimirVerificadordeAuditoria()
        {
            busy_AuditoriasEspecialesParaCertificacion.IsBusy = true;
            string entidadJSON = JsonManager.ConvertObjectToJSON((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad);
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Inventarios/GuardarParametrosVerificadorMovimientosInventarioFisicoAuditoriaSL",
                Params = new Dictionary<string, object>() { { "entidad", entidadJSON } }
            };
            ajax.AjaxResponse += (s, a) =>
            {
                busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                // imprimiendo is cleared only once the server answers, so it stays set for the
                // whole time the request is in flight.
                imprimiendo = false;
            };
            ajax.Request();
        }
    }
}
