/*
 * Collects filters for a client catalog report and either saves catalog print parameters locally
 * or posts the report request to a server endpoint. The constructor links each pair of date fields
 * so the second is enabled only while the first has a date. It also attaches keyboard lookups to
 * the filter boxes and fills the content and order combos. On first load the popup restores the
 * last saved form values, and without credit permission it locks the payment condition. Printing
 * passes the filter controls to ServiciosImpresionGenerica to build HQL, then branches on the
 * content id. Ids 4 to 7 send an AjaxRequest, and any other id saves the form state and calls
 * GrabarParametrosCatalago.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
  public partial class PopupImpresionClientes : Popup {
    /// <summary>
    /// Guards the Loaded handler so its setup, including restoring saved values, runs only once per
    /// instance.
    /// </summary>
    bool _loaded;
    /// <summary>
    /// When false, the Loaded handler forces the payment condition to id 2 and disables the
    /// suspended-credit checkbox.
    /// </summary>
    bool _permisoCredito;
    /// <summary>
    /// Isolated storage file holding the form's DataContext as JSON; it is read on first load and
    /// written when content 1, 2 or 3 is printed.
    /// </summary>
    String _nombreArchivoUltimosTecleados = "CuentaPorCobrar_Clientes.txt";

    public PopupImpresionClientes(bool PermisoCredito, Home.Principal p = null)
      : base((UserControlContainer)Application.Current.RootVisual) {
      InitializeComponent();
      _loaded = false;
      _permisoCredito = PermisoCredito;
      this.Loaded += PopupImpresionCliente_Loaded;
      bbCliente.btnImprimir_onClick += bbCliente_btnImprimir_onClick;
      bbCliente.btnSalir_onClick += bbCliente_btnSalir_onClick;
      // Selecting a date also moves focus to the second field, while CambioSeleccion only toggles
      // whether the second field is enabled.
      dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
      dfFechaAlta.CambioSeleccion += new EventHandler((Object s, EventArgs a) => {
        if (dfFechaAlta.Fecha.HasValue)
          dfFechaAlta2.IsEnabled = true;
        else
          dfFechaAlta2.IsEnabled = false;
      });
      dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
      dfFechaCambio.CambioSeleccion += new EventHandler((Object s, EventArgs a) => {
        if (dfFechaCambio.Fecha.HasValue)
          dfFechaCambio2.IsEnabled = true;
        else
          dfFechaCambio2.IsEnabled = false;
      });
      dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
      dfFechaBaja.CambioSeleccion += new EventHandler((Object s, EventArgs a) => {
        if (dfFechaBaja.Fecha.HasValue)
          dfFechaBaja2.IsEnabled = true;
        else
          dfFechaBaja2.IsEnabled = false;
      });

      // One search service instance is shared by every lookup box below; each key press is passed
      // on with the entity type to search and "Clave" as the field.
      var sbg = new ServiciosBusquedaGenerica();

      txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave");
      });
      txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave");
      });
      txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave");
      });
      txtClase.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(ClaseCliente), txtClase, true, null, "Clave");
      });
      txtGrupo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(Grupo), txtGrupo, true, null, "Clave");
      });
      txtTipo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(TipoCliente), txtTipo, true, null, "Clave");
      });
      txtVendedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtVendedor, true, null, "Clave");
      });
      // Both vendor boxes and the generating-user box search the same Usuario type.
      txtVendedor2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtVendedor2, true, null, "Clave");
      });
      txtFiltroUsuarioGen.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((Object s, KeyEventArgs a) => {
        sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioGen, true, null, "Clave");
      });
    // Runs in the constructor, so cboContenido and cboOrdenPor already hold id 1 before Loaded
    // restores any saved values.
    cargarCombos();
    }



    void PopupImpresionCliente_Loaded(object sender, RoutedEventArgs e) {
      if (!_loaded) {
        bbCliente.MostrarBoton(enumTipoBoton.Imprimir, false);
        bbCliente.MostrarBoton(enumTipoBoton.Grabar, true);
        bbCliente.MostrarBoton(enumTipoBoton.Cancelar, true);
	      bbCliente.MostrarBoton(enumTipoBoton.Salir, true);
        // Sets the DataContext before the credit restrictions below, so the timer's values are
        // applied afterwards and override any restored payment condition.
        CargarUltimosTecleados();
        txtNombreReporte.Foco(1000);
        _loaded = true;
        if (!_permisoCredito) {
          // The 500 ms one-shot timer sets the restrictions after the other setup on this first
          // load has run.
          Base.Tools.TimerUnaSolaVez(500, (Object ss, EventArgs ee) => {
              cboTipoCondicionPago.SelectedId = 2;
              cboTipoCondicionPago.IsEnabled = false;
              chkCreditoSuspendido.IsChecked = false;
            chkCreditoSuspendido.IsEnabled = false;
            });
        }
      }
    }



    /// <summary>
    /// Builds a default object whose title carries today's date, with day and month padded by "0#"
    /// (day 5 becomes "05"), Contenido 1 and Ordenado1 1. It binds this default first and replaces
    /// it with the stored JSON when the file has content.
    /// </summary>
    void CargarUltimosTecleados() {
      String p = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
      rptPopupImpresionClientesUI objeto;
      rptPopupImpresionClientesUI obj = new rptPopupImpresionClientesUI {
        NombreReporte = String.Format("CATÁLOGO DE CLIENTES/DEUDORES AL {0}/{1}/{2}", DateTime.Now.Day.ToString("0#"), DateTime.Now.Month.ToString("0#"), DateTime.Now.Year.ToString()),
        Contenido = 1, Ordenado1 = 1
      };

      objeto = obj;
      LayoutRoot_Fuente.DataContext = objeto;

      if (p.Trim() != "") {
        objeto = (rptPopupImpresionClientesUI) JsonManager.ConvertJsonToObject(typeof(rptPopupImpresionClientesUI), p);
        // If deserialization yields null, the default object bound above stays in place.
        if (objeto != null)
          LayoutRoot_Fuente.DataContext = objeto;
      }
    }

    void bbCliente_btnSalir_onClick(object sender ,EventArgs e) {
      base.Close();
    }

    /// <summary>
    /// Selecting a first date enables and focuses the second after 70. Clearing the first disables
    /// the second and empties both its text and date, so no leftover upper bound goes into the
    /// filters.
    /// </summary>
    void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e) {
      if (dfFechaAlta.Fecha != null) {
        dfFechaAlta.CancelarNavegacion = true;
        dfFechaAlta2.IsEnabled = true;
        dfFechaAlta2.Foco(70);
      } else {
        dfFechaAlta2.IsEnabled = false;
        dfFechaAlta2.Text = "";
        dfFechaAlta2.Fecha = null;
      }
    }

    void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e) {
      if (dfFechaCambio.Fecha != null) {
        dfFechaCambio.CancelarNavegacion = true;
        dfFechaCambio2.IsEnabled = true;
        dfFechaCambio2.Foco(70);
      } else {
        dfFechaCambio2.IsEnabled = false;
        dfFechaCambio2.Text = "";
        dfFechaCambio2.Fecha = null;
      }
    }

    void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e) {
      if (dfFechaBaja.Fecha != null) {
        dfFechaBaja.CancelarNavegacion = true;
        dfFechaBaja2.IsEnabled = true;
        dfFechaBaja2.Foco(70);
      } else {
        dfFechaBaja2.IsEnabled = false;
        dfFechaBaja2.Text = "";
        dfFechaBaja2.Fecha = null;
      }
    }

    /// <summary>
    /// Set while an AjaxRequest is in flight and reset only in its response handler, so repeated
    /// clicks send at most one request at a time.
    /// </summary>
    Boolean Imprimiendo;
    void bbCliente_btnImprimir_onClick(object sender, EventArgs e) {
      String s_hql, s_hqlContador, nombreArchivo = "", paramCadenaOrden = "Cliente";
      IList<Object> filtros = new List<Object>();
        filtros.Add(txtFiltroEmpresa);
        filtros.Add(txtFiltroSucursal);
        filtros.Add(txtFiltroCliente);
        filtros.Add(txtFiltroNombre);
        filtros.Add(txtClase);
        filtros.Add(txtGrupo);
        filtros.Add(txtTipo);
        filtros.Add(txtVendedor);
        filtros.Add(txtVendedor2);
        // The payment-condition filter is left out for content 4.
        if (cboContenido.SelectedId != 4)
          filtros.Add(cboTipoCondicionPago);
        // The suspended-credit filter is added only when the box is checked, so unchecked means no
        // filter rather than "not suspended".
        if (chkCreditoSuspendido.IsChecked == true)
          filtros.Add(chkCreditoSuspendido);
        filtros.Add(dfFechaAlta);
        filtros.Add(dfFechaAlta2);
        filtros.Add(dfFechaCambio);
        filtros.Add(dfFechaCambio2);
        filtros.Add(dfFechaBaja);
        filtros.Add(dfFechaBaja2);
        filtros.Add(txtFiltroUsuarioGen);
      Cliente ent = new Cliente();
      var sIm = new ServiciosImpresionGenerica();
      // Builds the base query and count query with the alias "ent"; the content and order combos
      // pass their display text.
      sIm.ObtenerFiltros(out s_hql, out s_hqlContador, "Cliente", cboContenido.Text, cboOrdenPor.Text, filtros, false, "ent", "", false, 0, "", true);
      // For content 3 a select list with explicit ent columns is prepended, so the order clause is
      // rewritten to use the alias. The column labels replace "Cliente" in paramCadenaOrden.
      if (cboContenido.SelectedId == 3) {
        s_hql = s_hql.Replace("order by Nombre asc", "order by ent.Nombre asc");
        s_hql = HQLDatosImportantes(out paramCadenaOrden, 3) + s_hql;
        nombreArchivo = "rptClientesDatosImportantes";
      }
      if (cboContenido.SelectedId == 4 || cboContenido.SelectedId == 5) {
        // Content 4 and 5 discard the query built above and rebuild it from "VerificaMovtosCxC".
        // They send four strings to the server: title, HQL, order text and content id.
        sIm.ObtenerFiltros(out s_hql, out s_hqlContador, "VerificaMovtosCxC", "", "", filtros, true);
        var p = new[] { txtNombreReporte.Text, s_hql, cboOrdenPor.Text, cboContenido.SelectedId.ToString() };
        if (!Imprimiendo) {
          Imprimiendo = true;
          var ajax = new AjaxRequest {
            Uri = "CuentasPorCobrar/ClientesCobranza",
            Params = new Dictionary<String, object> { { "parametrosSL", p }}
          };
          ajax.AjaxResponse += (s, a) => {
            Imprimiendo = false;
            // The report viewer is opened only after the server responds.
            Tools.AbrirVisualizadorReporte();
          };
          ajax.Request();
        }
      } else if (cboContenido.SelectedId == 6) {
        // Same request shape as content 4 and 5, sent to a different endpoint.
        sIm.ObtenerFiltros(out s_hql, out s_hqlContador, "VerificaMovtosCxC", "", "", filtros, true);
        var p = new[] { txtNombreReporte.Text, s_hql, cboOrdenPor.Text, cboContenido.SelectedId.ToString() };
        if (!Imprimiendo) {
          Imprimiendo = true;
          var ajax = new AjaxRequest {
            Uri = "CuentasPorCobrar/ClientesCabeceras",
            Params = new Dictionary<String, object> { { "parametrosSL", p } }
          };
          ajax.AjaxResponse += (s, a) =>  {
            Imprimiendo = false;
            Tools.AbrirVisualizadorReporte();
          };
          ajax.Request();
        }
      }else if (cboContenido.SelectedId == 7) {
        // Same request shape again, sent to the vendor endpoint.
        sIm.ObtenerFiltros(out s_hql, out s_hqlContador, "VerificaMovtosCxC", "", "", filtros, true);
        var p = new[] { txtNombreReporte.Text, s_hql, cboOrdenPor.Text, cboContenido.SelectedId.ToString() };
        if (!Imprimiendo) {
          Imprimiendo = true;
          var ajax = new AjaxRequest {
            Uri = "CuentasPorCobrar/ClientesVendedor",
            Params = new Dictionary<String, object> { { "parametrosSL", p } }
          };
          ajax.AjaxResponse += (s, a) =>  {
            Imprimiendo = false;
            Tools.AbrirVisualizadorReporte();
          };
          ajax.Request();
        }
      } else {
        // Only contents 1, 2 and 3 reach this branch; their current form values are stored so the
        // next opening restores them.
        var R = (rptPopupImpresionClientesUI)LayoutRoot_Fuente.DataContext;
        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(R), _nombreArchivoUltimosTecleados);
        sIm.GrabarParametrosCatalago(s_hql, s_hqlContador, txtNombreReporte.Text, cboContenido.Text,
         "Cliente",
          paramCadenaOrden, "Clientes", 1, 0, nombreArchivo);
      }
    }
    /// <summary>
    /// Returns a select clause for the given content and the comma-separated labels through
    /// etiquetaClave. A null client type comes back as 0 and ''. Content 4 or 5 would append six
    /// weekday columns, but this file only calls it with 3.
    /// </summary>
    String HQLDatosImportantes(out String etiquetaClave, int contenido = 3) {
      var s_hql = "select ent.Empresa.Clave, ent.Empresa.Nombre, ent.Sucursal.Id,ent.Sucursal.Clave,ent.Sucursal.Nombre, "
            + "ent.Clave, ent.Nombre, ent.Direccion.Calle, ent.Direccion.NumeroExterior, ent.FormaPago.Clave, ent.FormaPago.Nombre, "
            + "ent.LimiteCredito, ent.Rfc, ent.Direccion.Telefono, ent.InformacionGenerica.Alta, ent.Direccion.Colonia, ent.Direccion.CodigoPostal, "
            + "ent.Direccion.Ciudad, ent.Direccion.EstadoNombre, coalesce(ent.Tipo.Clave,0), coalesce(ent.Tipo.Nombre,'') "
        + (contenido == 4 ? ", ent.LunesC, ent.MartesC, ent.MiercolesC, ent.JuevesC, ent.ViernesC, ent.SabadoC " : "")
        + (contenido == 5 ? ", ent.LunesR, ent.MartesR, ent.MiercolesR, ent.JuevesR, ent.ViernesR, ent.SabadoR " : "");
      // The labels follow the select columns in order, starting at ent.Empresa.Clave.
      etiquetaClave = "empresaClave,empresaNombre,sucursalId,sucursalClave,sucursalNombre,clave,nombre,DireccionCalle,DireccionNumero,CondicionesPagoClave,CondicionesPagoNombre,limiteCredito,rfc,"
            + "telefono,alta,colonia,codigoPostal,ciudad,estado";

      return s_hql;
    }
    /// <summary>
    /// Fills the content and order combos. Items are listed in display order, while the print
    /// branches read SelectedId, so "Clave, Nombre y Vendedor" shows third but is handled as id 7.
    /// </summary>
    void cargarCombos() {
      ListaConsultaGenerica lstConsultasGenericasComplejas = new ListaConsultaGenerica { 
        new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" }, 
        new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" },
        new ConsultaGenerica { Id = 7, Clave = "Clave, Nombre y Vendedor", Nombre = "Clave, Nombre y Vendedor", ClaveNombre = "Clave, Nombre y Vendedor" },
        new ConsultaGenerica { Id = 3, Clave = "Datos Importantes", Nombre = "Datos Importantes", ClaveNombre = "Datos Importantes" },
        new ConsultaGenerica { Id = 4, Clave = "Cobranza", Nombre = "Cobranza", ClaveNombre = "Cobranza" },
        new ConsultaGenerica { Id = 5, Clave = "Revisión", Nombre = "Revisión", ClaveNombre = "Revisión" }, 
        new ConsultaGenerica { Id = 6, Clave = "Cliente Cabecera", Nombre = "Cliente Cabecera", ClaveNombre = "Cliente Cabecera" } 
      };
      cboContenido.ItemsSource = lstConsultasGenericasComplejas;
      cboContenido.SelectedId = 1;

      lstConsultasGenericasComplejas = new ListaConsultaGenerica { 
        new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" }, 
        new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" }
      };
      // Order options are passed to ObtenerFiltros by their text ("Numérico" or "Alfabético"), not
      // by id.
      cboOrdenPor.ItemsSource = lstConsultasGenericasComplejas;
      cboOrdenPor.SelectedId = 1;
    }

  }
}
