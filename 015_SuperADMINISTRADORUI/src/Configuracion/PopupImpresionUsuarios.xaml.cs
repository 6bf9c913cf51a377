/*
 * Shows a popup where the user sets filters for a printed report of users and saves the report
 * parameters. Key presses in the lookup boxes go to one shared search service, and each pair of
 * date fields works as a from/to range. On print, the boxes, date fields and ticked checkboxes go
 * to ServiciosImpresionGenerica, which builds a query string and a companion clause. When a
 * company or branch rights filter is filled, the server is first asked for matching user ids, and
 * those ids are spliced into the query's where clause before the parameters are saved.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;

using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionUsuarios : Popup
    {        

        /// <summary>
        /// The constructor wires the buttons, date fields and lookup boxes, then fills the combos.
        /// A single ServiciosBusquedaGenerica instance is captured by every key-down lambda below,
        /// so all lookup boxes share it.
        /// </summary>
        public PopupImpresionUsuarios(Home.Principal p = null): base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();            

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(PopupImpresionUsuario_Loaded);
            bbUsuario.btnImprimir_onClick += new EventHandler(bbUsuario_btnImprimir_onClick);
            bbUsuario.btnSalir_onClick += new EventHandler(bbUsuario_btnSalir_onClick);

            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);

            // Each lookup box passes its pressed key, the entity type to search and itself to
            // FiltrarBusqueda, so the search can write its result back into that box.
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            this.txtFiltroUsuario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true);

            this.txtFiltroPerfil.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Perfil), txtFiltroPerfil, true);
            
            txtFiltroUsuarioGen.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioGen, true);
           
            txtFiltroDerechoEmp.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroDerechoEmp, true);
            txtFiltroDerechoSuc.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroDerechoSuc, true);
            // The box for the branch a user belongs to searches branches, the same as the branch
            // rights box.
            txtFiltroSucucursalPertenece.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucucursalPertenece, true);

            // The combos are filled here so that cboContenido and cboOrdenPor already hold a
            // selection when printing reads their Text.
            cargarCombos();
        }

        private void bbUsuario_btnSalir_onClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /*Filtros de Fecha*/

        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            // The second date field is the end of the range and is enabled only once a start date
            // exists. Focus then moves to it so the user can type the end date next.
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true; //se sacia el elemento FechaSeleccionada para evitar el 
                //foco no deseado cuando se mueve solo el calendario 
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                // Clearing the start date also disables and empties the end date. creacionhql
                // always passes both fields, so this stops a leftover end date from being sent
                // without a start.
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end handling as the registration date pair, applied to the change dates.
        /// </summary>
        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true; //se sacia el elemento FechaSeleccionada para evitar el 
                //foco no deseado cuando se mueve solo el calendario 
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco(70);
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end handling, applied to the removal dates.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true; //se sacia el elemento FechaSeleccionada para evitar el 
                //foco no deseado cuando se mueve solo el calendario 
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco(70);
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }

        /*Fin de Filtros de Fechas */

        /*Filtro considerando los derechos*/

        private void bbUsuario_btnImprimir_onClick(object sender, System.EventArgs e)
        {
            // One service instance is shared by query building and saving, including inside the
            // asynchronous response below.
            ViewModels.ServiciosImpresionGenerica SImpGen = new ViewModels.ServiciosImpresionGenerica();

            string hql, union, whereOr, scriptExtra = "";

            // The rights filters are not part of the boxes that creacionhql collects. They only
            // act through this server lookup of the user ids allowed by the given companies or
            // branches.
            if ((txtFiltroDerechoEmp.Text != "") || (txtFiltroDerechoSuc.Text != ""))
            {
                AjaxRequest obUsuarioSucursal = new AjaxRequest();
                obUsuarioSucursal.Uri = "Compras/ObtenerIdUsuariosSucursales";
                obUsuarioSucursal.Params = new System.Collections.Generic.Dictionary<string, Object> { { "empresas", txtFiltroDerechoEmp.Text }, { "sucursales", txtFiltroDerechoSuc.Text } };

                // The response arrives asynchronously, so the parameters are saved only from
                // inside this handler. If the server does not report success, nothing is saved.
                obUsuarioSucursal.AjaxResponse = (s, a) =>
                {
                    ServerResult s1 = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (s1.success)
                    {
                        // The message is a comma-separated id list. For "3,7" the loop produces "
                        // Id = 3 or  Id = 7".
                        string[] par = s1.message.ToString().Split(',');

                        for (int i = 0; i < par.Length; i++)
                        {
                            scriptExtra += " Id = " + par[i];

                            if ((i + 1) < par.Length)
                                scriptExtra += " or ";
                        }

                        // The query is built when the response arrives, so it uses the filter
                        // values present at that moment.
                        creacionhql (SImpGen, out hql, out whereOr);
                        // With an empty message, Split returns one empty entry and the loop leaves
                        // the incomplete " Id = ". That text is replaced here by a fixed single-id
                        // condition so the clause stays well formed.
                        if (s1.message == "")
                            scriptExtra = " Id = 50000";

                        // This matches the first "where" in the text, and 5 is that word's length.
                        // For example, "from Usuario where Nombre like 'A%' order by Id" becomes
                        // "from Usuario where ( Id = 3 or  Id = 7) and   Nombre like 'A%' order by
                        // Id".
                        if (hql.IndexOf("where") != -1) // si ya viene con algún filtro
                        {
                            union = hql.Substring(0, hql.IndexOf("where") + 5) + " (" + scriptExtra + ") and  " + hql.Substring(hql.IndexOf("where") + 5);
                        }
                        else // no viene con ningún filtro
                        {
                            // With no where clause, a new one is inserted just before "order by",
                            // keeping the ordering at the end.
                            union = hql.Substring(0, hql.IndexOf("order by")) + "  where (" + scriptExtra + ") " + hql.Substring(hql.IndexOf("order by"));
                        }

                        hql = union;

                        // whereOr is passed on unchanged, so the id restriction exists only in the
                        // hql text. The other arguments match the path without rights filters.
                        SImpGen.GrabarParametrosCatalago(hql, whereOr, this.txtNombreReporte.Text, this.cboContenido.Text, "Usuario", "Usuario", "Usuarios", 1, 3, "", 0, 0, 0, null);
    
                    }            
                };

                obUsuarioSucursal.Request();
            }
            else
            {
                // Without rights filters, the query is built and saved at once, with no server
                // round trip.
                creacionhql(SImpGen, out hql, out whereOr);
                SImpGen.GrabarParametrosCatalago(hql, whereOr, this.txtNombreReporte.Text, this.cboContenido.Text, "Usuario", "Usuario", "Usuarios", 1, 3, "", 0, 0, 0, null);
            }
        }

        private void creacionhql (ViewModels.ServiciosImpresionGenerica SImpGen, out string hql, out string whereOr)
        {
            // These are the controls whose values ObtenerFiltros turns into conditions. Mixed
            // control types are stored as Object. Each date pair is added start first, then end.
            System.Collections.Generic.IList<Object> cajasFiltros = new System.Collections.Generic.List<Object>();

            cajasFiltros.Add(this.txtFiltroEmpresa);
            cajasFiltros.Add(this.txtFiltroSucursal);
            cajasFiltros.Add(this.txtFiltroUsuario);
            cajasFiltros.Add(this.txtFiltroNombre);
            cajasFiltros.Add(this.txtFiltroPerfil);
            cajasFiltros.Add(this.txtFiltroSucucursalPertenece);
            cajasFiltros.Add(this.txtFiltroElimina1);
            cajasFiltros.Add(this.txtFiltroElimina2);
            cajasFiltros.Add(this.txtFiltroElimina3);
            cajasFiltros.Add(this.txtFiltroCancela1);
            cajasFiltros.Add(this.txtFiltroCancela2);
            cajasFiltros.Add(this.txtFiltroCancela3);

            cajasFiltros.Add(this.dfFechaAlta);
            cajasFiltros.Add(this.dfFechaAlta2);

            cajasFiltros.Add(this.dfFechaCambio);
            cajasFiltros.Add(this.dfFechaCambio2);

            cajasFiltros.Add(this.dfFechaBaja);
            cajasFiltros.Add(this.dfFechaBaja2);
            
            cajasFiltros.Add(this.txtFiltroUsuarioGen);

            // A checkbox is added only when ticked, so an unticked box is left out entirely rather
            // than passed as false.
            if (chkEsVendedor.IsChecked == true)
                cajasFiltros.Add(this.chkEsVendedor);

            if (chkEsComprador.IsChecked == true)
                cajasFiltros.Add(this.chkEsComprador);

            // The entity name, the selected content and the ordering text come along with the
            // controls, and both out values are filled by the service.
            SImpGen.ObtenerFiltros(out hql, out whereOr, "Usuario", this.cboContenido.Text, this.cboOrdenPor.Text, cajasFiltros);
        }

        /*Fin del filtro considerando los derechos*/

        private void PopupImpresionUsuario_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows print and exit, the two buttons that have handlers here, along with delete,
            // and hides the clear button.
            bbUsuario.MostrarBoton(enumTipoBoton.limpiar, false);
            bbUsuario.MostrarBoton(enumTipoBoton.borrar, true);
            bbUsuario.MostrarBoton(enumTipoBoton.imprimir, true);
            bbUsuario.MostrarBoton(enumTipoBoton.salir, true);

            // Focus starts on the report name, whose Text is saved with the report parameters.
            this.txtNombreReporte.Foco(1000);
        }

        private void cargarCombos()
        {
            //Carga el combo de la opción Contenido
            ListaConsultaGenerica ltContenido = new ListaConsultaGenerica();
            // Ids 1 and 2 identify the content options, and SelectedId 1 makes "Completo" the
            // default. The chosen option's Text is what query building and saving receive.
            ltContenido.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            ltContenido.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });

            this.cboContenido.ItemsSource = ltContenido;
            this.cboContenido.SelectedId = 1;

            //Carga el combo de la opción Ordenar por
            ListaConsultaGenerica ltOrdenadoPor = new ListaConsultaGenerica();

            // The default ordering is "Numérico". cboOrdenPor.Text is what creacionhql hands to
            // ObtenerFiltros.
            ltOrdenadoPor.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            ltOrdenadoPor.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            this.cboOrdenPor.ItemsSource = ltOrdenadoPor;
            this.cboOrdenPor.SelectedId = 1;

            //Carga el combo de la opción Orden

            ListaConsultaGenerica ltOrden = new ListaConsultaGenerica();

            ltOrden.Add(new ConsultaGenerica { Id = 1, Clave = "Asc.", Nombre = "Asc.", ClaveNombre = "Asc." });
            ltOrden.Add(new ConsultaGenerica { Id = 2, Clave = "Des.", Nombre = "Des.", ClaveNombre = "Des." });            
        }

        private void txtFiltroSucursal_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void dfFechaCambio2_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void dfFechaCambio_Loaded(object sender, RoutedEventArgs e)
        {

        }    
    }
}
