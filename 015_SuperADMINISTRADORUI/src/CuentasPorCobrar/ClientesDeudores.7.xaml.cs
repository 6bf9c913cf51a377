/*
 * Validates and saves a client record on the debtor-clients page, and sets which of the page's
 * controls the user may edit. antesGuardarCliente runs its checks in order: the name, an optional
 * authorization popup, the foreign-trade addenda's fiscal registry and the address country. It
 * then asks the server whether the name or RFC already exists. The '|'-separated reply decides
 * between blocking alerts, confirmations (some routed through validacionesRFC) and a save through
 * Pmanager.EjecutarGrabar guarded by grabandoCliente. HabilitarDesHabilitarControles and
 * VerificarPermisoCreditoCobranza lock fields and fill defaults based on the selected company and
 * PaginaPrincipal.PermisosUsuario, writing those defaults into ClienteActual.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Components;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.ProgramacionDeAuditoría;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Core.Ventas;
using VelleLio.SuperCALCULADORA;
using VelleLio.Silverlight.Controls.Components.ElementoRecorrido;
using SuperADMINISTRADOR.UI.Core.Catalogos;
using SuperADMINISTRADOR.UI.Administracion;
using VelleLio.Silverlight.Controls.Components.AutoCompleteBox;
using System.Windows.Browser.Net;
using SuperADMINISTRADOR.UI.Administracion.Catalogos;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    /// <summary>
    /// ClientesDeudores.xaml
    /// </summary>
    //Clientes Deudores
    public partial class ClientesDeudores : PaginaBase
    {
        #region Metodos
        /// <summary>
        /// Valida si el cliente debe de saber autorizado para guardar
        /// </summary>
        private void antesGuardarCliente()
        {
            // nombreRepetidoPersona supplies the name sent to the server. An empty or null result
            // stops here with an alert that returns focus to txtNombre, before any authorization
            // or server call.
            string nombreCliente = nombreRepetidoPersona();
            if (String.IsNullOrEmpty(nombreCliente))
            { CajaAlerta.Mostrar("Debe de indicar el nombre.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtNombre.Foco(); }); return; }
            // The authorization popup appears only for a client already saved (Id greater than 0),
            // when _solicitarAutorizacion is set and no approval was granted yet. Its CerroVentana
            // handler reads the first element of the sender, as object[], as a boolean. On true it
            // calls antesGuardarCliente again, which now skips this block and continues with the
            // remaining checks. On false nothing further happens and the save is abandoned.
            if (_solicitarAutorizacion && ((Cliente)Pmanager.Entidad).Id > 0 && !_autirizado)
            {
                PopupAutorizacionesCredito ventana = new PopupAutorizacionesCredito(PaginaPrincipal.DatosConexion.idUsuario);
                ventana.CerroVentana += (ss, aa) => { _autirizado = Convert.ToBoolean(((object[])ss)[0]); if (_autirizado) { antesGuardarCliente(); } };
                ventana.Show(); return;
            }
            // This check runs only when an addenda is selected. With the item named
            // Complemento-ComercioExterior, the fiscal registry field must not be empty; the alert
            // switches to tab index 2 and focuses txtRegistroFiscal. Any exception thrown inside
            // the check, such as a selected item that is not a ConsultaGenerica, is swallowed and
            // validation goes on.
            if (cboAddenda.SelectedItem != null)
            {
                try
                {
                    if (((ConsultaGenerica)cboAddenda.SelectedItem).Nombre == "Complemento-ComercioExterior" && String.IsNullOrEmpty(txtRegistroFiscal.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar el registro fiscal de residencia, esto porque tiene seleccionado el Complemento de Comercio Exterior.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { tabPadre.SelectedIndex = 2; txtRegistroFiscal.Foco(600); }); return;
                    }
                }
                catch { }
            }
           
            // The RFC text is taken once here, so the server request in either branch sends the
            // RFC as it was when validation began.
            string RFCvalido = txtRFC.Text;

            // Without a country on the client's address nothing is sent to the server. The else
            // branch asks for an address and opens the address window on the general tab.
            if (((Cliente)Pmanager.Entidad).Direccion.Pais.HasValue)
            {
                // An empty RFC does not block saving: once the user confirms, the same duplicate
                // lookup runs with the empty RFC.
                if (String.IsNullOrEmpty(RFCvalido))
                {
                    CajaAlerta.Mostrar("El Cliente no tiene asignado RFC. ¿Desea continuar? ",
                              enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                              (ss, aa) =>
                              {
                                  // The dialog reports the user's choice through the sender's
                                  // text; "No" returns to the general tab without saving.
                                  if (ss.ToString() == "No")
                                  { tabGenerales.IsSelected = true; return; }

                                  AjaxRequest ajax = new AjaxRequest();
                                  // Looks up an existing client with the same RFC or name within
                                  // the selected company and branch; the current client's Id is
                                  // sent with the other values.
                                  ajax.Uri = "CuentasPorCobrar/BuscarRFCNombreClientePorEmpresaSucursalSL";
                                  ajax.Params = new Dictionary<string, object>
                                  {
                                      { "RFCCliente", RFCvalido },
                                      { "idEmpresa", cboEmpresas.SelectedId },
                                      { "idSucursal", cboSucursales.SelectedId },
                                      { "nombreCliente", nombreCliente },
                                      { "idCliente", ((Cliente)Pmanager.Entidad).Id }
                                  };
                                  
                                  ajax.AjaxResponse += (s, a) =>
                                  {
                                      // The reply is read by index after splitting on '|'. [0] is
                                      // true when some match was found, [2] flags a repeated name
                                      // and [3] a repeated RFC. [1] holds two texts separated by
                                      // '?': the first is shown for a name match, the second for
                                      // an RFC match. For example, "true|R-10?R-20|false|true"
                                      // skips the name branch and reports R-20 for the RFC. Any
                                      // [0] other than "true" saves directly.
                                      if (a.Result.Split('|')[0] == "true")
                                      {
                                          if (a.Result.Split('|')[2] == "true")
                                          {
                                              // In this empty-RFC path a repeated name shows an
                                              // accept-only alert whatever the value of
                                              // _nombreRepetido, so the save does not proceed from
                                              // here.
                                              if (_nombreRepetido == "false")
                                              {
                                                  CajaAlerta.Mostrar("El Nombre del Cliente ya existe en el registro: " + a.Result.Split('|')[1].Split('?')[0],
                                                           enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                           (sss, aaa) =>
                                                           { txtNombre.Foco(70); return; });
                                              }
                                              else
                                              {
                                                  CajaAlerta.Mostrar("El Nombre del Cliente ya existe en el registro: " + a.Result.Split('|')[1].Split('?')[0],
                                                          enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                          (sss, aaa) =>
                                                          { txtNombre.Foco(70); return; });
                                              }
                                          }
                                          else if (a.Result.Split('|')[3] == "true" && txtRFC.Text != "XAXX010101000" && txtRFC.Text != "XEXX010101000")
                                          {
                                              // The RFC check ignores the two literal RFC values
                                              // compared above. When _rfcRepetido is "false", a
                                              // repeated RFC only alerts and blocks; any other
                                              // value turns the alert into a confirmation that
                                              // saves on acceptance.
                                              if (_rfcRepetido == "false")
                                              {
                                                  CajaAlerta.Mostrar("El RFC capturado ya existe en el Cliente: " + a.Result.Split('|')[1].Split('?')[1],
                                                           enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                                           (sss, aaa) =>
                                                           { tabGenerales.IsSelected = true; txtRFC.Foco(100); return; });
                                              }
                                              else
                                              {
                                                  CajaAlerta.Mostrar("El RFC capturado ya existe en el Cliente: " + a.Result.Split('|')[1].Split('?')[1] + "\n \nDesea continuar ?",
                                                             enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.AceptarCancelar,
                                                             (sss, aaa) =>
                                                             {
                                                                    if (sss.ToString() == "No")
                                                                    { tabGenerales.IsSelected = true; txtRFC.Foco(100); return; }
                                                                    // This is the save preparation used by every saving
                                                                    // path. For person type 1 the name is taken from
                                                                    // txtNombre, an empty addenda text clears Addenda,
                                                                    // and the presupuesto1 budget list is attached. Any
                                                                    // '&' and '+' in the name are replaced by the
                                                                    // placeholder tokens shown.
                                                                    if(cmbTipoPersona.SelectedId == 1)
                                                                    {((Cliente)Pmanager.Entidad).Nombre = txtNombre.Text;}
                                                                    if (cboAddenda.Text == "")
                                                                    {((Cliente)Pmanager.Entidad).Addenda = "";}
                                                                    // Budget entries whose Actualizado is false get Id 0
                                                                    // before the list is attached to the client.
                                                                    foreach (var o in presupuesto1.ListaPresupuesto)
                                                                    {if (o.Actualizado == false)o.Id = 0;}
                                                                    ((Cliente)Pmanager.Entidad).PresupuestosVentas = presupuesto1.ListaPresupuesto;
                                                                    ((Cliente)Pmanager.Entidad).Nombre = ((Cliente)Pmanager.Entidad).Nombre.Replace("&", "_ESTEEESUNAMPERSAM").Replace("+", "ESTEESUNMAS");
                                                                    // grabandoCliente is set before EjecutarGrabar, so
                                                                    // any later callback that reaches a save point skips
                                                                    // a second save. OrdenarContactos is called
                                                                    // immediately before each save.
                                                                    if (!grabandoCliente)
                                                                    {
                                                                        grabandoCliente = true;
                                                                        OrdenarContactos();
                                                                        Pmanager.EjecutarGrabar();
                                                                    }
                                                             });
                                              }
                                          }
                                          else
                                          {
                                            // With no repeated name and no counted RFC match, the
                                            // client is saved at once, with the same preparation
                                            // but without resetting budget Ids.
                                            if (cmbTipoPersona.SelectedId == 1)
                                            {((Cliente)Pmanager.Entidad).Nombre = txtNombre.Text;}
                                            if (cboAddenda.Text == "")
                                            {((Cliente)Pmanager.Entidad).Addenda = "";}
                                            ((Cliente)Pmanager.Entidad).PresupuestosVentas = presupuesto1.ListaPresupuesto;
                                            ((Cliente)Pmanager.Entidad).Nombre = ((Cliente)Pmanager.Entidad).Nombre.Replace("&", "_ESTEEESUNAMPERSAM").Replace("+", "ESTEESUNMAS");
                                            if (!grabandoCliente)
                                            {
                                                grabandoCliente = true;
                                                OrdenarContactos();
                                                Pmanager.EjecutarGrabar();
                                            }
                                          }
                                      }
                                      else
                                      {
                                          // When [0] is not "true", no match was reported and the
                                          // client is saved directly.
                                          if (cmbTipoPersona.SelectedId == 1)
                                          {((Cliente)Pmanager.Entidad).Nombre = txtNombre.Text;}
                                          if (cboAddenda.Text == "")
                                          {((Cliente)Pmanager.Entidad).Addenda = "";}
                                          ((Cliente)Pmanager.Entidad).PresupuestosVentas = presupuesto1.ListaPresupuesto;
                                          ((Cliente)Pmanager.Entidad).Nombre = ((Cliente)Pmanager.Entidad).Nombre.Replace("&", "_ESTEEESUNAMPERSAM").Replace("+", "ESTEESUNMAS");
                                          if (!grabandoCliente)
                                          {
                                              grabandoCliente = true;
                                              OrdenarContactos();
                                              Pmanager.EjecutarGrabar();
                                          }
                                      }
                                  };
                                  
                                  // The save happens only inside the AjaxResponse handler above,
                                  // never at the moment this method returns.
                                  ajax.Request(null, RequestManager);

                              });
                              
                }
                else
                {
                    // This is the same lookup for a client with a non-empty RFC; here a repeated
                    // name can be confirmed and then handed to validacionesRFC.
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "CuentasPorCobrar/BuscarRFCNombreClientePorEmpresaSucursalSL";
                    ajax.Params = new Dictionary<string, object>
                    {
                        { "RFCCliente", RFCvalido },
                        { "idEmpresa", cboEmpresas.SelectedId },
                        { "idSucursal", cboSucursales.SelectedId },
                        { "nombreCliente", nombreCliente },
                        { "idCliente", ((Cliente)Pmanager.Entidad).Id }
                    };
                   

                    ajax.AjaxResponse += (s, a) =>
                    {
                        if (a.Result.Split('|')[0] == "true")
                        {
                            if (a.Result.Split('|')[2] == "true")
                            {
                                // With _nombreRepetido equal to "false", a repeated name blocks
                                // with an accept-only alert. Otherwise the user may confirm, and
                                // the RFC result is then checked by validacionesRFC, so both
                                // duplicate checks run one after the other.
                                if (_nombreRepetido == "false")
                                {
                                    CajaAlerta.Mostrar("El Nombre del Cliente ya existe en el registro: " + a.Result.Split('|')[1].Split('?')[0],
                                             enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                             (sss, aaa) =>
                                             { txtNombre.Foco(70); return; });
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("El Nombre del Cliente ya existe en el registro: " + a.Result.Split('|')[1].Split('?')[0] + "\n \nDesea continuar ?",
                                                enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.AceptarCancelar,
                                                (ss, aa) =>
                                                {
                                                    if (ss.ToString() == "No")
                                                    { txtNombre.Foco(1); return; }
                                                    validacionesRFC(_rfcRepetido, a);
                                                });
                                }
                            }
                            else
                            {
                                // With no repeated name, the RFC flag alone decides.
                                validacionesRFC(_rfcRepetido, a);
                            }
                        }
                        else
                        {
                            // With no match at all, the client is prepared and saved directly.
                            if (cmbTipoPersona.SelectedId == 1)
                            { ((Cliente)Pmanager.Entidad).Nombre = txtNombre.Text; }
                            if (cboAddenda.Text == "")
                            { ((Cliente)Pmanager.Entidad).Addenda = ""; }
                            ((Cliente)Pmanager.Entidad).PresupuestosVentas = presupuesto1.ListaPresupuesto;
                            ((Cliente)Pmanager.Entidad).Nombre = ((Cliente)Pmanager.Entidad).Nombre.Replace("&", "_ESTEEESUNAMPERSAM").Replace("+", "ESTEESUNMAS");
                            if (!grabandoCliente)
                            {
                                grabandoCliente = true;
                                OrdenarContactos();
                                Pmanager.EjecutarGrabar();
                            }
                        }
                    };
                    ajax.Request(null, RequestManager);
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe asignar una direccion.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { tabGenerales.IsSelected = true; txtDomicilio.MostrarVentanaDireccion(); });
            }
        }

        /// <summary>
        /// This is the second stage of duplicate handling. It takes the RFC repeat policy and the
        /// server reply, reading index [3] for the RFC flag and the second '?' part of index [1]
        /// for the client named in the alert.
        /// </summary>
        private void validacionesRFC(string RfcRepetido, System.Net.UploadStringCompletedEventArgs a)
        {
            // A repeated RFC counts only when txtRFC, read at the time this runs, holds neither of
            // the two literal values excluded here.
            if (a.Result.Split('|')[3] == "true" && txtRFC.Text != "XAXX010101000" && txtRFC.Text != "XEXX010101000")
            {
                // "false" makes a repeated RFC final, and the alert only returns focus to txtRFC.
                // Any other value lets the user confirm and save.
                if (RfcRepetido == "false")
                {
                    CajaAlerta.Mostrar("El RFC capturado ya existe en el Cliente: " + a.Result.Split('|')[1].Split('?')[1],
                             enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                             (sss, aaa) =>
                             { tabGenerales.IsSelected = true; txtRFC.Foco(100); return; });
                }
                else
                {
                    CajaAlerta.Mostrar("El RFC capturado ya existe en el Cliente: " + a.Result.Split('|')[1].Split('?')[1] + ".\n \nDesea continuar ?",
                               enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.AceptarCancelar,
                               (ss, aa) =>
                               {
                                   if (ss.ToString() == "No")
                                   { tabGenerales.IsSelected = true; txtRFC.Foco(100); return; }
                                   if(cmbTipoPersona.SelectedId == 1)
                                   {((Cliente)Pmanager.Entidad).Nombre = txtNombre.Text;}
                                   if (cboAddenda.Text == "")
                                   {((Cliente)Pmanager.Entidad).Addenda = "";}
                                   ((Cliente)Pmanager.Entidad).PresupuestosVentas = presupuesto1.ListaPresupuesto;
                                   ((Cliente)Pmanager.Entidad).Nombre = ((Cliente)Pmanager.Entidad).Nombre.Replace("&", "_ESTEEESUNAMPERSAM").Replace("+", "ESTEESUNMAS");
                                   if (!grabandoCliente)
                                   {
                                       grabandoCliente = true;
                                       OrdenarContactos();
                                       Pmanager.EjecutarGrabar();
                                   }
                               });
                }
            }
            else
            {
                if (cmbTipoPersona.SelectedId == 1)
                {((Cliente)Pmanager.Entidad).Nombre = txtNombre.Text;}
                if (cboAddenda.Text == "")
                {((Cliente)Pmanager.Entidad).Addenda = "";}
                // This path checks ListaPresupuesto for null before resetting the Ids of entries
                // not marked Actualizado. The list, null or not, is then attached to the client.
                if (presupuesto1.ListaPresupuesto != null)
                {
                    foreach (var o in presupuesto1.ListaPresupuesto)
                    {if (o.Actualizado == false)o.Id = 0;}
                }
                ((Cliente)Pmanager.Entidad).PresupuestosVentas = presupuesto1.ListaPresupuesto;
                ((Cliente)Pmanager.Entidad).Nombre = ((Cliente)Pmanager.Entidad).Nombre.Replace("&", "_ESTEEESUNAMPERSAM").Replace("+", "ESTEESUNMAS");
                // This uses the same single-save guard as antesGuardarCliente.
                if (!grabandoCliente)
                {
                    grabandoCliente = true;
                    OrdenarContactos();
                    Pmanager.EjecutarGrabar();
                }
            }
        }


        /// <summary>
        /// Verifica que controles deben de habilitarse o deshabilitarse
        /// </summary>
        private void HabilitarDesHabilitarControles()
        {
            // Requires a selected company whose item is a ConsultaGenerica; a null item casts to
            // null, and reading Nombre then throws.
            string Descripcion = ((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre;
            // For the company named exactly EMPRESA EJEMPLO (a case-sensitive Equals), most client
            // fields are locked and fixed values are forced.
            if (Descripcion.Equals("EMPRESA EJEMPLO"))
            {
                txtClienteCabecera.IsEnabled = false;
                txtClienteCartera.IsEnabled = false;
                chkEsDemo.IsEnabled = false;
                cajaCheck1.IsEnabled = false;
                cboAddenda.IsEnabled = false;
                cajaTexto4.IsEnabled = false;
                presupuesto1.IsEnabled = false;
                cboDisponible1.IsEnabled = false;
                cboDisponible2.IsEnabled = false;
                cboDisponible3.IsEnabled = false;
                cboDisponible4.IsEnabled = false;
                cboDisponible5.IsEnabled = false;
                cboDisponible6.IsEnabled = false;
                cboDisponible7.IsEnabled = false;
                cboDisponible8.IsEnabled = false;
                cboDisponible9.IsEnabled = false;
                cboDisponibles.IsEnabled = false;
                txtNomCorto.IsEnabled = false;
                // Each combo is set to its item with Clave "1", and the resulting SelectedId is
                // copied into the matching ClienteActual reference, so the entity carries the
                // forced value while the control is locked.
                cboClase.SelectByProperty("Clave", "1", true);
                ClienteActual.Clase.Id = cboClase.SelectedId;
                cboClase.IsEnabled = false;
                cmbTipoUsuario.SelectByProperty("Clave", "1", true);
                ClienteActual.Tipo.Id = cmbTipoUsuario.SelectedId;
                cboTotalReporte.SelectByProperty("Clave", "1", true);
                ClienteActual.TotalReporte.Id = cboTotalReporte.SelectedId;
                cboTotalReporte.IsEnabled = false;
                cboMoneda.SelectByProperty("Clave", "1", true);
                ClienteActual.MonedaNormalVenta.Id = cboMoneda.SelectedId;
                cboMoneda.IsEnabled = false;
                // MetodoPago is set by Id directly rather than through a combo selection.
                ClienteActual.MetodoPago.Id = 10;
                cboTipoEntrega.SelectByProperty("Clave", "1", true);
                ClienteActual.TipoEntrega.Id = cboTipoEntrega.SelectedId;
                cboTipoEntrega.IsEnabled = false;
                cboConducto.SelectByProperty("Clave", "1", true);
                ClienteActual.ConductoEntrega.Id = cboConducto.SelectedId;
                cboConducto.IsEnabled = false;
                txtCodigoNomina.IsEnabled = false;
                cboTrabajadorPropServicio.SelectedId = 0;
                cboTrabajadorPropServicio.IsEnabled = false;
                cboMetodoPago.EsUltimoControl = true;
                txtCreditoDisponible.Text = "";
            }
            // This check is independent of the company check: users without permission to change
            // credit options may pick a payment condition only for a new client (Id 0).
            if (PaginaPrincipal != null)
            {
                if (PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCredito)
                {
                    if (ClienteActual.Id == 0)
                    {
                        // The combo reloads with the filter text shown; the empty handler means
                        // nothing runs after loading.
                        cboCondicionPago.Recargar("entidad.Tipo.Id = 2", new EventHandler((a, s) => { }), null, "0");
                        cboCondicionPago.IsEnabled = true;
                    }
                    else
                    {
                        cboCondicionPago.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Verificas los permisos de credito y cobranza del usuario
        /// </summary>
        private void VerificarPermisoCreditoCobranza()
        {
            if (PaginaPrincipal != null)
            {
                // Under NoPuedeModificarVendedor, an existing record allows picking a seller only
                // while none is assigned (SelectedId 0 or less), so a seller already set cannot be
                // changed. A new record disables both seller combos.
                if ( PaginaPrincipal.PermisosUsuario.NoPuedeModificarVendedor )
                {
                    if (!EsNuevoRegistro)
                    {
                        cboVendedorAsignado.IsEnabled = cboVendedorAsignado.SelectedId <= 0;
                        cboVendedorAsignado2.IsEnabled = cboVendedorAsignado2.SelectedId <= 0;
                    }
                    else
                    {
                        cboVendedorAsignado.IsEnabled = false;
                        cboVendedorAsignado2.IsEnabled = false;
                    }
                }
                else
                {
                    cboVendedorAsignado.IsEnabled = true;
                    cboVendedorAsignado2.IsEnabled = true;
                }

                // The payroll code field follows PuedeModificarNomina directly.
                txtCodigoNomina.IsEnabled = PaginaPrincipal.PermisosUsuario.PuedeModificarNomina;

                // Price lists are only ever disabled here; this method never enables them again.
                if (PaginaPrincipal.PermisosUsuario.NoActualizarListasPrecios)
                {
                    cboListadePrecio.IsEnabled = cboListadePrecio2.IsEnabled = false;
                }

                // Users who cannot update credit options lose the credit limit, suspension and
                // discount inputs, and the condition and method combos stop acting as hyperlinks.
                if ( PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCredito )
                {
                    txtLimiteCredito.IsEnabled = false;
                    chkSuspenderCred.IsEnabled = false;
                    chkSuspenderAutomatico.IsEnabled = false;
                    txtDescuento.IsEnabled = false;
                    cboCondicionPago.EsHipervinculo = false;
                    cboMetodoPago.EsHipervinculo = false;
                    // An empty seller is defaulted to the item with Clave "1" and written into
                    // ClienteActual as a new UsuarioDTO holding only that Id, so a client saved by
                    // such a user always carries a seller.
                    if ( cboVendedorAsignado.SelectedId == 0 )
                    {
                        cboVendedorAsignado.SelectByProperty("Clave", "1", true);
                        ClienteActual.VendedorAsignado = new UsuarioDTO { Id = cboVendedorAsignado.SelectedId };
                    }
                    if ( cboVendedorAsignado2.SelectedId == 0 )
                    {
                        cboVendedorAsignado2.SelectByProperty( "Clave", "1", true );
                        ClienteActual.VendedorAsignado2 = new UsuarioDTO { Id = cboVendedorAsignado2.SelectedId };
                    }
                    cboTrabajadorPropServicio.IsEnabled = false;
                }
            }
        }
        #endregion
    }
}
