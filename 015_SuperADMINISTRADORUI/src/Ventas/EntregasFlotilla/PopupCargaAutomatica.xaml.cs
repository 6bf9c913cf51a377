/*
 * Lets the user assign delivery rows to one vehicle load. The incoming list is sorted and shown in
 * a grid, and vehicles are fetched from the server. Choosing a vehicle unpacks its capacity,
 * driver and helper from a space-separated string and auto-checks rows that fit that capacity.
 * Accept posts the checked rows as a draft CargaVehiculo, closes the popup and raises
 * Click_Aceptar; Cancel closes it and raises Click_Cancelar. The field _lista is shared: it is
 * re-sorted on load, bound to the grid, and indexed in step with the grid rows during
 * auto-selection.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.ServiceModel;


namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class PopupCargaAutomatica : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised after Accept with _lista as sender, so the caller gets back the sorted list with
        /// its current SeleccionadoGrid flags.
        /// </summary>
        public event EventHandler Click_Aceptar;
        /// <summary>
        /// Replaced by a sorted copy in the Loaded handler; from then on the grid rows and this
        /// list share the same order and indexes.
        /// </summary>
        ListaCargaEntrega _lista = new ListaCargaEntrega();
        int _idEmpresa;
        int _idSucursal;
        /// <summary>
        /// Upper limit for the quantity typed in grid column 4; nothing in this class assigns it,
        /// so it keeps its default of zero.
        /// </summary>
        decimal _cantidadOrg;
        /// <summary>
        /// Capacity of the selected vehicle, read from the first token of its Extra string; it
        /// bounds the auto-selection total.
        /// </summary>
        decimal _capacidad;
        int _idChofer;

        UnidadMedida _unidadMedida;

        IEnumerable listaVehiculos;
        IEnumerable listaChoferes;
        IEnumerable listaAyudantes;


        /// <summary>
        /// The grid is given ListaCargaEntrega as its capture types, and ControlSiguiente moves
        /// focus to Accept when navigation leaves the grid.
        /// </summary>
        public PopupCargaAutomatica(ListaCargaEntrega list, IEnumerable vehiculos, IEnumerable choferes, IEnumerable ayudantes, int empresa, int sucursal)
        {
            InitializeComponent();

            _lista = list;
            _idEmpresa = empresa;
            _idSucursal = sucursal;
            listaVehiculos = vehiculos;
            listaChoferes = choferes;
            listaAyudantes = ayudantes;
            
            Loaded += CargaEntregaDetalle_Loaded;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;

            cboVehiculo.ElementoSeleccionado += cboVehiculo_ElementoSeleccionado;

            gridDetalle.TipoEntidadCaptura = typeof(ListaCargaEntrega);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCargaEntrega);
            gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;

            gridDetalle.ControlSiguiente = btnAceptar;
        }




        /// <summary>
        /// Extra has the form "capacity driverId helperId", built in ObtenerVehiculos; for example
        /// "3500 12 0" sets capacity 3500, selects driver 12 and leaves the helper at 0, which
        /// means none. Parsing throws if Extra has fewer than three tokens or non-numeric parts.
        /// </summary>
        void cboVehiculo_ElementoSeleccionado(object sender, EventArgs e)
        {
            string[] CapaCI = (cboVehiculo.SelectedItem as ConsultaGenerica).Extra.Split(' ');
            _capacidad = decimal.Parse(CapaCI[0]);
            _idChofer = int.Parse(CapaCI[1]);
            lblCapacidad.Text = _capacidad.ToString("#,##0") + " KG";
            cboChofer.SelectedId = _idChofer;
            cboAyudante.SelectedId = int.Parse(CapaCI[2]);
            // Focus moves to the helper combo only when the vehicle came with a helper.
            if (cboAyudante.SelectedId != 0)
                cboAyudante.Foco(1);

            // Auto-selection runs on every vehicle change, using the capacity just parsed.
            seleccionAutomatica();
        }



        #region Eventos del ctrlGrid





        /// <summary>
        /// Before each edit the column-0 combo is reloaded with a filter expression limited to this
        /// company, so it only offers that company's branches.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ((ComboText)gridDetalle.ObtenerControlColumna(0)).Recargar("entidad.Empresa.Id = " + _idEmpresa, null, null, "0");
        }

        /// <summary>
        /// A null list gives the grid an empty source. Otherwise rows are ordered by date/time,
        /// then state, city, municipality and neighbourhood, so auto-selection fills the vehicle in
        /// that order.
        /// </summary>
        void CargaEntregaDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            //Cargar la lista existente de Requisiciones a Entregar
           
            if (_lista == null)
                gridDetalle.FuenteDatos = new ListaCargaEntrega();
            else
            {
                //Ordenando Destino
                var agru = _lista.OrderBy(p => p.FechaHora).ThenBy(p =>p.Estado).ThenBy(p => p.Ciudad).ThenBy(p => p.Municipio).ThenBy(p => p.Colonia).ToList();
                // The sorted rows are copied into a fresh ListaCargaEntrega because the grid and
                // the auto-selection both expect that list type, not a List<T>.
                _lista = new ListaCargaEntrega();
                for (int i = 0; i < agru.Count; i++)
                {
                    _lista.Add(agru[i]);
                }

                gridDetalle.FuenteDatos = _lista;
            }
            // Vehicles load asynchronously; the empty callback only satisfies the parameter.
            ObtenerVehiculos(delegate{ });

            // Driver and helper combos use the lists passed to the constructor, so
            // cboVehiculo_ElementoSeleccionado can select their ids.
            cboChofer.ItemsSource = listaChoferes;
            cboAyudante.ItemsSource = listaAyudantes;
        }
        #endregion


        /// <summary>
        /// Greedy fill in grid order: each row's volume is added tentatively and kept only while
        /// the running total stays strictly below capacity. For example, with capacity 1000 and
        /// volumes 400, 500 and 300, rows 1 and 2 are checked (total 900), and row 3 would make
        /// 1200, so it is backed out. A row that would bring the total to exactly 1000 is also
        /// skipped.
        /// </summary>
        private void seleccionAutomatica()
        {
            // The total restarts at zero on each call. It only counts rows checked in this pass,
            // and the loop sets boxes only to true, never clearing earlier checks.
            decimal _cargado = new decimal(0);
            int total = gridDetalle.ObtenerTotalRegistros();
            for (int fil = 1; fil <= total; fil++)
            {
                // Checkbox names follow "chk_{row}_{column}" with rows numbered from 1; rows with
                // no such checkbox are skipped entirely.
                if ((gridDetalle.FindName(string.Format("chk_{0}_{1}", fil, 0))) is CajaCheck)
                {
                    var chk = gridDetalle.FindName(string.Format("chk_{0}_{1}", fil, 0)) as CajaCheck;
                    // The data item's flag is set along with the checkbox so that
                    // ObtenerListaDatos reports the row as selected on Accept.
                    var dato = gridDetalle.FuenteDatos.Cast<object>().ToList()[fil - 1] as CargaEntrega;
                  
                    // Reads volume from _lista at the same index as the grid row, which relies on
                    // _lista being the grid's data source.
                    _cargado += _lista[fil - 1].Volumen;                        

                    if (_cargado < _capacidad)
                        dato.SeleccionadoGrid = chk.IsChecked = true;
                    else
                        _cargado -= _lista[fil - 1].Volumen;  

                    // The labels are rewritten on each visited row, so after the loop they show
                    // the final loaded and remaining amounts.
                    this.lblCargado.Text = _cargado.ToString("#,##0.00");
                    this.lblDisponible.Text = (_capacidad - _cargado).ToString("#,##0.00");
                }
            }
        }

        /// <summary>
        /// Accept sends only rows whose SeleccionadoGrid is true. With none checked, an information
        /// alert is shown instead and focus returns to the grid when it closes.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ListaCargaEntrega _list = gridDetalle.ObtenerListaDatos();

            //Verificar si existen registros
            if (_list.Where(f => f.SeleccionadoGrid == true).ToList().Count > 0)
            {
                // The load is built as a draft for the chosen vehicle, company and branch; Tipo
                // and Odometro are fixed values.
                CargaVehiculo _cv = new CargaVehiculo()
                {
                    Vehiculo = new Vehiculo() { Id = cboVehiculo.SelectedId },
                    Empresa = new EmpresaDTO() { Id = _idEmpresa },
                    Sucursal = new SucursalDTO() { Id = _idSucursal },
                    Estado = CargaVehiculoEstados.Borrador,
                    Tipo = 1
                };

                // An id of 0 means no driver or helper, matching the " 0" placeholder in the
                // vehicle Extra string, so those properties stay unset.
                if (cboChofer.SelectedId != 0)
                    _cv.Chofer = new Chofer() { Id = cboChofer.SelectedId };

                if (cboAyudante.SelectedId != 0)
                    _cv.Ayudante = new Chofer() { Id = cboAyudante.SelectedId };

                _cv.Odometro = "1";

                foreach (var item in _list.Where(f => f.SeleccionadoGrid == true))
                {
                    _cv.Detalle.Add(item);
                }

                //Guardar Doc
                string strCV = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_cv));

                new AjaxRequest
                {
                    Uri = "Ventas/CargarVehiculo",
                    Params = new System.Collections.Generic.Dictionary<string, object> { { "strObj", strCV } },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // On success, the server's message holds the new load id, parsed as a
                        // 64-bit integer.
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (result.success)
                        {
                            _cv.Id = Convert.ToInt64(result.message);

                            // Clearing the flags after a successful save drops these rows from any
                            // later selection on the same list objects.
                            foreach (var item in _list.Where(f => f.SeleccionadoGrid == true))
                            {
                                item.SeleccionadoGrid = false;
                            }
                        }
                        else
                        {
                            // On failure the server message is shown as an error alert.
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal, delegate { }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                        }
                    }
                }.Request();




            }
            else
            {
                string _mensaje = "Debe seleccionar mínimo un Comprobante para Cargar";
                VelleLio.Silverlight.Controls.enumTipoAlerta _tipo = enumTipoAlerta.Informacion;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.Normal;
                EventHandler _cbFinTodo = delegate(object s, EventArgs a)
                {
                    gridDetalle.Focus();
                };
                string _titulo = "";
                string _btnAceptar = "_Aceptar";
                string _btnSi = "_Si";
                string _btnNo = "_No";
                string _btnCancelar = "_Cancelar";
                System.Nullable<enumTipoBotonAlerta> _btnDefault = null;
                double _anchoMinimo = 270;


                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _cbFinTodo, _titulo, _btnAceptar, _btnSi, _btnNo, _btnCancelar, _anchoMinimo, _btnDefault);
            }
            // Closing and raising Click_Aceptar happen in both branches, right after the request
            // is sent, without waiting for the server reply.
            this.Close();

            if (null != Click_Aceptar)
                Click_Aceptar(_lista, new System.EventArgs());
        }

        /// <summary>
        /// Posts company, branch and paraSelAutomatico=true, then rebuilds the vehicle combo from
        /// scratch so repeated calls do not duplicate items. The optional callback runs after the
        /// combo is filled.
        /// </summary>
        void ObtenerVehiculos(EventHandler cb = null)
        {
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerListaVehiculosCargaEntrega",
                Params = new Dictionary<string, object> { { "idEmpresa", _idEmpresa }, { "idSucursal", _idSucursal },{ "paraSelAutomatico", "true" } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // This local _lista hides the field of the same name; it holds only the
                    // vehicles.
                    ListaVehiculo _lista = (ListaVehiculo)JsonManager.ConvertJsonToObject(typeof(ListaVehiculo), a.Result);

                    cboVehiculo.ItemsSource = new ListaConsultaGenerica();
                    foreach (var item in _lista)
                    {
                        // Packs capacity, driver id and helper id into Extra separated by spaces,
                        // using "0" for a missing driver or helper. The vehicle selection handler
                        // splits it back apart.
                        AgregarItemCombo(cboVehiculo, item.Id, item.Clave, item.Nombre, item.Capacidad.ToString() + (item.Chofer != null ? " " + item.Chofer.Id : " 0") + (item.Ayudante != null ? " " + item.Ayudante.Id : " 0"));
                    }

                    // With no vehicles an alert is shown; otherwise the first item is selected.
                    if (_lista.Count == 0)
                        CajaAlerta.Mostrar("Debe contar con Vehículos para poder cargar");
                    else
                        cboVehiculo.SeleccionarPrimerItem();

                    if (cb != null)
                        cb(null, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Creates the combo's list if needed, then adds an item whose key is stored both as text
        /// and as a number, with the name used as both display fields.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, int clave, string nombre, string extra)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = clave.ToString(),
                ClaveNumero = clave,
                ClaveNombre = nombre,
                Nombre = nombre,
                Extra = extra
            });
        }


        /// <summary>
        /// Closes the popup and notifies the caller with a null sender, so no list is returned.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();

            if (null != Click_Cancelar)
                Click_Cancelar(null, new System.EventArgs());
        }

        public event EventHandler Click_Cancelar;

        /// <summary>
        /// The sender is an object array: element 0 is the editing control and element 1 is the
        /// column index. Columns 0, 2 and 4 get their own checks; other columns pass through.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            var ctrl = ((object[])sender)[0] as UIElement;

            switch (((object[])sender)[1].ToString())
            {
                case "0":
                    {
                        if (ctrl.GetType().Equals(typeof(ComboText)))
                        {
                            var combo = (ComboText)ctrl;

                            // Placeholder entries whose runtime type is plain System.Object are
                            // ignored, so only a real branch item sets the key.
                            if (combo.SelectedItem != null && (((object)combo.SelectedItem).GetType().ToString() != "System.Object"))
                            {
                                // SucursalRequisicion is created on demand so the branch key can
                                // be stored on the selected row.
                                if (((CargaEntregaDetalleRequisicion)gridDetalle.ItemSeleccionado).SucursalRequisicion == null)
                                    ((CargaEntregaDetalleRequisicion)gridDetalle.ItemSeleccionado).SucursalRequisicion = new SucursalDTO();
                                ((CargaEntregaDetalleRequisicion)gridDetalle.ItemSeleccionado).SucursalRequisicion.Clave = int.Parse((VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Clave", combo.SelectedItem)).ToString());
                            }
                        }
                        break;
                    }
                case "2":
                    {
                        var cajaTxt = (CajaTexto)ctrl;
                        // Editing is blocked first and unblocked only if the server confirms the
                        // requisition exists. An empty or non-positive folio leaves it blocked.
                        gridDetalle.CancelarEdicion = true;

                        if (!string.IsNullOrEmpty(cajaTxt.Text) && int.Parse(cajaTxt.Text) > 0)
                        {
                            new AjaxRequest()
                            {
                                // Branch text, series text and this folio identify the
                                // requisition; a positive integer reply means it exists.
                                Uri = "Ventas/VerifacionExisteRequisicion",
                                Params = new System.Collections.Generic.Dictionary<string, object>
                                {
                                    {"sucursal",((ComboText)gridDetalle.ObtenerControlColumna(0)).Text},
                                    {"serie",((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Text},
                                    {"folio",cajaTxt.Text}                       
                                },
                                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                                {
                                    if (int.Parse(a.Result) > 0)
                                    {
                                        gridDetalle.CancelarEdicion = false;
                                    }
                                    else
                                    {
                                        gridDetalle.CancelarEdicion = true;

                                        string _mensaje = "No Existe la Requisicion";
                                        VelleLio.Silverlight.Controls.enumTipoAlerta _tipo = enumTipoAlerta.Error;
                                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.Normal;
                                        // After the error alert, focus goes back to the folio
                                        // column for another try.
                                        EventHandler _cbFinTodo = delegate(object ss, EventArgs aa) {
                                            ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(1);
                                        };
                                        string _titulo = "";
                                        string _btnAceptar = "_Aceptar";
                                        string _btnSi = "_Si";
                                        string _btnNo = "_No";
                                        string _btnCancelar = "_Cancelar";
                                        System.Nullable<enumTipoBotonAlerta> _btnDefault = null;
                                        double _anchoMinimo = 270;

                                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _cbFinTodo, _titulo, _btnAceptar, _btnSi, _btnNo, _btnCancelar, _anchoMinimo, _btnDefault);

                                    }
                                }
                            }.Request();
                        }
                        break;
                    }

                case "4":
                    {
                        if (ctrl.GetType().Equals(typeof(CajaTexto)))
                        {
                            var cajaTxt = (CajaTexto)ctrl;
                                                        
                            // Quantities above _cantidadOrg are rejected. After the alert closes,
                            // focus returns to the box and editing is allowed again.
                            if (!string.IsNullOrEmpty(cajaTxt.Text) && decimal.Parse(cajaTxt.Text) > _cantidadOrg)
                            {
                                gridDetalle.CancelarEdicion = true;
                                string _mensaje = "La Cantidad de requisicion debe de ser menos o igual a la cantidad original";
                                VelleLio.Silverlight.Controls.enumTipoAlerta _tipo = enumTipoAlerta.Error;
                                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.Normal;
                                EventHandler _cbFinTodo = delegate(object ss, EventArgs aa) {
                                    cajaTxt.Foco(1);
                                    gridDetalle.CancelarEdicion = false;
                                };
                                string _titulo = "";
                                string _btnAceptar = "_Aceptar";
                                string _btnSi = "_Si";
                                string _btnNo = "_No";
                                string _btnCancelar = "_Cancelar";
                                System.Nullable<enumTipoBotonAlerta> _btnDefault = null;
                                double _anchoMinimo = 270;

                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _cbFinTodo, _titulo, _btnAceptar, _btnSi, _btnNo, _btnCancelar, _anchoMinimo, _btnDefault);

                            }
                        }
                        break;
                    }

            }
        }

    }
}
