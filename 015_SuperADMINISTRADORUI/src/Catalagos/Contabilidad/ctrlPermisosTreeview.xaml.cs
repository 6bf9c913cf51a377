/*
 * Shows a checkable tree of items loaded from one of four server lists chosen by the tipo value.
 * It preselects the leaf ids passed in as a comma-separated string and returns the new selection
 * in the same format. On load, the reply is deserialized, root items are prepared, and
 * AsignarCuentas marks the preselected leaves and colors red every branch containing one. The
 * expand, collapse, all and none links walk the same tree recursively. Saving collects the
 * selected ids depth-first, raises Click_Guardar with the joined string and closes.
 */
#region USING
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
#endregion

namespace SuperADMINISTRADOR.UI.Catalagos.Contabilidad
{
    public partial class ctrlPermisosTreeview : Popup
    {
        #region VARIABLES
        /// <summary>
        /// Chooses the endpoint, the template used for tipo 3 and the item kind given to levels
        /// below the root.
        /// </summary>
        private int _tipo;
        private String _cuentas;
        #endregion

        #region EVENTOS
        public event EventHandler Click_Guardar;
        #endregion

        #region CONSTRUCTOR
        public ctrlPermisosTreeview(int tipo, String cuentas)
        {
            InitializeComponent();
            _tipo = tipo;
            // Null becomes empty so that the Split in CargarCuentas has a string to work on.
            _cuentas = string.IsNullOrEmpty(cuentas) ? "" : cuentas;
            this.Loaded += ctrlPermisosTreeview_Loaded;
            // The press is marked handled so it does not bubble to enclosing elements; the save
            // runs on release.
            btn_Grabar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btn_Grabar.MouseLeftButtonUp += (s, a) => Click_GrabrarItem();
            lnkExpandir.Hipervinculo_onClick += (s, a) => ExpandirContraer(true);
            lnkContraer.Hipervinculo_onClick += (s, a) => ExpandirContraer(false);
            lnkTodas.Hipervinculo_onClick += (s, a) => Seleccionar(true);
            lnkNinguna.Hipervinculo_onClick += (s, a) => Seleccionar(false);
            if (tipo == 3)
            {
                this.TreeViewNivel.ItemTemplate = (DataTemplate)this.Resources["RootTemplate3"];
            }
        }
        #endregion

        #region EVENTO - TODOS
        private void ctrlPermisosTreeview_Loaded(object sender, RoutedEventArgs e)
        {
            CargarCuentas();
        }
        #endregion

        #region METODO - CARGAR CUENTAS CONTABLES
        private void CargarCuentas()
        {
            // Tipo 1, or any value other than 2, 3 and 4, loads this default list.
            String uri = "Contabilidad/ObtenerCuentasContablesItemEmpresas";
            if (_tipo == 2) uri = "Contabilidad/ObtenerCentrosCostosItem";
            if (_tipo == 3) uri = "Contabilidad/ObtenerFechasMinimaProcesoItem";
            if (_tipo == 4) uri = "Contabilidad/ObtenerUsuariosItemEmpresas";
            new AjaxRequest()
            {
                Uri = uri,
                Params = new Dictionary<string, object>(),
                AjaxResponse = (sss, aaa) =>
                {
                    ListaItemNivel _listacompleta = (ListaItemNivel)JsonManager.ConvertJsonToObject(typeof(ListaItemNivel), aaa.Result);
                    foreach (ItemNivel _item in _listacompleta)
                    {
                        // Roots become CuentaGeneral and take NumeroHijos from their detail count.
                        // Deeper items keep the NumeroHijos read from the reply, and that value
                        // later decides whether an item is a leaf or a branch.
                        _item.Tipo = enumTipoNivel.CuentaGeneral;
                        if (_tipo == 3)
                            _item.Fecha = DateTime.Now;
                        if (_item.Detalle != null)
                            _item.NumeroHijos = _item.Detalle.Count;
                    }
                    List<int> _ids = new List<int>();
                    // An empty string splits to one empty entry, which is skipped, so nothing is
                    // preselected. "5,,12" yields 5 and 12, and a non-numeric entry makes
                    // Convert.ToInt32 throw.
                    if (_cuentas.Split(',').Length > 0)
                    {
                        foreach (String _cuenta in _cuentas.Split(','))
                        {
                            if (!string.IsNullOrEmpty(_cuenta))
                                _ids.Add(Convert.ToInt32(_cuenta));
                        }
                    }
                    // The list is updated in place and returned, then bound to the tree.
                    _listacompleta = AsignarCuentas(_ids, _listacompleta, 1);
                    this.TreeViewNivel.ItemsSource = _listacompleta;
                }
            }.Request();
        }
        #endregion

        #region METODO - GRABAR ITEMS
        private void Click_GrabrarItem()
        {
            String _items = "";
            List<int> _listItems = new List<int>();
            // Before the data arrives ItemsSource is null; the helper then returns no ids and an
            // empty string is sent.
            ListaItemNivel _lista = (ListaItemNivel)this.TreeViewNivel.ItemsSource;
            _listItems = ObtenerDetallesSeleccionados(_listItems, _lista);
            if (_listItems.Count > 0)
            {
                _items = string.Join(",", _listItems.ToArray());
            }
            if (Click_Guardar != null)
            {
                // Subscribers receive the id string, for example "3,7,9", as sender.
                Click_Guardar(_items, new EventArgs());
            }
            this.Close();
        }
        #endregion

        #region METODO - SELECCIONAR CUENTAS
        /// <summary>
        /// Leaves add their id when they are selected. A branch is searched into a fresh list, and
        /// if any descendant was selected it adds its own id first, unless it is a CuentaGeneral,
        /// followed by the descendants. Example: root 1 holds Movimiento branch 10 with leaf 100
        /// selected and leaf 101 not; the result is 10, 100, and root 1 is left out.
        /// </summary>
        private List<int> ObtenerDetallesSeleccionados(List<int> _listIds, ListaItemNivel _list)
        {
            if (_list != null)
            {
                foreach (ItemNivel _item in _list)
                {
                    if (_item.NumeroHijos == 0)
                    {
                        if (_item.Seleccionado)
                        {
                            _listIds.Add(_item.Id);
                        }
                    }
                    else
                    {
                        List<int> _listIdsSubDetalle = new List<int>();
                        _listIdsSubDetalle = ObtenerDetallesSeleccionados(_listIdsSubDetalle, _item.Detalle);
                        if (_listIdsSubDetalle.Count > 0)
                        {
                            if (_item.Tipo != enumTipoNivel.CuentaGeneral)
                                _listIds.Add(_item.Id);
                            _listIds.AddRange(_listIdsSubDetalle);
                        }
                    }
                }
            }
            return _listIds;
        }
        #endregion

        #region METODO - ASIGNAR CUENTAS CONTABLES
        /// <summary>
        /// Sets each item's kind by depth. Level 1 becomes CuentaGeneral, while deeper levels get
        /// SinDetalle, Movimiento or SinDetalleCuenta for tipo 1, 2 or 4 and keep their existing
        /// kind for tipo 3. Leaves are selected and turn red when their id is in _listIds. Branches
        /// are processed first and turn red when any child is red, so the color rises from a
        /// selected leaf to every ancestor.
        /// </summary>
        private ListaItemNivel AsignarCuentas(List<int> _listIds, ListaItemNivel _list, int nivel)
        {
            if (_list != null)
            {
                foreach (ItemNivel _item in _list)                
                {
                    if(nivel > 1){
                        switch (_tipo){
                            case 1:
                                _item.Tipo = enumTipoNivel.SinDetalle;
                                break;
                            case 2:
                                _item.Tipo = enumTipoNivel.Movimiento;
                                break; 
                            case 4:
                                _item.Tipo = enumTipoNivel.SinDetalleCuenta;
                                break; 
                        }
                    }
                    else
                    {
                        _item.Tipo = enumTipoNivel.CuentaGeneral;
                        if (_item.Detalle != null)
                            _item.NumeroHijos = _item.Detalle.Count;
                    }
                    if (_item.NumeroHijos == 0)
                    {
                        _item.Seleccionado = _listIds.Where(f => f == _item.Id).ToList().Count > 0;
                        _item.ColorLetra = _item.Seleccionado ? "Red" : "Black";
                    }
                    else
                    {
                        _item.Detalle = AsignarCuentas(_listIds, _item.Detalle, nivel + 1);
                        _item.ColorLetra = _item.Detalle.Where(f => f.ColorLetra == "Red").Count() > 0 ? "Red" : "Black";
                    }
                }
            }
            return _list;
        }
        #endregion

        #region METODOS - EXPANDIR - CONTRAER
        private void ExpandirContraer(bool Expandir)
        {
            ListaItemNivel _lista = (ListaItemNivel)this.TreeViewNivel.ItemsSource;
            ExpandirContraerDetalle(Expandir, _lista, 1);
        }
        /// <summary>
        /// Level 1 items are always set and searched, but deeper items change only when collapsing.
        /// Expanding therefore opens just the roots, while collapsing closes every level.
        /// </summary>
        private void ExpandirContraerDetalle(bool Expandir, ListaItemNivel _list, int nivel)
        {
            if (_list != null)
            {
                foreach (ItemNivel _item in _list)
                {
                    if (nivel == 1)
                    {
                        _item.IsExpanded = Expandir;
                        ExpandirContraerDetalle(Expandir, _item.Detalle, nivel + 1);
                    }
                    else
                    {
                        if (!Expandir)
                        {
                            _item.IsExpanded = Expandir;
                            ExpandirContraerDetalle(Expandir, _item.Detalle, nivel + 1);
                        }
                    }
                    
                }
            }
        }
        #endregion

        #region METODOS - SELECCIONAR
        private void Seleccionar(bool todas)
        {
            ListaItemNivel _lista = (ListaItemNivel)this.TreeViewNivel.ItemsSource;
            SeleccionarDetalle(todas, _lista, 1);
        }
        /// <summary>
        /// Sets selection and color on every item at every level, branches included. When saving, a
        /// branch's id still depends only on its selected leaves.
        /// </summary>
        private void SeleccionarDetalle(bool todas, ListaItemNivel _list, int nivel)
        {
            if (_list != null)
            {
                foreach (ItemNivel _item in _list)
                {
                    _item.Seleccionado = todas;
                    _item.ColorLetra = todas ? "Red" : "Black";
                    SeleccionarDetalle(todas, _item.Detalle, nivel + 1);
                }
            }
        }
        #endregion
     
    }
}
