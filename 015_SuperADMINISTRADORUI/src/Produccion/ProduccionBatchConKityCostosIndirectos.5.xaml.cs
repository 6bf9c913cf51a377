/*
 * Code-behind for a production page that records a unit production (finished article, component
 * articles, direct and indirect costs), validates it and saves it through the ctrlAP control.
 * InicializarAP sets ctrlAP's entity and list types and its Folio key, and hooks its before-save,
 * after-save and search events. A save therefore runs through ProcesoAntesGrabar, which checks the
 * entry, copies screen values and both grids into the ProduccionUnitaria entity, and then calls
 * ctrlAP.EjecutarGrabar. The grid handlers share flags such as _EsBuscarArticuloLostFocus,
 * _buscandoArticuloGridComponentes and _esBombeable with the rest of the partial class. Those
 * flags decide when cell editing ends and which checks apply before saving.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Linq.Expressions;
using System.Windows.Controls.Primitives;
using Lite.Library;
using SuperADMINISTRADOR.UI.FacturacionServicios;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class ProduccionBatchConKityCostosIndirectos : VelleLio.Silverlight.Controls.PaginaBase
    {

        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        { }

        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
           // Only copies the sender's text into a local variable; nothing else reads it.
           string texto  =  sender.ToString();
        }

        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {

        }






        void lblResumenConceptos_Hipervinculo_onClick_1(object sender, EventArgs e)
        { }

        private void cboClave_Loaded(object sender, RoutedEventArgs e)
        { }

        private void etiqueta5_Loaded(object sender, RoutedEventArgs e)
        { }



        void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        { }

        void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
        { }
        void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Asks the main window to open the screen registered under the name "Empresas".
            Principal.AbrirPantalla("Empresas");
        }
        void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the "Sucursales" screen the same way.
            Principal.AbrirPantalla("Sucursales");
        }
       

        void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {

            // Builds a generic catalog popup for TipoPoliza entities, listed through
            // ListaTipoPoliza and sorted by Clave. Each ColumnaGrid below maps a grid column to a
            // property of the entity, and the popup stays open until closed.
            ctrlCatalogoGenerico pc = new ctrlCatalogoGenerico();
            pc.Icono = new System.Windows.Controls.Image
            {
                Source = new System.Windows.Media.Imaging.BitmapImage(new Uri
 ("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute))
            };
            pc.Titulo = "Tipo de Póliza (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            pc.CampoOrdenar = "Clave";
            pc.EtiquetaClave = "Tipo de Póliza";
            pc.EtiquetaTotales = "Tipos de Pólizas";

            pc.Width = 700;
            pc.TituloReporte = "Tipo de Póliza";
            // TipoEntidadLista and TipoEntidad tell the catalog which list type and which item
            // type to load and save.
            pc.TipoEntidadLista = typeof(ListaTipoPoliza);
            pc.TipoEntidad = typeof(TipoPoliza);
            pc.Columnas = new ListaColumnaGrid{
                    new ColumnaGrid{
                        // Clave is the only column with Unico set, so it is the one meant to
                        // identify a record.
                        Unico = true, // Sugiere que es un valor único
                        TipoEditor = enumTipoEditor.TextBox, // Tipo de editor
                        Encabezado = "Clave", // Título de la columna
                        EsObligatorio = false, // No es obligatorio
                        Longitud = 2, // Longitud máxima
                        TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Generico, // Genérico
                        PropiedadMapeo = "Clave" // Propiedad que se mapea
                    },
                    new ColumnaGrid{
                        Encabezado = "Nombre", // Título de la columna
                        TipoEditor = enumTipoEditor.TextBox, // Tipo de editor
                        EsObligatorio = false, // No es obligatorio
                        Longitud = 20, // Longitud máxima
                        TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Generico,// Genérico
                        Width = 225, // Ancho de la columna
                        PropiedadMapeo = "Nombre" // Propiedad que se mapea
                    },
                    new ColumnaGrid{
                        Encabezado = "Inicia Enumeración", // Título de la columna
                        TipoEditor = enumTipoEditor.ComboBox, // Tipo de editor
                        EsObligatorio = true, // Obligatorio
                        Longitud = 1, // Longitud máxima
                        ValoresCombo = "Mes|Año", // Elementos en ComboBox 
                        TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Generico, // Genérico
                        Width = 100, // Ancho de la columna
                        PropiedadMapeo = "IniciaNumeracion", // Propiedad que se mapea
                        Render = "IniciaNumeracionCompleta" // Renderización opcional
                    },
                    new ColumnaGrid{
                        Encabezado = "Clase", // Título de la columna
                        TipoEditor = enumTipoEditor.ComboBox, // Tipo de editor
                        EsObligatorio = true, // Obligatorio
                        Longitud = 20, // Longitud máxima
                        Entidad = "ClasePoliza", // Entidad relacionada
                        TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Generico, // Genérico
                        Width = 50, // Ancho de la columna
                        PropiedadMapeo = "ClasePoliza.Id", // Propiedad Id relacionada
                        Render = "ClasePoliza.Nombre", // Propiedad Nombre relacionada
                        TextoObligatorio = "Debe de indicar la Clase de Póliza" // Mensaje de validación
                    },
                    new ColumnaGrid{
                        Encabezado = "Observaciones", // Título de la columna
                        TipoEditor = enumTipoEditor.TextBox, // Tipo de editor
                        EsObligatorio = false, // No es obligatorio
                        Longitud = 20, // Longitud máxima
                        TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Generico, // Genérico
                        Width = 240, // Ancho de la columna
                        PropiedadMapeo = "Observaciones" // Propiedad que se mapea
                    }
                };

            // The catalog is configured above before Show, so it opens with its title, columns and
            // sizes already set.
            pc.Show();


        }

        void gridComponentes_AntesDibujarCelda(object sender, EventArgs e)
        {

            // For this event the sender is an object array holding the row in slot 0 and the
            // column in slot 1.
            int fila = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];

        }
        
        void gridComponentes_InicioEdicion(object sender, EventArgs e)
        {
        }


        void gridComponentes_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Waits 1000 ms once before running, then refreshes the record counter from the grid.
            // It also resets the available stock, customs-info and serial flags, so the next row
            // starts without the previous article's settings.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (se, ar) =>
            {
                txtRegistrosComponentes.Text = gridComponentes.ObtenerTotalRegistros().ToString();
                _existeciaDisponible = new decimal(0);
                _manejaInfoAduanera = false;
                _manejaSerie = false;
            });

        }

        void gridComponentes_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }
     
        private void gridComponentes_FinEdicionCelda(object sender, EventArgs e)
        {
            // Here the sender is an object array and the column sits in slot 1. It is parsed from
            // text rather than cast.
            int columna = int.Parse(((object[])sender)[1].ToString());

            if (columna == 0)
                //articulo...
            {
                // Ending an edit in the article column turns the flag off. The CeldaLostFocus that
                // follows on column 1 then skips its own TerminaEdicionCelda call, so the cell is
                // not finished twice.
                _EsBuscarArticuloLostFocus = false;
            }


            //Primero ejecuta la accion
            TerminaEdicionCelda(sender);
        }

        void gridComponentes_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // In this event the sender is the column index itself, boxed as an int.
            int columna = (int)sender;

            //F2 - Boton de Buscar
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {

                ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = string.Empty;
                //Código de Artículo
                if (columna == 0)
                {
                    // Marks that an article search is open. The callback clears the mark when the
                    // search returns.
                    _buscandoArticuloGridComponentes = true;
                    ServiciosBusquedaGenerica serBusquedaGenerica = new ServiciosBusquedaGenerica();
                    // Opens the generic search for ArticuloServicio bound to the column 0 text
                    // box. A null sender in the callback means nothing was chosen, so the cell is
                    // left empty.
                    serBusquedaGenerica.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), ((CajaTexto)gridComponentes.ObtenerControlColumna(0)), false,
                        new EventHandler((sendi, argi) =>
                        {
                            _buscandoArticuloGridComponentes = false;

                            // When an article is picked, its Clave goes into the cell. A lookup
                            // runs only if that code is not blank after trimming.
                            if (sendi != null)
                            {
                                ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = ((ArticuloServicio)sendi).Clave;


                                if (!string.IsNullOrEmpty(((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text.Trim()))
                                {
                                    this.BuscarArticuloServicioGridComponentes();
                                }

                            }

                        }));
                }

            }



            // Escape in the article column also clears the flag, so the next lost focus on column
            // 1 does not finish the cell.
            if (e.Key.Equals(System.Windows.Input.Key.Escape) && columna == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }




        }

        private void gridDirectosIndirectos_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // The sender carries the column index, as in the components grid.
            int columna = (int)sender;

            //F2 - Boton de Buscar
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                // F2 works only in column 3; any other column leaves the handler without doing
                // anything.
                if (columna != 3)
                    return;

                //1) Obtenemos la Info
                int empresaIdActual = cboEmpresa.SelectedId;
                // Names are read by reflection from each selected item's Nombre property and
                // turned into text.
                string empresaNombreActual = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cboEmpresa.SelectedItem, false).ToString();
                int sucursalIdActual = cboSucursal.SelectedId;
                string sucursalNombreActual = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cboSucursal.SelectedItem, false).ToString();
                // The concept comes from the row's column 0 ComboText, so the popup shows
                // movements for the concept of the row being edited.
                ComboText ctConcepto = (ComboText)gridDirectosIndirectos.ObtenerControlColumna(0);
                int conceptoIdActual = ctConcepto.SelectedId;
                string conceptoNombreActual = VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", ctConcepto.SelectedItem, false).ToString();

                //2) Mandamos la Info al Popup de Consulta
                PopupConsultaMovimientosCostosIndirectos pcmci = new PopupConsultaMovimientosCostosIndirectos(
                    empresaIdActual,sucursalIdActual,conceptoIdActual,empresaNombreActual,sucursalNombreActual,conceptoNombreActual
                );                

                // The popup receives all six values through its constructor, so it needs nothing
                // else from this page.
                pcmci.Show();              

            }
        }


        /// <summary>
        /// Manejador de evento que se dispara al perder el foco de un control dentro del GRID de detalle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridComponentes_CeldaLostFocus(object sender, EventArgs e)
        {
            // The column is read from slot 1 of the object array sender.
            int columna = int.Parse(((object[])sender)[1].ToString());

            // Finishes the cell only on column 1, and only when no earlier step turned the flag
            // off.
            if (columna == 1 && _EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCelda(sender);
            }
            // The flag is always set back to true, so a skip caused by column 0 or Escape lasts
            // for just one lost focus. For example, after Escape on column 0 the next lost focus
            // on column 1 is skipped, and the one after that runs normally.
            _EsBuscarArticuloLostFocus = true;
        }



        void gridComponentes_TerminoEdicionRenglon(object sender, EventArgs e)
        {
        }

        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads the branch combo filtered by the chosen company. A company with Id 3 gives
            // the filter "entidad.Empresa.Id=3". The callback passed is empty.
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), delegate{});
        }

      

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Every before-save event from ctrlAP goes through the same validation and copy
            // routine.
            ProcesoAntesGrabar(null);
        }
        /// <summary>
        /// Checks run in a fixed order, and a failing blocking check returns before EjecutarGrabar.
        /// Those checks are series/folio, minimum date, already applied, and a changed folio. The
        /// saldo and pumping checks only show a message and let the save go on.
        /// </summary>
        private void ProcesoAntesGrabar(EventHandler callback)
        {
            //VALIDACION DE SERIE Y FOLIO DE OC

            if (_seriesPermiteGrabarsinOPC != "")
            {
                
                // This check only runs when _seriesPermiteGrabarsinOPC holds a series. Missing
                // either the order series or an order folio blocks the save, unless the generated
                // series equals that field. With the field set to "A", a record with series "A"
                // may save without an order, but one with series "B" is stopped.
                if (string.IsNullOrEmpty(txtSerieOrdendeCompra.Text) || cboFolioOrdenProduccion.SelectedId == 0)
                {
                    if (txtSerieComprobanteGenera.Text != _seriesPermiteGrabarsinOPC)
                    {
                        string mensajele = "Debe indicar Serie y Folio de  Orden de Producción para poder grabar esta Producción ";
                        CajaAlerta.Mostrar(mensajele, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                   new EventHandler((ss, aa) =>
                                   {
                                       txtSerieOrdendeCompra.Foco(10);
                                       // The alert's callback moves focus back to the field and
                                       // turns the button bar back on, so the user can correct the
                                       // entry and save again.
                                       PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                                   }), "", "_Aceptar");
                        return;
                    }

                }
            }

            //VALIDAR FECHA MINIMA DE PROCESO
            if (Principal.PermisosUsuario.FechaMinimaProceso != null)
            {
                // Compares the production date with the user's minimum process date. An earlier
                // date stops the save and shows the limit in short date format.
                if (cfFechaDesde.Fecha.Value < (DateTime)Principal.PermisosUsuario.FechaMinimaProceso)
                {
                    string mensajele = "La Fecha de la producción es menor que la fecha mínima de proceso :[" + Principal.PermisosUsuario.FechaMinimaProceso.Value.ToShortDateString() + "]";
                    CajaAlerta.Mostrar(mensajele, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                               new EventHandler((ss, aa) =>
                               {
                                   cfFechaDesde.Foco(100);
                                   PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                               }), "", "_Aceptar");
                    return;
                }
            }

            // An applied (Terminada) production is read-only. The message is shown and nothing is
            // copied or saved.
            if (((ProduccionUnitaria)ctrlAP.Entidad).Terminada == true)
            {
                CajaAlerta.Mostrar("Esta Produccion esta APLICADA, Solo se puede consultar.");
                return;
            }

            // A folio of "0" is cleared to empty text, so the saldo check below treats it the same
            // as having no folio.
            if (txtFolioComprobanteGenera.Text.Trim() == "0")
                txtFolioComprobanteGenera.Text = "";


            // Runs only when the balance is not -1, the balance is zero or below, and a folio is
            // given. It only informs the user and does not return.
            if (_saldoPendienteFactura != -1 && _saldoPendienteFactura <= 0 && !string.IsNullOrEmpty(txtFolioComprobanteGenera.Text))
            {
                CajaAlerta.Mostrar("La Factura/Orden de Produc. Indicada no tiene saldo, esta Producción no puede ser calculada/aplicada", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           new EventHandler((ss, aa) => { }), "", "_Aceptar");
            }

            // _esBombeable is refreshed from the article name before it is tested. If a pumped
            // article has no alternate indicator selected, the user is asked to pick one, but the
            // method continues.
            DeterminarEsBombeableSioNo();
            if (_esBombeable && cboTipodeIndicadorAlterno.SelectedId == 0)
            {
                string mensajele = "La produccion es con Vehículo de Bombeo, favor de seleccionar.";
                CajaAlerta.Mostrar(mensajele, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                           new EventHandler((ss, aa) =>
                           {
                               cboTipodeIndicadorAlterno.Foco(0);
                           }), "", "_Aceptar");
            }

            // Checks that the order folio matches only when the folio combo has loaded at least
            // one item.
            if (cboFolioOrdenProduccion.ItemsSource!=null && ((ListaConsultaGenerica)cboFolioOrdenProduccion.ItemsSource).Count>0)
            {
               VerificarFolioOPCorresponda();
            }
          
            ((ProduccionUnitaria)ctrlAP.Entidad).FolioOrdendeProduccion = cboFolioOrdenProduccion.SelectedId;
            ((ProduccionUnitaria)ctrlAP.Entidad).UbicacionProductoTerminado = new UbicacionProductoTerminado() { Id = cboAreaSeccionZona.SelectedId };
            ((ProduccionUnitaria)ctrlAP.Entidad).Fecha = cfFechaDesde.Fecha.Value;
            ((ProduccionUnitaria)ctrlAP.Entidad).Hora = cfFechaDesde.Fecha.Value.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second);
            ((ProduccionUnitaria)ctrlAP.Entidad).ConceptoEntradasPT = new ConceptoEntradaSalida() { Id = _idConceptoInventarioEntradasProduccion };
            ((ProduccionUnitaria)ctrlAP.Entidad).ConceptoSalidasMP = new ConceptoEntradaSalida() { Id = _idConceptoInventarioSalidasProduccion };

            // A missing UsuarioElabora means the record has no creator yet, so the current user
            // becomes the creator. Otherwise the current user is recorded as the modifier.
            if (((ProduccionUnitaria)ctrlAP.Entidad).UsuarioElabora == null)
            {
                ((ProduccionUnitaria)ctrlAP.Entidad).UsuarioElabora = new UsuarioDTO() {  Id = Principal._datosConexion.idUsuario };
            }
            else
            {
                ((ProduccionUnitaria)ctrlAP.Entidad).UsuarioModifica = new UsuarioDTO() { Id = Principal._datosConexion.idUsuario };
            }


            //Detalle
            if (gridComponentes.ObtenerTotalRegistros() > 0)
                ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle = gridComponentes.ObtenerListaDatos();
            // Each grid's rows replace the entity's detail list only when the grid has rows. With
            // an empty grid, whatever list the entity already held stays in place.
            if (gridDirectosIndirectos.ObtenerTotalRegistros() > 0)
                ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle = gridDirectosIndirectos.ObtenerListaDatos();
            // Every in-process inventory lot gets the production-entry concept as both its concept
            // and its last-movement concept. Each lot is also marked as internal production.
            if(((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso != null && ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso.Count > 0)
            {
                foreach(var loteProd in ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso)
                {
                    loteProd.ConceptoES = new ConceptoEntradaSalida() { Id =  _idConceptoInventarioEntradasProduccion };
                    loteProd.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida() { Id = _idConceptoInventarioEntradasProduccion };
                    loteProd.EsProduccionInterna = true;
                }
            }

            // For a record already saved (Id not 0), UsuarioModifica is assigned again from
            // idUsuario, replacing the value set above.
            if (((ProduccionUnitaria)ctrlAP.Entidad).Id != 0)
            {
                ((ProduccionUnitaria)ctrlAP.Entidad).UsuarioModifica = new UsuarioDTO() { Id = idUsuario };
            }

            if (((ProduccionUnitaria)ctrlAP.Entidad).Id != 0)
            //validamos que si lo modifico
            {
               int folio =  ((ProduccionUnitaria)ctrlAP.Entidad).Folio;

                // An existing production may not change its folio. If the entity's folio differs
                // from a nonzero _folioOriginal, the original is put back on the entity and the
                // text box, and the save stops. For example, original 120 edited to 125 is reset
                // to 120.
                if (folio != _folioOriginal && _folioOriginal != 0)
                {
                    string mensajele ="El folio la Producción Actual : ["+ _folioOriginal +"] fue cambiado por el folio ["+folio+"]  a las Producciones no se les debe cambiar el Folio Favor  verificar si desea modificar la Producción o Crear una nueva" ;
                    CajaAlerta.Mostrar(mensajele, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar");
                    ((ProduccionUnitaria)ctrlAP.Entidad).Folio = _folioOriginal;
                    txtFolio.Text = _folioOriginal.ToString();
                    txtFolio.Foco(10);
                    return;

                }
            }

            // The folio is stored in _folioViejo just before saving. Grabbing it earlier could
            // keep a value that the folio check above replaces.
            _folioViejo = ((ProduccionUnitaria)ctrlAP.Entidad).Folio;
            busy_ProduccionUnitaria.IsBusy = false;
            ctrlAP.EjecutarGrabar();
            // Controls are switched off as soon as the save is sent, and DespuesGrabarEntidad
            // switches them off again when it finishes.
            ActivarDesactivarControles(false);

        }

        /// <summary>
        /// DETERMINA SI LA PRODUCCION ES DE UN BOMBEABLE O NO 
        /// </summary> 
        private void DeterminarEsBombeableSioNo()
        { 
            // The match ignores case and looks for "BOMB" anywhere in the article name. "Concreto
            // bombeable" becomes "CONCRETO BOMBEABLE", which contains it, so the production counts
            // as pumped.
            if( txtArticuloNombre.Text.ToUpper().IndexOf("BOMB") !=-1)
            {   
                _esBombeable = true;
                // Whether the alternate indicator combo is required follows the same result as
                // _esBombeable, so the two always agree after this call.
                cboTipodeIndicadorAlterno.EsObligatorio= true;
            }
            else
            {
                _esBombeable = false;
                cboTipodeIndicadorAlterno.EsObligatorio = false;    
            }

        }

        private void cboTipoPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Only records that a policy type was chosen. Other code in the class reads the flag.
            _seleccionoTipoPoliza = true;

        }
        #region OCULTAR CONTROLES CAMBIAR
        private void OcultarActivarControlesCambiar(Visibility _ocultarControlesCambiar = Visibility.Collapsed)
        {

        }

        private void InicializarAP()
        {
            // Links ctrlAP to this page's busy indicator and sets its entity and list types. Folio
            // is the key used to look records up.
            ctrlAP.Busy = busy_ProduccionUnitaria;
            ctrlAP.TipoEntidad = typeof(ProduccionUnitaria);
            ctrlAP.TipoEntidadLista = typeof(ListaProduccionUnitaria);
            ctrlAP.PropiedadClave = "Folio";

            // The AntesGrabarEntidad subscription is what sends each save from ctrlAP through
            // ProcesoAntesGrabar.
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

            // The components grid captures ProduccionUnitariaArticulosComponentes rows. It starts
            // from an empty list, and EsEditor lets the user edit it in place.
            gridComponentes.TipoEntidadCaptura = typeof(ProduccionUnitariaArticulosComponentes);
            gridComponentes.TipoEntidadCapturaLista = typeof(ListaProduccionUnitariaArticulosComponentes);
            gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
            gridComponentes.EsEditor = true;


            // The cost grid gets its capture types and an empty list in the same way. Its record
            // counter starts at "0".
            gridDirectosIndirectos.TipoEntidadCaptura = typeof(ProduccionUnitariaCostoDirectoIndirecto);
            gridDirectosIndirectos.TipoEntidadCapturaLista = typeof(ListaProduccionUnitariaCostoDirectoIndirecto);
            gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
           
     
             txtRegistrosCostosDirectosIndierctos.Text = "0";             

        }
        #endregion

        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // Once a save ends, the controls stay disabled, matching their state when the save was
            // sent.
            ActivarDesactivarControles(false);
        }

       
      
    }
}
