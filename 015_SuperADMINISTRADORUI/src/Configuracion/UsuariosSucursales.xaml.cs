/*
 * Popup where a user's branches are chosen from a tree of companies, each holding its branch list.
 * On load it either binds a company list passed by the caller or fetches one from the server. When
 * it fetches, it checks the user's current branches, sets each company's flag and records the
 * original branch ids. Checkboxes and the select-all label change the EsCheck flags on the bound
 * objects. The accept button gathers the checked branches, signals the button bar when they differ
 * from the recorded ids, and writes them back to the user.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using System.Collections;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class UsuariosSucursales : Popup
    {
        private Usuario usuario = new Usuario();
        /// <summary>
        /// Pipe-separated ids of the user's branches as found at load, for example "4|7". It is
        /// only filled on the server path, and button1_Click compares the final selection against
        /// it.
        /// </summary>
        string sucursales = "";
        Principal _principal;
        private BarraBotones bbPrinc = null;
        /// <summary>
        /// Optional preloaded company list; when it is non-null, no server request is made and no
        /// branch is pre-checked.
        /// </summary>
        private ListaEmpresaDTO _empresas;

        /// <summary>
        /// The parent container is the application's root visual, cast to UserControlContainer.
        /// Data loading is deferred to the Loaded event.
        /// </summary>
        public UsuariosSucursales(Usuario _usuario, BarraBotones bbp, Principal p = null, ListaEmpresaDTO empresas = null)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            usuario = _usuario;
            InitializeComponent();
            _empresas = empresas;
            bbPrinc = bbp;
            this.Loaded += UsuariosSucursales_Loaded;
            _principal = p;
        }

        void UsuariosSucursales_Loaded(object sender, RoutedEventArgs e)
        {
            if (_empresas == null)
            {
                // The response handler runs when the request completes, so the tree stays unbound
                // until then.
                AjaxRequest ar = new AjaxRequest();
                ar.Uri = "Configuracion/ObtenerEmpresasConSucursalesSL";
                ar.AjaxResponse = (s, a) =>
                {
                    IList _menu = (List<EmpresaDTO>)JsonManager.ConvertJsonToObject(typeof(List<EmpresaDTO>), a.Result);

                    // Both flags are set once, outside every loop, and are never set back to true.
                    // Once a mismatch clears them, every later company is marked unchecked and the
                    // label is not switched.
                    bool check = true;
                    bool DeselecionarTodo = true;

                    if (usuario != null)
                        foreach (SucursalDTO item in usuario.Sucursales)
                        {
                            int i = 0;
                            int j = 0;
                            sucursales = sucursales + item.Id.ToString() + "|";

                            //recorrer empresas
                            foreach (EmpresaDTO item2 in _menu)
                            {
                                j = 0;

                                if (item2.Sucursales != null)
                                {
                                    //recorrer sucursales
                                    foreach (SucursalDTO item3 in item2.Sucursales)
                                    {
                                        // A match marks the branch as checked. The test below then
                                        // reduces to comparing counts: a user with 2 branches in a
                                        // company of 3 clears the flags; with 3 or more it keeps
                                        // them. Either way the scan of this company stops.
                                        if (item.Id == item3.Id)
                                        {
                                            ((List<EmpresaDTO>)_menu)[i].Sucursales[j].EsCheck = true;

                                            if (((EmpresaDTO)item2).Sucursales[j].EsCheck == true && usuario.Sucursales.Count >= ((EmpresaDTO)item2).Sucursales.Count)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                check = false;
                                                DeselecionarTodo = false;
                                                break;

                                            }
                                        }

                                        // Any earlier branch in this company that is still
                                        // unchecked also clears both flags.
                                        if (((EmpresaDTO)item2).Sucursales[j].EsCheck == false)
                                        {
                                            check = false;
                                            DeselecionarTodo = false;
                                        }

                                        j++;
                                    }
                                }
                                if (check)
                                {
                                    ((List<EmpresaDTO>)_menu)[i].EsCheck = true;
                                }
                                else
                                {
                                    ((List<EmpresaDTO>)_menu)[i].EsCheck = false;
                                }
                                i++;
                            }

                            if (DeselecionarTodo == true)
                            {
                                labelSeleccionarDes.Text = "Deseleccionar todo";
                            }
                        }
                    trvSucursales.ItemsSource = _menu;
                    // The id string is built with a trailing pipe, so "4|7|" is trimmed to "4|7"
                    // here.
                    if (sucursales != "")
                    {
                        if (sucursales.Substring(sucursales.Length - 1, 1) == "|")
                            sucursales = sucursales.Substring(0, sucursales.Length - 1);
                    }
                    ;
                };
                // The busy indicator is passed to the request while the call is in progress.
                ar.Request(busy_usuarios_sucursales_sucursales, null);
            }
            else
            {
                trvSucursales.ItemsSource = _empresas;
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            ListaSucursalDTO ListSucSeleccionadas = new ListaSucursalDTO();
            // Reads the companies back from the tree's source, which holds the same objects whose
            // EsCheck flags the checkboxes changed.
            IList<EmpresaDTO> mis_empresas = (IList<EmpresaDTO>)trvSucursales.ItemsSource;
            foreach (EmpresaDTO item in mis_empresas)
            {
                if (item.Sucursales != null)
                    foreach (SucursalDTO item2 in item.Sucursales)
                    {
                        if (item2.EsCheck)
                        {
                            ListSucSeleccionadas.Add(item2);
                        }
                    }
            }

            // A different count means the selection changed. For example, "4|7" splits into 2 ids,
            // so 3 checked branches trigger the bar update.
            if (ListSucSeleccionadas.Count != sucursales.Split('|').Length)
            {
                bbPrinc.ModificarBarra(true);
            }
            else
            {
                // With equal counts, each checked branch id is looked up among the original ids.
                // Every id not found calls ModificarBarra(true) again.
                bool res = false;
                foreach (SucursalDTO item in ListSucSeleccionadas)
                {
                    for (int i = 0; i < sucursales.Split('|').Length; i++)
                    {
                        if (item.Id.ToString() == sucursales.Split('|')[i])
                        {
                            res = true;
                            break;
                        }
                    }
                    if (!res)
                    {
                        bbPrinc.ModificarBarra(true);
                    }
                    res = false;
                }
            }

            // The user's branches are replaced by the newly built list whether or not a change was
            // detected.
            usuario.Sucursales = ListSucSeleccionadas;
            this.Close();
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            bool check = false;
            bool? do_check = ((CheckBox)sender).IsChecked;
            if (do_check.HasValue)
            {
                // A nullable bool's ToString gives "True" or "False", which bool.Parse accepts.
                check = bool.Parse(do_check.ToString());
                if (check)
                {
                    // Gathers every checked branch, skipping companies without a branch list. The
                    // list is local to this handler.
                    ListaSucursalDTO ListSucSeleccionadas = new ListaSucursalDTO();
                    IList<EmpresaDTO> mis_empresas = (IList<EmpresaDTO>)trvSucursales.ItemsSource;
                    foreach (EmpresaDTO item in mis_empresas)
                    {
                        if (item.Sucursales == null)
                            continue;
                        foreach (SucursalDTO item2 in item.Sucursales)
                        {
                            if (item2.EsCheck)
                            {
                                ListSucSeleccionadas.Add(item2);
                            }
                        }
                    }
                }

            }
        }

        private void SeleccionarDeseleccionar(bool Seleccion)
        {
            ListaSucursalDTO ListSucSeleccionadas = new ListaSucursalDTO();
            IList<EmpresaDTO> mis_empresas = (IList<EmpresaDTO>)trvSucursales.ItemsSource;
            for (int x = 0; x < mis_empresas.Count; x++)
            {
                // Sets the company flag before the null check, so companies without branches still
                // follow the selection.
                mis_empresas[x].EsCheck = Seleccion;
                if (mis_empresas[x].Sucursales == null)
                    continue;
                for (int i = 0; i < mis_empresas[x].Sucursales.Count; i++)
                {
                    mis_empresas[x].Sucursales[i].EsCheck = Seleccion;
                }
            }
            trvSucursales.ItemsSource = mis_empresas;
        }

        private void Etiqueta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            bool Seleccion = true;
            if (labelSeleccionarDes.Text == "Deseleccionar todo")
                Seleccion = false;

            SeleccionarDeseleccionar(Seleccion);

            // After the change, the label shows the opposite action.
            if (!Seleccion)
            {
                labelSeleccionarDes.Text = "Seleccionar todo";
            }
            else
            {
                labelSeleccionarDes.Text = "Deseleccionar todo";
            }
        }

        private void CheckBox_Click_1(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) state leaves check false, so all branches below are
            // unchecked.
            bool check = false;
            bool? do_check = ((CheckBox)sender).IsChecked;
            if (do_check.HasValue)
            {
                check = bool.Parse(do_check.ToString());
            }

            // The branch list is located from the focused element, not from sender. It assumes
            // that element is this checkbox, nested in two StackPanels whose outer panel has the
            // ListBox as its second child.
            ListBox LbSucursal = (ListBox)((StackPanel)((StackPanel)((CheckBox)FocusManager.GetFocusedElement()).Parent).Parent).Children[1];
            List<SucursalDTO> items = LbSucursal.Items.Cast<SucursalDTO>().ToList();

            for (int i = 0; i < items.Count; i++)
            {
                if (check)
                {
                    // Each pass builds a new list from the items, but the indexed element is the
                    // same SucursalDTO object shown in the ListBox, so the flag change sticks.
                    LbSucursal.Items.Cast<SucursalDTO>().ToList()[i].EsCheck = true;
                }

                else
                {
                    LbSucursal.Items.Cast<SucursalDTO>().ToList()[i].EsCheck = false;
                }
            }
        }

        /// <summary>
        /// Empty handler; invoking it has no effect.
        /// </summary>
        private void Etiqueta_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
        }

    }
}
