/*
 * Shows and edits the rows behind one figure of the global cash cut, picked by
 * EnumTipoDetalleCorte. The constructor sets up the grid's columns, editors and handlers for that
 * type. It also keeps a JSON copy of the incoming list in the matching field and hands the list to
 * the grid after a 500 ms timer. Cell-edit handlers write the chosen sucursal and tipo back onto
 * the selected row, and hyperlink cells open nested popups guarded by _pAbierto. Closing raises
 * CerroVentana with the grid's current rows on Aceptar or the stored copy on Cancelar as the
 * sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Base.ErrorReport;

namespace SuperADMINISTRADOR.UI.Ventas.PopupsCorteGlobal
{
    public partial class PopupDetalleCorte : Popup
    {
        #region "EVENTOS"
        /// <summary>
        /// Raised by both buttons just before Close, with the result list as the sender and a new
        /// empty EventArgs. It is invoked without a null check, so a handler must be attached
        /// before either button is pressed.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion

        #region>  overiders <

        #endregion

        #region>  delegados <

        #endregion
        #region "ATRIBUTOS"

        /// <summary>
        /// Copies of the incoming list, one field per detail type. Only the field matching _tipo is
        /// filled, and btnCancelar_Boton_Click returns it so grid edits are dropped.
        /// </summary>
        private ListaSaldoAnteriorCorteGlobal _listaSaldoAnterior;
        private ListaDetalleEntregasParcialesaCajaGeneral _listaEntregasParciales;
        private ListaDetalleDepositosDiasAnterioresCajaGeneral _listaDepositosAnteriores;
        private ListaDetallePorComprobarCajaGeneralDiasAnteriores _listaDiasAnteriores;
        private ListaDetalleSaldoActualCajera _listaCajera;
        /// <summary>
        /// Fixed in the constructor; it picks the branch in the edit handlers and which copy
        /// Cancelar returns.
        /// </summary>
        private EnumTipoDetalleCorte _tipo;
        private int _idEmpresa;
        /// <summary>
        /// Overwritten by the constructor; used as the fecha parameter when entregas are reloaded
        /// from the server.
        /// </summary>
        private DateTime _fechaCorte = DateTime.Today;
        /// <summary>
        /// True while a nested popup opened from a hyperlink cell is showing. It stops a second
        /// popup from opening and is cleared only in that popup's CerroVentana handler.
        /// </summary>
        private bool _pAbierto = false;
        #endregion

        /// <summary>
        /// bloquear is accepted but not read here. lista is dynamic, so one signature serves all
        /// five list types; it is both serialized into the typed copy and given to the grid as is.
        /// </summary>
        public PopupDetalleCorte(EnumTipoDetalleCorte tipo, dynamic lista, bool bloquear, int idEmpresa, DateTime fechaCorte)
        {
            // Required to initialize variables
            InitializeComponent();

            _tipo = tipo;
            _idEmpresa = idEmpresa;
            // Marking the button-down as handled keeps the press from reaching parent elements;
            // the export itself runs on button-up.
            imgExcel.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            imgExcel.MouseLeftButtonUp += (s, a) =>
            {
                gridDetalle.Exportar("Nombre archivo");
            };
            // Column 5 starts hidden at zero width; only the entregas and pagados cases widen it
            // to 80 and give it a role.
            gridDetalle.Columnas[5].Width = 0;
            _fechaCorte = fechaCorte;
            // Attached for every type, though the refresh image is made visible only in the
            // entregas case.
            imgActualizar.MouseLeftButtonDown += imgActualizar_MouseLeftButtonDown;

            switch (tipo)
            {
                case EnumTipoDetalleCorte.SaldoAnterior:
                    gridDetalle.EsEditor = true;
                    gridDetalle.PuedeEliminarRenglon = true;
                    lblLeyenda.Text = "Indique los renglones que componen el saldo anterior";
                    gridDetalle.TipoEntidadCaptura = typeof(SaldoAnteriorCorteGlobal);
                    gridDetalle.TipoEntidadCapturaLista = typeof(ListaSaldoAnteriorCorteGlobal);
                    gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                    gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                    // Writing lista to JSON and reading it back as the typed list gives a separate
                    // object graph, so changes made to lista's rows while editing do not reach
                    // this copy.
                    _listaSaldoAnterior = (ListaSaldoAnteriorCorteGlobal)JsonManager.ConvertJsonToObject(typeof(ListaSaldoAnteriorCorteGlobal), JsonManager.ConvertObjectToJSON(lista));

                    
                    // The rows reach the grid only when the 500 ms timer fires, so the grid is
                    // still empty right after construction.
                    Tools.TimerUnaSolaVez(500, (s, a) =>
                    {
                        gridDetalle.FuenteDatos = lista;
                    });
                    break;
                case EnumTipoDetalleCorte.EntregasParciales:
                    lblLeyenda.Text = "Indique los renglones que componen las entregas de las sucursales";

                    gridDetalle.EsEditor = true;
                    gridDetalle.IndiceColumnaPrimerEditor = 4;

                    gridDetalle.TipoEntidadCaptura = typeof(DetalleEntregasParcialesaCajaGeneral);
                    gridDetalle.TipoEntidadCapturaLista = typeof(ListaDetalleEntregasParcialesaCajaGeneral);
                    gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                    gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                    gridDetalle.HipervinculoCeldaClic += gridDetalle_HipervinculoCeldaClicEntregasParciales;
                    imgActualizar.Visibility = Visibility.Visible;

                    // Chained assignment: columns 0 to 3 all get plain text editors. Column 4
                    // becomes a text-and-list editor backed by the TipoEntregaParcial entity.
                    gridDetalle.Columnas[0].TipoEditor =
                    gridDetalle.Columnas[1].TipoEditor =
                    gridDetalle.Columnas[2].TipoEditor =
                    gridDetalle.Columnas[3].TipoEditor = enumTipoEditor.CajaTexto;
                    gridDetalle.Columnas[4].TipoEditor = enumTipoEditor.TextoCombo;
                    gridDetalle.Columnas[4].Entidad = "TipoEntregaParcial";

                    gridDetalle.Columnas[5].Width = 80;
                    gridDetalle.Columnas[5].TipoDato = enumTipoDato.Callback;
                    gridDetalle.Columnas[5].Longitud = 200;

                    // Subscribed after gridDetalle_FinEdicionCelda and runs at the end of every
                    // cell edit, not only column 4. It rebuilds Tipo from the column 4 combo, this
                    // time with Clave. int.Parse throws FormatException when the combo text is not
                    // an integer, for example while it is empty.
                    gridDetalle.FinEdicionCelda += (s, a) =>
                        {
                            var combo = (ComboText)gridDetalle.ObtenerControlColumna(4);
                            var item = (DetalleEntregasParcialesaCajaGeneral) gridDetalle.ItemSeleccionado;
                            item.Tipo = new TipoEntregaParcial()
                                {
                                    Id = combo.SelectedId,
                                    Clave = int.Parse( combo.Text),
                                    Nombre = combo.SelectedItem.Nombre
                                };
        
                        };

                    // Same JSON copy as in the saldo anterior case, typed for entregas; Cancelar
                    // returns it.
                    _listaEntregasParciales = (ListaDetalleEntregasParcialesaCajaGeneral)JsonManager.ConvertJsonToObject(typeof(ListaDetalleEntregasParcialesaCajaGeneral), JsonManager.ConvertObjectToJSON(lista));
                    Tools.TimerUnaSolaVez(500, (s, a) =>
                                                   {
                                                       gridDetalle.FuenteDatos = lista;
                                                   });
                    break;
                case EnumTipoDetalleCorte.PagadosDiasAnteriores:
                    lblLeyenda.Text = "Indique los pagos que se realizaron de las sucursales";
                    gridDetalle.TipoEntidadCaptura = typeof(DetalleDepositosDiasAnterioresCajaGeneral);
                    gridDetalle.TipoEntidadCapturaLista = typeof(ListaDetalleDepositosDiasAnterioresCajaGeneral);
                    gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                    gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                    gridDetalle.HipervinculoCeldaClic += gridDetalle_HipervinculoCeldaClic_diasanteriores;

                    
                    // In this type column 5 shows each row's Pagado through PagadoRender. The link
                    // handler attached above edits that same value.
                    gridDetalle.Columnas[5].Width = 80;
                    gridDetalle.Columnas[5].Encabezado = "Pagado";
                    gridDetalle.Columnas[5].PropiedadMapeo = "Pagado";
                    gridDetalle.Columnas[5].Render = "PagadoRender";

                    _listaDepositosAnteriores = (ListaDetalleDepositosDiasAnterioresCajaGeneral)JsonManager.ConvertJsonToObject(typeof(ListaDetalleDepositosDiasAnterioresCajaGeneral), JsonManager.ConvertObjectToJSON(lista));
                    
                    Tools.TimerUnaSolaVez(500, (s, a) =>
                                                   {
                                                       gridDetalle.FuenteDatos = lista;
                                                   });
                    break;
                case EnumTipoDetalleCorte.PorComprobarDiasAnteriores:
                    // Read-only summary: no editing, no row deletion and no hyperlink handler.
                    gridDetalle.EsEditor = false;
                    gridDetalle.PuedeEliminarRenglon = false;
                    lblLeyenda.Text = "Resumen de pendiente por comprobar de días anteriores";
                    gridDetalle.TipoEntidadCaptura = typeof(DetallePorComprobarCajaGeneralDiasAnteriores);
                    gridDetalle.TipoEntidadCapturaLista = typeof(ListaDetallePorComprobarCajaGeneralDiasAnteriores);
                    gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                    gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                    _listaDiasAnteriores = (ListaDetallePorComprobarCajaGeneralDiasAnteriores)JsonManager.ConvertJsonToObject(typeof(ListaDetallePorComprobarCajaGeneralDiasAnteriores), JsonManager.ConvertObjectToJSON(lista));
                    Tools.TimerUnaSolaVez(500, (s, a) =>
                                                   {
                                                       gridDetalle.FuenteDatos = lista;
                                                   });

                    break;
                case EnumTipoDetalleCorte.SaldoCajera:
                    gridDetalle.EsEditor = false;
                    // Rows can be deleted even though cells cannot be edited.
                    gridDetalle.PuedeEliminarRenglon = true;
                    lblLeyenda.Text = "Resumen de saldos pendientes de Caja General";
                    gridDetalle.TipoEntidadCaptura = typeof(DetalleSaldoActualCajera);
                    gridDetalle.TipoEntidadCapturaLista = typeof(ListaDetalleSaldoActualCajera);
                    gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                    gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                    _listaCajera = (ListaDetalleSaldoActualCajera)JsonManager.ConvertJsonToObject(typeof(ListaDetalleSaldoActualCajera), JsonManager.ConvertObjectToJSON(lista));
                    Tools.TimerUnaSolaVez(500, (s, a) =>
                                                   {
                                                       gridDetalle.FuenteDatos = lista;
                                                   });
                    break;
            }

            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        #region>  actualizar entregas <


        /// <summary>
        /// The click is handled so it does not bubble, then the entregas are fetched again from the
        /// server.
        /// </summary>
        void imgActualizar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            ObtenerDepositosAgrupados();
        }

        /// <summary>
        /// Empties the grid, then requests grouped deposits for _idEmpresa and _fechaCorte, with
        /// fecha as two-digit day and month and four-digit year joined by dashes. The response JSON
        /// is read as an entregas list and put in the grid after 500 ms. cb is called right after
        /// that timer is scheduled, so it runs before the new rows appear. _listaEntregasParciales
        /// is not replaced, so Cancelar still returns the list the popup opened with.
        /// </summary>
        void ObtenerDepositosAgrupados(EventHandler cb = null)
        {
            gridDetalle.FuenteDatos = new ListaDetalleEntregasParcialesaCajaGeneral();

            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerDepositosAgrupados",
                Params = new Dictionary<string, object>() { { "idEmpresa", _idEmpresa }, { "fecha", _fechaCorte.ToString("dd-MM-yyyy") } },
                AjaxResponse = (s, a) =>
                               {
                                   var res = (ListaDetalleEntregasParcialesaCajaGeneral)JsonManager.ConvertJsonToObject(typeof(ListaDetalleEntregasParcialesaCajaGeneral), a.Result);
                                   Tools.TimerUnaSolaVez(500, (ss, aa) =>
                                                                  {
                                                                      gridDetalle.FuenteDatos = res;
                                                                  });
                                   if (cb != null) cb(null, new EventArgs());
                               }
            }.Request();
        }

        #endregion


        /// <summary>
        /// sender is an object array holding the clicked row index at 0 and the column index at 1.
        /// The row is selected before the guard, so ItemSeleccionado points at the clicked row even
        /// when a popup is already open.
        /// </summary>
        void gridDetalle_HipervinculoCeldaClic_diasanteriores(object sender, EventArgs e)
        {
            var rengl = (int) ((object[]) sender)[0];
            var col = (int) ((object[]) sender)[1];
            gridDetalle.SeleccionarRenglon(rengl, false, false, false, false, true, false);

            if (_pAbierto) return;
            _pAbierto = true;
            var reng = (DetalleDepositosDiasAnterioresCajaGeneral) gridDetalle.ItemSeleccionado;
            // The amount popup starts from the row's current Pagado. On close, a non-null sender
            // is cast to decimal and written to the selected row; a null sender leaves it
            // unchanged.
            var p = new PopupCorteCajaImporteUsado(reng.Pagado);
            p.CerroVentana += (s, a) =>
                                  {
                                      _pAbierto = false;
                                      if(s != null)
                                      {
                                          ((DetalleDepositosDiasAnterioresCajaGeneral)gridDetalle.ItemSeleccionado).Pagado = (decimal)s;
                                      }
                                  };
            p.Show();
        }

        /// <summary>
        /// Same sender layout and selection order as the pagados handler. Entregas rows whose
        /// Tipo.Id is 7 edit an account string, and every other tipo edits the breakdown of how the
        /// amount was used.
        /// </summary>
        void gridDetalle_HipervinculoCeldaClicEntregasParciales(object sender, EventArgs e)
        {
            var rengl = (int)((object[])sender)[0];
            var col = (int)((object[])sender)[1];
            gridDetalle.SeleccionarRenglon(rengl, false, false, false, false, true, false);

            if (_pAbierto) return;
            _pAbierto = true;

            var item = (DetalleEntregasParcialesaCajaGeneral) gridDetalle.ItemSeleccionado;
            if (item.Tipo.Id != 7)
            {
                // A missing breakdown is created empty so there is always a list to serialize. The
                // popup works on a JSON copy, so the row's list changes only when the popup closes
                // with a non-null result.
                if(item.DetalleUtilizado == null) item.DetalleUtilizado = new ListaEntregasParcialesaCajaGeneralUtilizado();
                var lista = (ListaEntregasParcialesaCajaGeneralUtilizado)JsonManager.ConvertJsonToObject(typeof(ListaEntregasParcialesaCajaGeneralUtilizado), JsonManager.ConvertObjectToJSON(item.DetalleUtilizado));

                var p = new PopupCorteCajaUtilizadoParciales(lista, item.Importe);
                p.CerroVentana += (s, a) =>
                {
                    _pAbierto = false;
                    // Utilizado becomes the sum of the breakdown's Utilizado values; entries of
                    // 100 and 50 give 150. Giving the grid its own list again redraws the rows
                    // with the new totals.
                    if(s != null)
                    {
                        ((DetalleEntregasParcialesaCajaGeneral) gridDetalle.ItemSeleccionado).DetalleUtilizado = (ListaEntregasParcialesaCajaGeneralUtilizado)s;
                        ((DetalleEntregasParcialesaCajaGeneral)gridDetalle.ItemSeleccionado).Utilizado = ((DetalleEntregasParcialesaCajaGeneral) gridDetalle.ItemSeleccionado).DetalleUtilizado.Sum(P => P.Utilizado);
                        gridDetalle.FuenteDatos = gridDetalle.ObtenerListaDatos();
                    }
                };
                p.Show();
                return;
            }
            

            // A null or empty account is passed on as an empty string.
            var pcc =
                new PopupCuentaContableEmpleado(string.IsNullOrEmpty(item.CuentaContable)
                                                    ? ""
                                                    : item.CuentaContable);
            pcc.CerroVentana += (ss, aa) =>
            {
                _pAbierto = false;
                // A non-null result is stored through ToString as the row's CuentaContable, and
                // the grid is redrawn.
                if(ss != null)
                {
                    ((DetalleEntregasParcialesaCajaGeneral)gridDetalle.ItemSeleccionado).CuentaContable = ss.ToString();
                    gridDetalle.FuenteDatos = gridDetalle.ObtenerListaDatos();
                }
            };
            pcc.Show();
        }

        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            // Only types other than entregas prepare the row here, because entregas use text
            // editors in columns 0 to 3.
            if (_tipo != EnumTipoDetalleCorte.EntregasParciales)
            {
                // The sucursal id is read now, or left at 0 when the row has none, because the
                // combo reload finishes later.
                int idSucursal = 0;
                if (gridDetalle.ItemSeleccionado.Sucursal != null)
                    idSucursal = gridDetalle.ItemSeleccionado.Sucursal.Id;

                var cbo = (ComboText) gridDetalle.ObtenerControlColumna(0);
                var fs = (ctrlFecha) gridDetalle.ObtenerControlColumna(1);
                // A date control whose text equals this literal is reset to today.
                if (fs.Text == "01/01/1")
                    fs.Fecha = DateTime.Today;
                // The combo is disabled while it reloads with a company filter; _idEmpresa 3 gives
                // entidad.Empresa.Id=3. The callback re-enables it, selects the row's sucursal and
                // focuses it.
                cbo.Habilitar = false;
                cbo.Recargar("entidad.Empresa.Id=" + _idEmpresa, (S, a) =>
                                                                     {
                                                                         cbo.Habilitar = true;
                                                                         cbo.SelectedId = idSucursal;
                                                                         cbo.Foco();
                                                                     });
            }
        }


        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // Element 1 of the sender array is the edited column index; column 0 holds the
            // sucursal combo and column 4 the tipo combo.
            var indice = (int)((object[])sender)[1];
            if(indice == 0)
            {
                var dato = (ComboText)gridDetalle.ObtenerControlColumna(0);
                // Each cast matches the row type of _tipo. SaldoCajera has no case, so its rows
                // are not changed here.
                switch (_tipo)
                {
                    case EnumTipoDetalleCorte.SaldoAnterior:
                        var s1 = (SaldoAnteriorCorteGlobal) gridDetalle.ItemSeleccionado;
                        s1.Sucursal = new SucursalDTO { Id = dato.SelectedId, Nombre = dato.SelectedItem.Nombre };
                        break;
                    case EnumTipoDetalleCorte.EntregasParciales:
                        var s2 = (DetalleEntregasParcialesaCajaGeneral) gridDetalle.ItemSeleccionado;
                        s2.Sucursal = new SucursalDTO { Id = dato.SelectedId, Nombre = dato.SelectedItem.Nombre };
                        break;
                    case EnumTipoDetalleCorte.PagadosDiasAnteriores:
                        var s3 = (DetalleDepositosDiasAnterioresCajaGeneral) gridDetalle.ItemSeleccionado;
                        s3.Sucursal = new SucursalDTO { Id = dato.SelectedId, Nombre = dato.SelectedItem.Nombre };
                        break;
                    case EnumTipoDetalleCorte.PorComprobarDiasAnteriores:
                        var s4 = (DetallePorComprobarCajaGeneralDiasAnteriores) gridDetalle.ItemSeleccionado;
                        s4.Sucursal = new SucursalDTO { Id = dato.SelectedId, Nombre = dato.SelectedItem.Nombre };
                        break;
                }

            }

            // For entregas, the constructor's extra handler also builds a Tipo for the same row,
            // adding Clave.
            if(indice == 4)
            {
                var combo = (ComboText) gridDetalle.ObtenerControlColumna(4);
                switch (_tipo)
                {
                    case EnumTipoDetalleCorte.SaldoAnterior:
                        var s1 = (SaldoAnteriorCorteGlobal)gridDetalle.ItemSeleccionado;
                        s1.Tipo = new TipoEntregaParcial { Id = combo.SelectedId, Nombre = combo.SelectedItem.Nombre };
                        break;
                    case EnumTipoDetalleCorte.EntregasParciales:
                        var s2 = (DetalleEntregasParcialesaCajaGeneral)gridDetalle.ItemSeleccionado;
                        s2.Tipo = new TipoEntregaParcial { Id = combo.SelectedId, Nombre = combo.SelectedItem.Nombre };
                        break;
                    case EnumTipoDetalleCorte.PagadosDiasAnteriores:
                        var s3 = (DetalleDepositosDiasAnterioresCajaGeneral)gridDetalle.ItemSeleccionado;
                        s3.Tipo = new TipoEntregaParcial { Id = combo.SelectedId, Nombre = combo.SelectedItem.Nombre };
                        break;
                    case EnumTipoDetalleCorte.PorComprobarDiasAnteriores:
                        var s4 = (DetallePorComprobarCajaGeneralDiasAnteriores)gridDetalle.ItemSeleccionado;
                        s4.Tipo = new TipoEntregaParcial { Id = combo.SelectedId, Nombre = combo.SelectedItem.Nombre };
                        break;
                }
            }
        }

        #region>  botones <

        /// <summary>
        /// Returns the grid's current rows as the sender before closing, including edits and
        /// results from nested popups.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            CerroVentana(gridDetalle.ObtenerListaDatos(), new EventArgs());
            Close();
        }

        /// <summary>
        /// Returns the stored copy for the current type instead of the grid rows, so edits are
        /// dropped; Close runs afterward whatever _tipo is.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            switch (_tipo)
            {
                case EnumTipoDetalleCorte.SaldoAnterior:
                    CerroVentana(_listaSaldoAnterior, new EventArgs());
                    break;
                case EnumTipoDetalleCorte.EntregasParciales:
                    CerroVentana(_listaEntregasParciales, new EventArgs());
                    break;
                case EnumTipoDetalleCorte.PagadosDiasAnteriores:
                    CerroVentana(_listaDepositosAnteriores, new EventArgs());
                    break;
                case EnumTipoDetalleCorte.PorComprobarDiasAnteriores:
                    CerroVentana(_listaDiasAnteriores, new EventArgs());
                    break;
                case EnumTipoDetalleCorte.SaldoCajera:
                    CerroVentana(_listaCajera, new EventArgs());
                    break;
            }

            Close();
        }

        #endregion
    }
}
