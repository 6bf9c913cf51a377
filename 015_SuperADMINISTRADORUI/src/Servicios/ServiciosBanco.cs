/*
 * Static helpers that open bank windows and fetch a bank account, returning results only through
 * optional callbacks because each method returns before its window closes or its response arrives.
 * AbrirCatalogoBancos builds a column list for a generic catalog control and shapes it by a flag:
 * one mode lists banks of Tipo=1 with a Banco SAT column, the other lists Tipo=2 without it. It
 * also wires an end-of-edit handler that copies the chosen SAT bank into the edited row, and a
 * close handler that raises the callback. AbrirCatalogoCuentaBancaria relays a popup's close, and
 * ObterCuentaBancaria hands the deserialized account to its callback as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Ventas;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosBanco
    {
        public ServiciosBanco() { }

        /// <summary>
        /// Abre el catalogo de Bancos de una Empresa.
        /// </summary>
        public static void AbrirCatalogoBancos(EventHandler callBack_Cerrar = null, bool _esContabilidad=false)
        {
            ListaColumnaGrid columnas = new ListaColumnaGrid();
            // Both branches build the same key column; the Tipo=2 mode only adds the ClaveRender
            // render.
            if (!_esContabilidad)
                columnas.Add(new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.TextBox, Encabezado = "Clave", EsObligatorio = false, Longitud = 3, TipoDato = enumTipoDato.Int, PropiedadMapeo = "Clave", TextoAyuda = "Clave del Banco (3 numerico).", ColocarToolTipAutomatico = true });
            else
                columnas.Add(new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.TextBox, Encabezado = "Clave", EsObligatorio = false, Longitud = 3, TipoDato = enumTipoDato.Int, PropiedadMapeo = "Clave", Render="ClaveRender", TextoAyuda = "Clave del Banco (3 numerico).", ColocarToolTipAutomatico = true });
            columnas.Add(new ColumnaGrid { Encabezado = "Nombre", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = false, Longitud = 30, TipoDato = enumTipoDato.Texto, Width = 245, PropiedadMapeo = "Nombre", TextoAyuda = "Nombre del Banco (30 caracteres).", ColocarToolTipAutomatico = true });
            columnas.Add(new ColumnaGrid { Encabezado = "Abreviación", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = true, Longitud = 10, TipoDato = enumTipoDato.Texto, Width = 100, PropiedadMapeo = "Abreviacion", TextoAyuda = "Abreviación del Nombre del Banco.", ColocarToolTipAutomatico = true });
            // Only added outside the Tipo=2 mode, so here the columns are Clave 0, Nombre 1,
            // Abreviación 2, Banco SAT 3. Its list is filtered to entidad.Tipo=2, the same bank
            // type the other mode shows in its catalog.
            if (!_esContabilidad)
                columnas.Add(new ColumnaGrid { Encabezado = "Banco SAT", TipoEditor = enumTipoEditor.ComboText, EsObligatorio = false, Longitud = 50, TipoDato = enumTipoDato.Texto, Width = 120, PropiedadMapeo = "BancoSAT.Id", Render = "BancoSATNombreRender", Entidad = "Banco", Filtro = "entidad.Tipo=2", TextoAyuda = "Relacione el Banco de Su Catálogo con el Banco del catálogo del SAT.", WidthLista = 350, ColocarToolTipAutomatico = true });
            columnas.Add(new ColumnaGrid { Encabezado = "R.F.C", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = false, Longitud = 13, TipoDato = enumTipoDato.Rfc, Width = 80, PropiedadMapeo = "Rfc", TextoAyuda = "Rfc del banco, institución financiera etc.", ColocarToolTipAutomatico = true });
            columnas.Add(new ColumnaGrid { Encabezado = "Código Contable", TipoEditor = enumTipoEditor.TextBox, EsObligatorio = false, Longitud = 50, TipoDato = enumTipoDato.Texto, Width = 200, PropiedadMapeo = "CodigoContable", TextoAyuda = "Código Contable (50 caracteres).", ColocarToolTipAutomatico = true });
            columnas.Add(new ColumnaGrid { Encabezado = "Baja", TipoColumna = enumTipoColumna.CheckBox, EsObligatorio = false, Width = 60, PropiedadMapeo = "DadoBaja", TextoAyuda = "Indique que este banco se encuentra dado de baja" });

            ctrlCatalogoGenerico cat = new ctrlCatalogoGenerico(null);
            cat.Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/menuUsuario/mnuBancos.png", UriKind.RelativeOrAbsolute)) };
            cat.Titulo = "Bancos (Altas, Bajas, Cambios, Consulta y/o Exportación)";
            cat.CampoOrdenar = "Clave";
            cat.EtiquetaClave = "Banco";
            cat.EtiquetaTotales = "Bancos";
            cat.Width = 650;
            // One Banco entity backs both modes; this filter picks which set of banks the catalog
            // loads.
            cat.Filtro = _esContabilidad ? "Tipo=2" : "Tipo=1";
            cat.TituloReporte = "Bancos";
            cat.TipoEntidadLista = typeof(ListaBanco);
            cat.TipoEntidad = typeof(Banco);
            cat.Columnas = columnas;
            cat.GridCaptura.FinEdicionCelda += (s, a) =>
            {
                // The sender is an object array whose second item is the index of the column just
                // edited.
                int idx = Convert.ToInt32(((object[])s)[1]);
                // The flag is checked first because in the Tipo=2 mode index 3 is the R.F.C
                // column, and casting its editor to ComboText would fail.
                if (!_esContabilidad)
                {
                    if (idx == 3)
                    {
                        var cbtBancoSAT = (ComboText)cat.GridCaptura.ObtenerControlColumna(idx);
                        // With no selection (id 0 or less) the row's BancoSAT is left as it was.
                        if (cbtBancoSAT.SelectedId > 0)
                        {
                            Banco banco = (Banco)cat.GridCaptura.ItemSeleccionado;
                            // The new Banco carries only the Id and Nombre of the combo selection;
                            // it replaces the row's BancoSAT rather than editing it.
                            Banco b = new Banco { Id = cbtBancoSAT.SelectedId,Nombre =cbtBancoSAT.SelectedItem.Nombre};
                            banco.BancoSAT = b;
                        }
                    }
                }
            };
            // The callback always gets a null sender and empty EventArgs, so it signals only that
            // the window closed.
            cat.Closed += (s, a) =>
            {
                if (callBack_Cerrar != null)
                    callBack_Cerrar(null, new EventArgs());
            };
            cat.Show();
        }

        /// <summary>
        /// Abre el Orgen de Recursos
        /// </summary>
        public static void AbrirCatalogoCuentaBancaria(EventHandler callback = null)
        {
            PopupCuentasBancarias popup = new PopupCuentasBancarias(0);
            // Unlike the bank catalog, the popup's own sender is passed on to the callback.
            popup.CerroCatalogo += (s, a) =>
            {
                if (callback != null)
                    callback(s, new EventArgs());
            };
            popup.Show();
        }

                /// <summary>
        /// Obtener Una caja o Banco
        /// </summary>
        public static void ObterCuentaBancaria(int idCuentaBancaria,EventHandler callback = null)
        {
            // The request runs asynchronously; this method returns at once and the account is only
            // available inside AjaxResponse.
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerCuentaBancaria",
                Params = new Dictionary<string,object> { { "idCuentaBancaria", idCuentaBancaria } },
                AjaxResponse = (s, a)=>
                    {
                        // The response text is deserialized into a CuentaBancaria, which the
                        // callback receives as its sender argument.
                        var cuenta = (CuentaBancaria)JsonManager.ConvertJsonToObject(typeof(CuentaBancaria), a.Result);
                        if (callback != null)
                            callback(cuenta, new EventArgs());
                    }
            }.Request();
        }

    }
}
