/*
 * Opens the exchange-rate catalogue, a generic grid editor set up for TipoCambio records, and
 * wires its events. The handlers reach editors by the column positions fixed in the configuration.
 * Choosing a currency copies its name into the next column, and F2 in the sale-rate cell asks the
 * server for the Banco de México rate on the row's date. Leaving the date or purchase-rate cell
 * checks that no other row has the same currency and date, which ValidarFecha does while alerting
 * the user. ObtenerTipoCambioBANXICO performs the server request and returns the rate as the
 * sender of an EventHandler, and the optional callback runs when the window closes.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;
using System.Windows;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using VelleLio.Silverlight.Base;

using VelleLio.Silverlight.Controls.Temporizador;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.Dialogos;
using System.ComponentModel;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Servicios de Tipos cambio.
    /// </summary>
    public class ServiciosTiposCambio
    {
        private static EventHandler _callbackMaestroClaveTextoChanged;

    
    /// <summary>
    /// Abro la ventana de los tipos de cambio.
    /// </summary>
    /// <param name="callback">callback</param>
    public static void AbrirVentanaTiposCambio(EventHandler callback = null)
    {
      // Select and AgruparPor hold the query fragments the generic catalogue uses; the grouping
      // lists all six selected fields, and rows are ordered by Id rather than by key.
      ctrlCatalogoGenerico catalogoTiposCambio = new ctrlCatalogoGenerico()
      {
        Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuTipos de Cambio.png", UriKind.RelativeOrAbsolute)) },
        Titulo = "Tipos de Cambio (Altas, Bajas, Cambios, Consulta y/o Impresión)",
        Width = 700,
        Height = 350,
        EtiquetaClave = "Tipos de Cambio",
        Select = "select ent.id, ent.Fecha, ent.Venta, ent.Compra, ent.Moneda.Nombre, ent.Moneda.Clave ",
        EtiquetaTotales = "Tipos de Cambios",
        OrdenarPorClave = false,
        CampoOrdenar = "Id",
        NombreArchivoExportar = "Tipos de Cambio",
        AyudaGrid = "Tipos de Cambio a la Venta y a la Compra, seleccione con Enter o doble clic para editar.",
        AgruparPor = " group by ent.Moneda.Clave, ent.id, ent.Venta, ent.Compra, ent.Moneda.Nombre, ent.Fecha ",
        TituloReporte = "Tipos de Cambio",
        MostrarFiltroDatos = false,
        TipoEntidad = typeof(TipoCambio),
        TipoEntidadLista = typeof(ListaTipoCambio),
        Columnas = new ListaColumnaGrid()
        {
          new ColumnaGrid()
          {
            // The column order here fixes the indices the handlers below rely on: 0 currency
            // combo, 1 currency name, 2 date, 3 sale rate, 4 purchase rate, 5 link.
            TextoAyuda = "Moneda Extranjera a la que pertenece el Tipo de Cambio (1-99).",
            EsObligatorio = true,
            TextoObligatorio = "Debe de indicar la Moneda.",
            PropiedadMapeo = "Moneda.Id",
            Render = "MonedaRender",
            Width = 65,
            Encabezado = "Moneda",
            Entidad = "Moneda",
            TipoEditor = enumTipoEditor.Combo,
            Longitud = 2,
						TipoDato=enumTipoDato.Entero
          },
          new ColumnaGrid()
          {
            Width = 110,
            TipoEditor = enumTipoEditor.Texto,
            PropiedadMapeo = "Moneda.Nombre"
          },
          new ColumnaGrid()
          {
            TextoAyuda = "Fecha del Tipo de Cambio. ",
            TipoDato=enumTipoDato.Fecha,
            EsObligatorio = true,
            TextoObligatorio = "Debe de indicar la Fecha.",
            PropiedadMapeo = "Fecha",
            Render = "FechaRender",
            Width = 100,
            Encabezado = "Fecha",
            TipoEditor = enumTipoEditor.Fecha
          },
          new ColumnaGrid()
          {
            TextoAyuda= "Importe del Tipo de Cambio (hasta 10 dígitos). Ejemplo en pesos por dólar: 13.6523. Presione F2 para obtener el Tipo de Cambio según el Banco de México, se obtendrá solo el Tipo de Cambio al día actual (NO SE FILTRA POR FECHA).",
            EsObligatorio = true,
            TextoObligatorio = "Debe de indicar el Tipo de Cambio a usar en la Venta.",
            PropiedadMapeo = "Venta",
            Render = "VentaRender",
            Width = 105,
            Encabezado = "Usar en Ventas",
            TipoEditor = enumTipoEditor.CajaTexto,
            TipoDato=enumTipoDato.Decimal,
            Longitud = 10,
            Alineacion = TextAlignment.Right
          },
          new ColumnaGrid()
          {
            TextoAyuda= "Importe del Tipo de Cambio (hasta 10 dígitos). Ejemplo en pesos por dólar: 13.6523. Presione F2 para obtener el Tipo de Cambio según el Banco de México, se obtendrá solo el Tipo de Cambio al día actual (NO SE FILTRA POR FECHA).",
            EsObligatorio = true,
            TextoObligatorio = "Debe de indicar el Tipo de Cambio a usar en la Compra.",
            PropiedadMapeo = "Compra",
            Render = "CompraRender",
            Width = 105,
            Encabezado = "Usar en Compras",
            TipoEditor = enumTipoEditor.CajaTexto,
            TipoDato=enumTipoDato.Decimal,
            Longitud = 10,
            Alineacion = TextAlignment.Right
          },

		
          new ColumnaGrid()
          {            
            Width = 120,
           
            Alineacion= TextAlignment.Right,
            TipoColumna = enumTipoColumna.Hipervinculo,
            Render="LigaSat"
          

          }
        }
      };

      // The callback gets a null sender and empty EventArgs, so it signals only that the window
      // closed.
      catalogoTiposCambio.Closed += (s, a) =>
      {
        if (callback != null)
          callback(null, new System.EventArgs());
      };

      // A click on any hyperlink cell opens the link held in Etiquetas.LigaTipoCambioSAT in a new
      // browser window through JavaScript; the clicked row is not used.
      catalogoTiposCambio.GridCaptura.HipervinculoCeldaClic += (s, a) =>
      {
        HtmlPage.Window.Eval("window.open('" + Etiquetas.LigaTipoCambioSAT + "')");
      
      };
      catalogoTiposCambio.AntesCargarEntidades += (s, a) =>
        {
          // Before entities load, the grid is sorted ascending on column 0, the currency, so rows
          // of one currency sit together.
          catalogoTiposCambio.GridCaptura.OrdenarPorColumna(0, ListSortDirection.Ascending);
        };

     

      catalogoTiposCambio.GridCaptura.EditorKeyDown += ((s, a) =>
      {
        // For this event the sender's text is the column index of the editor that received the
        // key.
        int columna = int.Parse(s.ToString());
        ctrlFecha fecha = (ctrlFecha)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(2);
        
          // Only F2 in column 3, the sale rate, triggers a lookup.
          if (columna == (int)3 && a.Key == System.Windows.Input.Key.F2)//f2
          {
            // The rate arrives as the sender; it is written to the sale-rate box and also stored
            // as that box's previous value.
            EventHandler callbackConsultarBancoMexico = (ss, aa) =>
            {
              ((CajaTexto)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(3)).Text = ss.ToString();
              ((CajaTexto)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(3)).ValorAnterior = ss.ToString();
            };
            // Year, month and day come from the date editor in column 2, so the request uses the
            // date currently typed in the row.
            ObtenerTipoCambioBANXICO(callbackConsultarBancoMexico, (int)fecha.Fecha.Value.Year, (int)fecha.Fecha.Value.Month, (int)fecha.Fecha.Value.Day);
          }
      
      });
     
      catalogoTiposCambio.TerminoEdicionCelda += ((s, a) =>
      {
        // Here the sender is an object array whose second element is the index of the column just
        // finished.
        int columna = int.Parse(((object[])s)[1].ToString());
      
        switch (columna)
        {
          // After a currency is chosen, the name of the combo's selected item is copied into the
          // entity and shown in the label of column 1.
          case 0:          
            ((TipoCambio)catalogoTiposCambio.GridCaptura.ItemSeleccionado).Moneda.Nombre = ((ConsultaGenerica)((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(0)).SelectedItem).Nombre;
            ((Etiqueta)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(1)).Text = ((ConsultaGenerica)((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(0)).SelectedItem).Nombre;
            break;
          // Leaving the date cell only warns about a duplicate; the result is discarded, so
          // editing continues.
          case 2:
            ValidarFecha(catalogoTiposCambio);
            break;
          // Column 4 is the last editable cell, so finishing it closes the row. The currency key
          // is copied from the combo text, and only a date that is not duplicated finalises the
          // row edit. That date is then stored as noon of the typed day, the parsed text at
          // midnight plus 12 hours.
          case 4:
            catalogoTiposCambio.GridCaptura.CancelarEdicion = true;
            ((TipoCambio)catalogoTiposCambio.GridCaptura.ItemSeleccionado).Moneda.Clave = int.Parse(((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(0)).Text);
            if (ValidarFecha(catalogoTiposCambio) == true)
            {
              catalogoTiposCambio.GridCaptura.FinalizarEdicionRenglon(true);
              catalogoTiposCambio.GridCaptura.CancelarEdicion = true;
              ((TipoCambio)catalogoTiposCambio.GridCaptura.ItemSeleccionado).Fecha = Convert.ToDateTime(((ctrlFecha)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(2)).Text).AddHours(12);
            }
            break;
        }
          
      
      });

      
      catalogoTiposCambio.Show();
    }

    /// <summary>
    /// Returns false when another row has the same date and currency key, comparing both as text:
    /// each row's Fecha formatted dd/MM/yyyy against the date editor's text, and its Moneda.Clave
    /// against the combo text. The editor text must use that same form for a match.
    /// </summary>
    private static bool ValidarFecha(ctrlCatalogoGenerico catalogoTiposCambio)
    {
      bool fechaValida = true;
      string fecha = ((ctrlFecha)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(2)).Text;
      string moneda = ((ComboText)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(0)).Text;
      ListaTipoCambio tc = catalogoTiposCambio.GridCaptura.ObtenerListaDatos();

      // index counts rows from 1, and the row whose position equals IndiceSeleccionado is skipped;
      // with three rows and IndiceSeleccionado 2, only rows 1 and 3 are compared.
      int index = 1;
      int indiceActual = catalogoTiposCambio.GridCaptura.IndiceSeleccionado;
      foreach (TipoCambio item in tc)
      {
        if (item.Fecha.ToString("dd/MM/yyyy").Equals(fecha) && indiceActual != index)
        {
          if (item.Moneda.Clave.ToString().Equals(moneda))
          {
            //Si existe una fecha igual para una moneda igual entonces nada
            // de esto se puede saltar aunque la fecha sea la misma para distinta moneda
            fechaValida = false;
            break;
          }
        }
        index++;
      }

      if (fechaValida == false)
      {

        string mensaje = "La fecha ya existe para esa Moneda.";
        enumTipoAlerta tipo = enumTipoAlerta.Alerta;
        enumTipoSecuenciaBotones tipoSecuencia = enumTipoSecuenciaBotones.Ninguno;
        // After the alert is dismissed, focus goes back to the date editor so the user can correct
        // the date.
        EventHandler callbackAlerta = (s, a) =>
        {
          ((ctrlFecha)catalogoTiposCambio.GridCaptura.ObtenerControlColumna(2)).Foco();
        };
        CajaAlerta.Mostrar(mensaje, tipo, tipoSecuencia, callbackAlerta);

      }
      return fechaValida;
    }

    /// <summary>
    /// Posts year, month and day to the server and passes the rate back as the callback's sender,
    /// already converted to decimal.
    /// </summary>
    public static void ObtenerTipoCambioBANXICO(EventHandler callback, int anio,int mes, int dia)
    {
      AjaxRequest request = new AjaxRequest()
      {
        Uri = "Configuracion/ObtenerTipoCambioBANXICO",
        Params = new Dictionary<string, object>() 
        {
           { "anio", anio },
           { "mes", mes },
           { "dia", dia }
        },
        AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
        {
          // decimal.Parse uses the current culture and throws on text that is not a number, so the
          // server's reply must be a bare numeric value.
          callback((decimal.Parse(a.Result.ToString())), new System.EventArgs());
        }
      };
      request.Request(null, null);

    }
  }
}
