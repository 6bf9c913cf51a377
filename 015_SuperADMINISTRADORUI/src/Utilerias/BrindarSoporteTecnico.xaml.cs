/*
 * Shows new technical-support tickets in a tree grouped by branch name, and opens a solution popup
 * for a ticket when its image is clicked. On Loaded it configures the host page, queries the
 * server once and then again through a timer. Each response replaces the tree's ItemsSource with
 * freshly built groups. The click handler reads that same ItemsSource back to find the ticket and
 * select its node before opening the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Utilerias.ConfiguracionCatalogo;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class BrindarSoporteTecnico : PaginaBase
    {
        private bool _consultar = true;
        /// <summary>
        /// Host page, looked up through AdministradorPersistencia.ObtenerPadre from this control on
        /// every access; nothing is cached.
        /// </summary>
        private PaginaBase PB
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Same lookup for Principal; its _datosConexion supplies the company and branch ids passed
        /// to the configuration popup.
        /// </summary>
        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }        

        public BrindarSoporteTecnico()
        {
            // Host setup runs on Loaded, after InitializeComponent: the add button is hidden,
            // print is shown, and the print and configuration buttons are wired to their popups.
            this.Loaded += (s, a) =>
            {
                PB.Titulo = "Consulta y/o Impresión";
                PB.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnAñadir, false);
                PB.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnImprimir, true);
                PB.btnImprimir_onClick += new EventHandler((ss, aa) =>
                {
                    new PopupImpresionSoporteTecnico().Show();
                });
                PB.CajaTotalRegistros.Text = "";
                PB.AyudaPagina = "Ayuda10-11-1Utilerias-SolicitarST.htm";
                PB.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler((ss, aa) =>
                {
                    new PopupConfiguracionSoporteTecnico(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal).Show();
                });
                ObtenerSoportes();
                // After the immediate query, Tools.Timer is given 3 and a callback that repeats
                // ObtenerSoportes, so the tree is rebuilt from every later response.
                Tools.Timer(3, (ss, aa) => { ObtenerSoportes(); });
            };
            InitializeComponent();
        }

        public void ObtenerSoportes()
        {
            // While _consultar is false, neither the first load nor the timer sends a request.
            if (!_consultar) return;
            new AjaxRequest
            {
                Uri = "Utilerias/ObtenerSoportesNuevos",
                Params = new Dictionary<string, object>() { { "fecha", "" }},
                AjaxResponse = (s, a) =>
                {
                    ListaSoporteTecnico lista = (ListaSoporteTecnico)JsonManager.ConvertJsonToObject(typeof(ListaSoporteTecnico), a.Result);
                    // An empty result still assigns an empty group list, which clears tickets
                    // shown by an earlier query.
                    if (lista.Count == 0)
                    {
                        TreeSoportes.ItemsSource = new ListaGrupoSoporteTecnico();
                        return;
                    }
                    ListaGrupoSoporteTecnico listaGrupoSoporteTecnico = new ListaGrupoSoporteTecnico();
                    GrupoSuporteTecnico grupoSuporteTecnico = new GrupoSuporteTecnico();
                    // Tickets are grouped in runs of the same Sucursal.Nombre: a group closes when
                    // the next name differs, and the last ticket always closes the open group. For
                    // A, A, B: i=0 adds A, i=1 adds A and closes the group, i=2 adds B and closes
                    // it, giving two groups. A, B, A gives three groups, because only neighbours
                    // are compared.
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (i < lista.Count - 1)
                        {
                            if (grupoSuporteTecnico.Soportes == null)
                                grupoSuporteTecnico.Soportes = new ListaSoporteTecnico();
                            if (lista[i].Sucursal.Nombre == lista[i + 1].Sucursal.Nombre)
                            {
                                grupoSuporteTecnico.Sucursal = lista[i].Sucursal.Nombre;
                                grupoSuporteTecnico.Soportes.Add(lista[i]);
                            }
                            else
                            {
                                grupoSuporteTecnico.Sucursal = lista[i].Sucursal.Nombre;
                                grupoSuporteTecnico.Soportes.Add(lista[i]);
                                listaGrupoSoporteTecnico.Add(grupoSuporteTecnico);
                                grupoSuporteTecnico = new GrupoSuporteTecnico();
                            }
                        }
                        else
                        {
                            grupoSuporteTecnico.Sucursal = lista[i].Sucursal.Nombre;
                            if (grupoSuporteTecnico.Soportes == null)
                                grupoSuporteTecnico.Soportes = new ListaSoporteTecnico();
                            grupoSuporteTecnico.Soportes.Add(lista[i]);
                            listaGrupoSoporteTecnico.Add(grupoSuporteTecnico);
                        }
                    }
                    TreeSoportes.ItemsSource = listaGrupoSoporteTecnico;
                }
            }.Request();
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            StackPanel pnl = (StackPanel)img.Parent;
            TextBlock txtIdSoporte = (TextBlock)pnl.FindName("txtIdSoporte");
            if (txtIdSoporte != null)
            {
                // The hidden text block next to the image holds the ticket id; long.Parse expects
                // it to be numeric.
                long idSoporte = long.Parse(txtIdSoporte.Text);
                ListaGrupoSoporteTecnico listaGrupoSoporteTecnico = (ListaGrupoSoporteTecnico)TreeSoportes.ItemsSource;
                SoporteTecnico soporte = null;
                GrupoSuporteTecnico grupoSoporte = null;
                // Each group is searched for the id, and the loop stops at the first group
                // containing it.
                foreach(var grupoSuporteTecnico in listaGrupoSoporteTecnico)
                {
                    var soportes = grupoSuporteTecnico.Soportes.Select(P => P);
                    soporte = soportes.Where(P => P.Id == idSoporte).FirstOrDefault();
                    grupoSoporte = grupoSuporteTecnico;
                    if (soporte != null)
                        break;
                }
                if (soporte != null)
                {
                    // If the group's node has no generated container, nothing is selected here.
                    var treeViewItem = TreeSoportes.ItemContainerGenerator.ContainerFromItem(grupoSoporte) as TreeViewItem;
                    if (treeViewItem != null)
                    {
                        for (int i = 0; i < treeViewItem.Items.Count; i++)
                        {
                            if (((SoporteTecnico)treeViewItem.Items[i]).Id.Equals(soporte.Id))
                            {
                                (treeViewItem.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem).IsSelected = true;
                                break;
                            }
                        }
                    }
                }
            }
            // This opens the selected item: the matched ticket after the selection above,
            // otherwise whatever was already selected.
            if (TreeSoportes.SelectedItem != null)
            {
                SoporteTecnico soporte = (SoporteTecnico)TreeSoportes.SelectedItem;
                var popup = new PopupSolucionSoporteTecnico(soporte.Id, soporte.Reporte, soporte.Solucion);
                popup.Show();
            }            
        }
    }
}
