/*
 * Lets the user edit the carta porte data of a Venta in a popup and returns the result through
 * CerroVentana. The constructor keeps the passed Venta for editing and makes a separate copy of it
 * through JSON. On Loaded the form waits for the request manager's FormComplete, then binds the
 * detail grid to the Venta's list and fills the controls from the Venta. Destinatario, consignado
 * and article keys are resolved through server requests or search dialogs, and the answers are
 * written straight into the Venta or the selected grid row. Aceptar validates the grid and combos
 * before closing, and the Closed handler copies control values into the Venta and raises
 * CerroVentana with either the edited Venta or the copy.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Aplicacion;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.Net;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Utilidades;
using VelleLio.Silverlight.Controls.Datos;
using System.Windows.Printing;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCartaPorte : Popup
    {

        /// <summary>
        /// Raised from the Closed handler, with the edited Venta as sender after Aceptar and the
        /// constructor's snapshot otherwise. It is raised only when it has a subscriber, and the
        /// copy-back of control values also runs only in that case.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Walks up from this popup to the enclosing Principal page through
        /// AdministradorPersistencia.ObtenerPadre, evaluated again on each read.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return ((Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""));
            }
        }

        /// <summary>
        /// The Venta passed in. Lookups and the detail grid change it directly while the popup is
        /// open, before any button is pressed.
        /// </summary>
        Venta _venta;
        /// <summary>
        /// Copy of the Venta taken before any edit. It is sent to CerroVentana when the popup
        /// closes without Aceptar, and it supplies the empresa and sucursal ids for article
        /// lookups.
        /// </summary>
        Venta _ventaOriginal;
        /// <summary>
        /// Set only by the two buttons. It decides in the Closed handler whether control values are
        /// copied back and which Venta is sent.
        /// </summary>
        bool _esAceptar;

        /// <param name="venta"></param>        
        public PopupCartaPorte(Venta venta)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupCartaPorte_Loaded);

            _venta = venta;
            // Serializing to JSON and reading it back yields a separate object graph, so later
            // changes to _venta do not reach the snapshot. The snapshot is taken before a null
            // DetalleCartaPorte is replaced further down, so it keeps a null list in that case.
            _ventaOriginal = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), JsonManager.ConvertObjectToJSON(venta));

            txtConsignadoA.OnControlAdelante += new EventHandler(txtConsignadoA_OnControlAdelante);
            txtConsignadoA.Hipervinculo_onClick += new EventHandler(txtConsignadoA_Hipervinculo_onClick);
            txtConsignadoA.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtConsignadoA_CajaTexto_KeyDown);
            // Moving forward out of the destinatario box resolves its key with esLostFocus left
            // false, so an empty box raises the alert.
            txtDestinatario.OnControlAdelante += delegate
            {
                ObtenerDestinatarioPorClave();
            };


            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            Closed += new EventHandler(PopupCartaPorte_Closed);

            // The grid creates VentaDetalleCartaPorte rows inside ListaVentaDetalleCartaPorte
            // lists. BuscarArticulo and ObtenerDetalleEdicion cast the selected item to that row
            // type.
            gridDetalle.TipoEntidadCaptura = typeof(VentaDetalleCartaPorte);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaVentaDetalleCartaPorte);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.EditorKeyDown += new System.Windows.Input.KeyEventHandler(gridDetalle_EditorKeyDown);


            // Both the element-selected and the selection-changed events apply the same rule.
            // Selection id 1 disables the original carta porte reference box, and any other id, 0
            // included, enables it.
            cboTipoCartaPorte.ElementoSeleccionado += delegate
            {
                txtReferenciaCartaPorte.IsEnabled = cboTipoCartaPorte.SelectedId == 1? false : true;
            };


            cboTipoCartaPorte.CambioSelccion += new SelectionChangedEventHandler(delegate
                                                                     {
                                                                         txtReferenciaCartaPorte.IsEnabled = cboTipoCartaPorte.SelectedId == 1 ? false : true;
                                                                     });

            _venta = venta;
            // Makes sure the grid has a list to bind to when FormComplete fires in Loaded.
            if (_venta.DetalleCartaPorte == null)
            {
                _venta.DetalleCartaPorte = new ListaVentaDetalleCartaPorte();
            }


        }

        #region Las Columnas del Grid
        #region Captura
        /// <summary>
        /// Here sender carries the column index as a boxed int. F2 in any column opens the article
        /// search for that column's editor, but the picked key is always written to column 0.
        /// </summary>
        void gridDetalle_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            int columna = (int)sender;

            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaArticulos((CajaTexto)gridDetalle.ObtenerControlColumna((int)sender));
            }
        }
        #endregion

        #region Servicio Colmena
        /// <summary>
        /// Opens a generic search over ArticuloServicio, keyed by Clave. Picking a row only writes
        /// its Clave into column 0 and calls BuscarArticulo. The row's article, name and unit
        /// therefore come from the server lookup, not from the search entity. When the dialog
        /// closes, the editor passed in gets focus with the argument 250.
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {

            AdministradorPersistencia ApArticulo = new AdministradorPersistencia
            {
                TipoEntidad = typeof(ArticuloServicio),
                TipoEntidadLista = typeof(ListaArticuloServicio),
                PropiedadClave = "Clave"
            };
            ApArticulo.ResultadoBusqueda += new EventHandler(delegate
            {
                ArticuloServicio articulo = ((ArticuloServicio)ApArticulo.Entidad);
                ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Text = articulo.Clave;
                BuscarArticulo();
            });

            // The Id column is listed with width 0 next to the visible key, extra codes and name
            // columns.
            BusquedaGenerica busqueda = new BusquedaGenerica(ApArticulo, "")
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.Relative)) },
                NombreArchivoExcel = "Articulos/Servicios",
                Columnas = new ListaColumnaBusqueda
                   {
                       new ColumnaBusqueda { PropiedadMapeo = "Id", Alineacion = TextAlignment.Left, Ancho = 0, Encabezado = "Id"},
                       new ColumnaBusqueda { PropiedadMapeo = "Clave", Alineacion = TextAlignment.Center, Encabezado = "Artículo/Servicio", Ancho = 100},                       
                       new ColumnaBusqueda { PropiedadMapeo = "CodigosExtras", Alineacion = TextAlignment.Center, Encabezado = "Códigos Extras", Ancho = 100},
                       new ColumnaBusqueda { PropiedadMapeo = "Nombre", Alineacion = TextAlignment.Center, Encabezado = "Nombre", Ancho = 400},               
                   }
            };

            busqueda.Closed += new EventHandler(delegate
                        {
                            txtArticulo.Foco(250);

                        });
            busqueda.Show();
        }
        #endregion

        /// <summary>
        /// Here sender is an object array whose second element is the edited column index. Only
        /// leaving column 0 triggers the article lookup.
        /// </summary>
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            int columna = int.Parse(((object[])sender)[1].ToString());

            if (columna == 0)
            {
                BuscarArticulo();
            }
        }

        #endregion

        #region Las Columnas del Grid
        #region Eventos
        /// <summary>
        /// Runs on every close. With _esAceptar set, empty text is stored as an empty string. Each
        /// combo becomes a new entity that holds only its SelectedId, or null when nothing is
        /// selected. For example, cboTractor.SelectedId 7 gives new Tractor { Id = 7 }, and 0 gives
        /// null.
        /// </summary>
        private void PopupCartaPorte_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar)
                {
                    _venta.DeterminanteRecoleccion = !string.IsNullOrEmpty(txtDeterminanteRecoleccion.Text) ? txtDeterminanteRecoleccion.Text : ""; ;
                    _venta.Determinante = !string.IsNullOrEmpty(txtDeterminante.Text) ? txtDeterminante.Text : ""; ;
                    _venta.PlazoEntrega = !string.IsNullOrEmpty(txtPlazoEntrega.Text) ? txtPlazoEntrega.Text : "";
                    _venta.Operador = cboOperador.SelectedId > 0 ? new Operador() { Id = cboOperador.SelectedId } : null;
                    _venta.Tractor = cboTractor.SelectedId > 0 ? new Tractor() { Id = cboTractor.SelectedId } : null;
                    _venta.Remolque = cboRemolque.SelectedId > 0 ? new Remolque() { Id = cboRemolque.SelectedId } : null;
                    _venta.Placas = !string.IsNullOrEmpty(txtPlacas.Text) ? txtPlacas.Text : "";
                    _venta.PlacasRemolque = !string.IsNullOrEmpty(txtPlacasRemolque.Text) ? txtPlacasRemolque.Text : "";
                    _venta.Referencia = !string.IsNullOrEmpty(txtReferencia.Text) ? txtReferencia.Text : "";
                    _venta.Embarque = !string.IsNullOrEmpty(txtEmbarque.Text) ? txtEmbarque.Text : "";
                    _venta.TipoMovimiento = cboTipoMovimiento.SelectedId > 0 ? new TipoMovimientoCartaPorte() { Id = cboTipoMovimiento.SelectedId } : null;
                    _venta.OtrosDatosCartaPorte = !string.IsNullOrEmpty(txtOtros.Text) ? txtOtros.Text : "";
                    _venta.AutorizaCartaPorte = !string.IsNullOrEmpty(txtAutoriza.Text) ? txtAutoriza.Text : "";
                    _venta.TipoCartaPorte = cboTipoCartaPorte.SelectedId == 0 ? null : new TipoCartaPorte() { Id = cboTipoCartaPorte.SelectedId };
                    // Copied as it stands, without the empty-string mapping of the fields above,
                    // so the box's text is stored even while the box is disabled.
                    _venta.ReferenciaCartaPorteOriginal = txtReferenciaCartaPorte.Text;
                    
                    // Replaces the Venta's list with the grid's current data, read through
                    // ObtenerListaDatos.
                    _venta.DetalleCartaPorte = gridDetalle.ObtenerListaDatos();
                }

                // Without Aceptar the snapshot is sent. Changes that lookups made directly on
                // _venta, such as Destinatario or ConsignadoDestinatario, are therefore not in the
                // object the subscriber receives.
                CerroVentana(_esAceptar ? _venta : _ventaOriginal, new EventArgs());
            }
            
        }

        /// <summary>
        /// Checks run in order: at least one grid row, a carta porte type, reference text when the
        /// type id is 2, then a movement type. The first failing check shows an alert whose close
        /// handler moves focus back. Only when every check passes is _esAceptar set and the popup
        /// closed.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (gridDetalle.ObtenerTotalRegistros() > 0)
            {
                if (cboTipoCartaPorte.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Tipo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                    {
                        cboTipoCartaPorte.Foco(1);
                    }));
                }
                else
                {
                    // A type id of 2 with an empty reference box fails. After the alert, focus
                    // goes to the type combo rather than to the reference box.
                    if (cboTipoCartaPorte.SelectedId == 2 && string.IsNullOrEmpty(txtReferenciaCartaPorte.Text))
                    {
                        CajaAlerta.Mostrar("Debe de indicar la referencia a la Carta de Porte original.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                        {
                            cboTipoCartaPorte.Foco(1);
                        }));
                    }
                    else
                    {
                        if (cboTipoMovimiento.SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe de indicar el Tipo e Movimiento.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                            {
                                cboTipoMovimiento.Foco(1);
                            }));
                        }
                        else
                        {
                            _esAceptar = true;
                            Close();
                        }
                    }
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar la mercancía enviada.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                {
                    // With an empty grid, dismissing the alert starts grid editing through
                    // IniciarEdicion(1).
                    gridDetalle.IniciarEdicion(1);
                }));

            }
        }

        /// <summary>
        /// Closing with _esAceptar false makes the Closed handler skip the copy-back and send the
        /// snapshot.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            Close();
        }
        #endregion

        #region Eventos - Destinatario

        private void txtConsignadoA_OnControlAdelante(object sender, EventArgs e)
        {
            ObtenerConsignados();
        }
        
        /// <summary>
        /// F2 in the consignado box opens the consignado search, which needs a destinatario.
        /// </summary>
        private void txtConsignadoA_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaConsignadoA();
            }
        }

        /// <summary>
        /// Opens the consignado data control for the current destinatario's Id when it is above 0.
        /// A destinatario with Id 0 does nothing, and a missing destinatario shows an alert that
        /// focuses the destinatario box.
        /// </summary>
        private void txtConsignadoA_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_venta.Destinatario != null)
            {
                if (_venta.Destinatario.Id > 0)
                {
                    ctrlConsignadoaDatos _consignado = new ctrlConsignadoaDatos(_venta.Destinatario.Id, false);
                    _consignado.TipoConsignado = enumTipoConsignado.Destinatario;

                    _consignado.CerrarConsignado += new EventHandler(delegate
                    {
                        txtConsignadoA.Foco();
                    });
                    _consignado.Show();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de seleccionar un Destinatario.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler( delegate
                {
                    txtDestinatario.Foco();
                }));
            }



        }
        #endregion

        private void PopupCartaPorte_Loaded(object sender, RoutedEventArgs e)
        {
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtDestinatario.Hipervinculo_onClick += new EventHandler(txtDestinatario_Hipervinculo_onClick);
            // Key presses in the destinatario box go to ServiciosBusquedaGenerica.FiltrarBusqueda.
            // Its callback delivers the chosen Destinatario as the first argument, which is passed
            // to AsignarDestinatario.
            txtDestinatario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Destinatario), txtDestinatario, true, (ss, aa) =>
                 {
                     Destinatario dest = ((Destinatario)ss);
                     AsignarDestinatario(dest);
                 });

            cboOperador.Hipervinculo_onClick += new EventHandler(cboOperador_Hipervinculo_onClick);
            cboTractor.Hipervinculo_onClick += new EventHandler(cboTractor_Hipervinculo_onClick);
            // The remolque link passes its combo to AbrirCatalogoRemolque, while tractor and
            // operator use their own handlers.
            cboRemolque.Hipervinculo_onClick += new EventHandler(delegate
                                       {
                                           AbrirCatalogoRemolque(cboRemolque);
                                        });

            // The busy indicator stays on until the request manager reports FormComplete. Only
            // then is the grid bound to _venta.DetalleCartaPorte, the controls filled from _venta
            // and focus put on the type combo.
            busy_cartaporte.IsBusy = true;
            base.PopupBase.RequestManager.FormComplete += new EventHandler(delegate 
                                                     {
                                                         busy_cartaporte.IsBusy = false;
                                                         gridDetalle.FuenteDatos = _venta.DetalleCartaPorte;
                                                         AsignarDatosIniciales(_venta);
                                                         cboTipoCartaPorte.Foco(1);

                                                     });

            // When the empresa name, upper-cased, contains the given text, three fields get the
            // alternate labels declared near the end of the class. Empresa and its Nombre are read
            // with no null check, so both must be set when the popup loads.
            if (_venta.Empresa.Nombre.ToUpper().IndexOf("SOLTADEX") >= 0)
            {
                txtOtros.Etiqueta = _etiquetaOtros;
                txtEmbarque.Etiqueta = _etiquetaEmbarque;
                txtReferencia.Etiqueta = _etiquetaRefNumViaje;
            }
        }

        #region Tractor/Operador
        /// <summary>
        /// Opens the generic catalog for Tractor, bound to cboTractor, so entries can be maintained
        /// from inside this popup. Clave is numeric with length 4, and Nombre is length 20. Both
        /// columns are required and marked Unico.
        /// </summary>
        void cboTractor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico cgen = new ctrlCatalogoGenerico(cboTractor)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.Relative)) },
                Titulo = cboTractor.Etiqueta + " (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = cboTractor.Etiqueta,
                EtiquetaTotales = cboTractor.Etiqueta,
                TituloReporte = cboTractor.Etiqueta,
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Tractor),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaTractor),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja,  Encabezado= "Clave", EsObligatorio=true , TextoObligatorio ="Debe de indicar la clave,", Longitud = 4, TipoDato=enumTipoDato.Numerico, PropiedadMapeo = "Clave"},
                    new ColumnaGrid { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja,  Encabezado= "Nombre", EsObligatorio=true , TextoObligatorio ="Debe de indicar el nombre.", Longitud = 20, TipoDato=enumTipoDato.AlfaNumerico, Width=470, PropiedadMapeo = "Nombre"},                                
                }
            };

            cgen.Show();
        }

        /// <summary>
        /// Same catalog setup as the tractor one, but for Operador and bound to cboOperador, with
        /// Nombre allowing length 200.
        /// </summary>
        void cboOperador_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico cgen = new ctrlCatalogoGenerico(cboOperador)
            {

                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuUsuarios en Sesión.png", UriKind.Relative)) },
                Titulo = cboOperador.Etiqueta + " (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = cboOperador.Etiqueta,
                EtiquetaTotales = cboOperador.Etiqueta,
                TituloReporte = cboOperador.Etiqueta,
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Operador),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaOperador),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja,  Encabezado= "Clave", EsObligatorio=true , TextoObligatorio ="Debe de indicar la clave,", Longitud = 4, TipoDato=enumTipoDato.Numerico, PropiedadMapeo = "Clave"},
                    new ColumnaGrid { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja,  Encabezado= "Nombre", EsObligatorio=true , TextoObligatorio ="Debe de indicar el nombre.", Longitud = 200, TipoDato=enumTipoDato.AlfaNumerico, Width=470, PropiedadMapeo = "Nombre"},                                
                }
            };

            cgen.Show();
        }


        #endregion

        #region Eventos - Destinatario

        /// <summary>
        /// Opens PopupDestinatario and returns focus to the destinatario box when it closes.
        /// Nothing from that popup is read back here.
        /// </summary>
        void txtDestinatario_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupDestinatario detalleCompra = new PopupDestinatario();
            detalleCompra.Closed += new EventHandler(delegate { txtDestinatario.Foco(1); });
            detalleCompra.Show();
        }
       

        /// <summary>
        /// Resolves the key typed in grid column 0 for the selected row. A non-empty key is sent to
        /// Ventas/ObtenerArticuloCartaPorte with the empresa and sucursal ids from the snapshot.
        /// The reply is handled asynchronously in the handler below.
        /// </summary>
        private void BuscarArticulo()
        {
            string clave = ((CajaTexto)(gridDetalle.ObtenerControlColumna(0))).Text;
            if (!string.IsNullOrEmpty(clave))
            {

                var r = new AjaxRequest { Uri = "Ventas/ObtenerArticuloCartaPorte", Params = new Dictionary<string, object> { 
                { "idEmp", _ventaOriginal.Empresa.Id  },
                { "idSuc", _ventaOriginal.Sucursal.Id },
                { "clave", clave} } };

                r.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {

                                ArticuloCartaPorte articulo;
                                // An empty reply means no article matched. Otherwise the article
                                // goes onto the selected VentaDetalleCartaPorte, with its Nombre
                                // as Descripcion and UnidadMedidaUno as UnidadMedida. The same
                                // values are copied into the editors of columns 0, 1 and 2, then
                                // focus moves to column 1.
                                if (!string.IsNullOrEmpty(a.Result))
                                {
                                    articulo = (ArticuloCartaPorte)JsonManager.ConvertJsonToObject(typeof(ArticuloCartaPorte), a.Result);
                                    ((VentaDetalleCartaPorte)gridDetalle.ItemSeleccionado).Articulo = articulo;
                                    ((CajaTexto)(gridDetalle.ObtenerControlColumna(0))).Text = articulo.Clave;
                                    ((VentaDetalleCartaPorte)gridDetalle.ItemSeleccionado).Descripcion = articulo.Nombre;
                                    ((CajaTexto)(gridDetalle.ObtenerControlColumna(1))).Text = articulo.Nombre;
                                    ((Etiqueta)(gridDetalle.ObtenerControlColumna(2))).Text = articulo.UnidadMedidaUno.Abreviacion;
                                    ((VentaDetalleCartaPorte)gridDetalle.ItemSeleccionado).UnidadMedida = articulo.UnidadMedidaUno;
     
                                    ((CajaTexto)(gridDetalle.ObtenerControlColumna(1))).Foco(1);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("El Artículo indicado no existe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                                    {
                                        ((CajaTexto)(gridDetalle.ObtenerControlColumna(0))).Foco(1);
                                    }));
                                }


                });
                r.Request();

            }
            else
            {
                // With an empty key, an IndiceSeleccionado of 1 gives an alert. Any other index
                // ends grid editing and moves focus to the operator combo.
                if (gridDetalle.IndiceSeleccionado == 1)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Artículo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                    {
                        ((CajaTexto)(gridDetalle.ObtenerControlColumna(0))).Foco(1);
                    }));
                }
                else
                {
                    gridDetalle.TerminarEdicion();
                    cboOperador.Foco(1);
                }
            }
        }
        #endregion
        /// <summary>
        /// Copies the Venta into the controls, the reverse of the copy-back in the Closed handler.
        /// Null strings show as empty text, and null entities select id 0. A Destinatario goes
        /// through AsignarDestinatario, which also stores it back on _venta.
        /// </summary>
        private void AsignarDatosIniciales(Venta v)
        {
            if (v != null)
            {
                if (v.Destinatario != null)
                {
                    AsignarDestinatario(v.Destinatario);
                }

                if (v.ConsignadoDestinatario != null)
                {
                    // The consignado shows only its Clave and Nombre here; no server lookup is
                    // made.
                    txtConsignadoA.Text = v.ConsignadoDestinatario.Clave.ToString();
                    lblNombreConsignado.Text = v.ConsignadoDestinatario.Nombre;
                }

                txtDeterminanteRecoleccion.Text = v.DeterminanteRecoleccion != null ? v.DeterminanteRecoleccion : "";
                txtDeterminante.Text = v.Determinante != null ? v.Determinante : "";
                txtPlazoEntrega.Text = v.PlazoEntrega != null ? v.PlazoEntrega : "";
                cboOperador.SelectedId = v.Operador == null ? 0 : v.Operador.Id;
                cboTractor.SelectedId = v.Tractor == null ? 0 : v.Tractor.Id;
                cboRemolque.SelectedId = v.Remolque == null ? 0 : v.Remolque.Id;
                txtPlacas.Text = v.Placas != null ? v.Placas : "";
                txtReferencia.Text = v.Referencia != null ? v.Referencia : "";
                txtEmbarque.Text = v.Embarque != null ? v.Embarque : "";
                cboTipoMovimiento.SelectedId = v.TipoMovimiento == null ? 0 : v.TipoMovimiento.Id;
                txtOtros.Text = v.OtrosDatosCartaPorte != null ? v.OtrosDatosCartaPorte : "";
                txtPlacasRemolque.Text = v.PlacasRemolque != null? v.PlacasRemolque : "";
                txtAutoriza.Text = v.AutorizaCartaPorte != null ? v.AutorizaCartaPorte : "";
                cboTipoCartaPorte.SelectedId = v.TipoCartaPorte == null ? 0 : v.TipoCartaPorte.Id;
                txtReferenciaCartaPorte.Text = v.ReferenciaCartaPorteOriginal == null ? "" : v.ReferenciaCartaPorteOriginal;



            }
        }

        /// <summary>
        /// Returns the grid's selected item cast to VentaDetalleCartaPorte. A null selection gives
        /// null, and an item of another type makes the cast throw.
        /// </summary>
        private VentaDetalleCartaPorte ObtenerDetalleEdicion()
        {

            return (VentaDetalleCartaPorte)gridDetalle.ItemSeleccionado;

        }

        #region Consignados
        /// <summary>
        /// Resolves the consignado key for the current destinatario. It needs a destinatario and a
        /// non-empty key other than "0". Otherwise any existing ConsignadoDestinatario gets Id 0
        /// and the name label is cleared, with the object left in place. The key is parsed with
        /// int.Parse, so non-numeric text throws before a request is made.
        /// </summary>
        private void ObtenerConsignados()
        {
            if (_venta != null)
            {
                if (_venta.Destinatario != null && !string.IsNullOrEmpty(txtConsignadoA.Text) && txtConsignadoA.Text != "0")
                {
                    // The tipo value 4 matches the Tipo=4 filter used by the consignado search
                    // dialog.
                    var r = new AjaxRequest
                    {
                        Uri = "Control/BusquedaConsignadosAPorClaveSL",
                        Params = new Dictionary<string, object> { 
                { "idPersona", _venta.Destinatario.Id  },
                { "tipo",  4},
                { "claveConsignadoA", int.Parse(txtConsignadoA.Text) }

            }
                    };

                    r.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                    {

                                    // The reply is read as a ServerResult. On success its message
                                    // is Base64-decoded and the JSON read as a ConsignadoA, which
                                    // then replaces ConsignadoDestinatario on _venta.
                                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                                    if (result.success)
                                    {
                                        ConsignadoA consignado = (ConsignadoA)JsonManager.ConvertJsonToObject(typeof(ConsignadoA), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));

                                        txtConsignadoA.Text = consignado.Clave.ToString();
                                        lblNombreConsignado.Text = consignado.Nombre;

                                        
                                        if(_venta.ConsignadoDestinatario == null)
                                            _venta.ConsignadoDestinatario = new ConsignadoA();

                                        _venta.ConsignadoDestinatario = consignado;
                                        
                                    }
                                    else
                                    {
                                         // On failure the name label is cleared at once. The key
                                         // text, its ValorAnterior and the stored Id are cleared
                                         // only after the alert is dismissed.
                                         lblNombreConsignado.Text = string.Empty;

                                        CajaAlerta.Mostrar("No existe el Cosignado indicado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                                        {
                                            ((ControlBase)txtConsignadoA).ValorAnterior = string.Empty;
                                            txtConsignadoA.Text = string.Empty;
                                            
                                            if (_venta.ConsignadoDestinatario != null)
                                                _venta.ConsignadoDestinatario.Id = 0;

                                            txtConsignadoA.Foco();
                                        }));
                                    }

                    });

                    r.Request();


                }
                else
                {
                    if (_venta.ConsignadoDestinatario != null)
                    {
                        _venta.ConsignadoDestinatario.Id = 0;
                        lblNombreConsignado.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a ConsignadoA search filtered by Tipo=4 and the destinatario's Id. It is shown
        /// only when a destinatario with Id above 0 is set; otherwise an alert sends focus to the
        /// destinatario box. Title, export name and columns are set up in both cases.
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            bool incluirBusqueda = true;
            AdministradorPersistencia ApConsignadoA = new AdministradorPersistencia
            {
                TipoEntidad = typeof(ConsignadoA),
                TipoEntidadLista = typeof(ListaConsignadoA),
                PropiedadClave = "Clave"
            };

            // Picking a row copies Id, Clave and Nombre into the existing ConsignadoDestinatario,
            // creating one when it is null. The object already on _venta is changed in place
            // rather than replaced.
            ApConsignadoA.ResultadoBusqueda += new EventHandler(delegate
            {
                ConsignadoA consignadoA = ((ConsignadoA)ApConsignadoA.Entidad);
                txtConsignadoA.Text = consignadoA.Clave.ToString();
                
                if(_venta.ConsignadoDestinatario == null)
                    _venta.ConsignadoDestinatario = new ConsignadoA();

                _venta.ConsignadoDestinatario.Id = consignadoA.Id;
                _venta.ConsignadoDestinatario.Clave = consignadoA.Clave;
                _venta.ConsignadoDestinatario.Nombre = consignadoA.Nombre;

                lblNombreConsignado.Text = consignadoA.Nombre;
                txtConsignadoA.Foco();
            });
            BusquedaGenerica busqueda = new BusquedaGenerica(ApConsignadoA, "")
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.Relative)) },
            };

            if (_venta.Destinatario != null)
            {
                if (_venta.Destinatario.Id > 0)
                {
                    busqueda.FiltroTipo = string.Format("Tipo=4 and obj.Persona={0}", _venta.Destinatario.Id);
                }
                else
                {
                    incluirBusqueda = false;
                }
            }
            else
            {
                incluirBusqueda = false;
            }
            busqueda.NombreArchivoExcel = "Consignado A.";

            busqueda.Columnas = new ListaColumnaBusqueda
                {
                    new ColumnaBusqueda { PropiedadMapeo = "Id", Alineacion = TextAlignment.Left, Ancho = 0, Encabezado = "Id"},
                    new ColumnaBusqueda { PropiedadMapeo = "Clave", Alineacion = TextAlignment.Center, Encabezado = "Clave", Ancho = 40},
                    new ColumnaBusqueda { PropiedadMapeo = "Nombre", Alineacion = TextAlignment.Center, Encabezado = "Nombre", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "RFC", Alineacion = TextAlignment.Center, Encabezado = "R.F.C.", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "CURP", Alineacion = TextAlignment.Center, Encabezado = "C.U.R.P.", Ancho = 120},					
					new ColumnaBusqueda { PropiedadMapeo = "Direccion.PaisNombre", Alineacion = TextAlignment.Center, Encabezado = "País", Ancho = 60},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.CodigoPostal", Alineacion = TextAlignment.Center, Encabezado = "Código Postal", Ancho = 60},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.Calle", Alineacion = TextAlignment.Center, Encabezado = "Calle", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.Colonia", Alineacion = TextAlignment.Center, Encabezado = "Colonia", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.Ciudad", Alineacion = TextAlignment.Center, Encabezado = "Ciudad", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.Municipio", Alineacion = TextAlignment.Center, Encabezado = "Municipio", Ancho = 80},
					new ColumnaBusqueda { PropiedadMapeo = "Direccion.EstadoNombre", Alineacion = TextAlignment.Center, Encabezado = "Estado", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.EntreCalle", Alineacion = TextAlignment.Center, Encabezado = "Entre Calles", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.Telefono", Alineacion = TextAlignment.Center, Encabezado = "Telefonos", Ancho = 80},
                    new ColumnaBusqueda { PropiedadMapeo = "Direccion.Internet", Alineacion = TextAlignment.Center, Encabezado = "Internet", Ancho = 80},
                };

            if (incluirBusqueda)
            {
                busqueda.Show();
            }
            else
            {
                CajaAlerta.Mostrar("Debe indicar el Destinatario.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                                {
                                    txtDestinatario.Foco(1);
                                }));
            }
        }
        #endregion

        /// <summary>
        /// Looks up the destinatario by the typed key. With esLostFocus false an empty box raises
        /// an alert; with true an empty box is left alone. The busy indicator stays on from the
        /// request until its response arrives.
        /// </summary>
        private void ObtenerDestinatarioPorClave(bool esLostFocus = false)
        {
            if (string.IsNullOrEmpty(txtDestinatario.Text) && !esLostFocus)
            {
                CajaAlerta.Mostrar("Debe de indicar un Destinatario.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
            {
                txtDestinatario.Foco(1);
            }));
            }
            else
            {
                if (!string.IsNullOrEmpty(txtDestinatario.Text))
                {
                    busy_cartaporte.IsBusy = true;
                    var r = new AjaxRequest { Uri = "Ventas/ObtenerDestinatarioPorClave", Params = new Dictionary<string, object>
                { { "clave", txtDestinatario.Text }
                } };

                    r.AjaxResponse = (s, a) =>
                    {
                        busy_cartaporte.IsBusy = false;
                        // An empty reply means no match. The destinatario and consignado labels
                        // and the consignado key are cleared, and _venta.Destinatario is set to
                        // null; _venta.ConsignadoDestinatario is not touched. A match is assigned
                        // and focus moves to the consignado box.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            Destinatario entidad = (Destinatario)JsonManager.ConvertJsonToObject(typeof(Destinatario), a.Result);
                            AsignarDestinatario(entidad);
                            txtConsignadoA.Foco(1);
                        }
                        else
                        {
                            lblNombreDestinatario.Text = "";
                            txtConsignadoA.Text = "";
                            lblNombreConsignado.Text = "";
                            _venta.Destinatario = null;

                            CajaAlerta.Mostrar("No se encontro el Destinatario indicado.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate
                            {
                                txtDestinatario.Foco(1);
                            }));
                        }



                    };
                    r.Request();
                }
            }
        }

        /// <summary>
        /// Shows the destinatario's Clave and Nombre and stores it on _venta. A null argument
        /// changes nothing, so earlier values stay.
        /// </summary>
        private void AsignarDestinatario(Destinatario d)
        {
            if (d != null)
            {
                txtDestinatario.Text = d.Clave.ToString();
                lblNombreDestinatario.Text = d.Nombre;
                _venta.Destinatario = d;
            }
        }

        /// <summary>
        /// Alternate labels that Loaded puts on txtOtros, txtEmbarque and txtReferencia when the
        /// empresa name matches.
        /// </summary>
        private string _etiquetaOtros = "Linea Trasport";
        private string _etiquetaEmbarque = "SCAC";
        private string _etiquetaRefNumViaje = "Hora de Salida";
        
        #endregion

  
        #region Remolque
        /// <summary>
        /// Same catalog setup as the tractor one, but for Remolque and bound to whichever ComboText
        /// is passed in; Loaded passes cboRemolque.
        /// </summary>
        private void AbrirCatalogoRemolque(ComboText cbo)
        {
            ctrlCatalogoGenerico cgen = new ctrlCatalogoGenerico(cbo)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.Relative)) },
                Titulo = cbo.Etiqueta + " (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = cbo.Etiqueta,
                EtiquetaTotales = cbo.Etiqueta,
                TituloReporte = cbo.Etiqueta,
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Remolque),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaRemolque),
                Columnas = new ListaColumnaGrid
                {
                    new ColumnaGrid { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja,  Encabezado= "Clave", EsObligatorio=true , TextoObligatorio ="Debe de indicar la clave,", Longitud = 4, TipoDato=enumTipoDato.Numerico, PropiedadMapeo = "Clave"},
                    new ColumnaGrid { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Caja,  Encabezado= "Nombre", EsObligatorio=true , TextoObligatorio ="Debe de indicar el nombre.", Longitud = 20, TipoDato=enumTipoDato.AlfaNumerico, Width=470, PropiedadMapeo = "Nombre"},                                
                }
            };

            cgen.Show();
        }
        #endregion
    }
}
