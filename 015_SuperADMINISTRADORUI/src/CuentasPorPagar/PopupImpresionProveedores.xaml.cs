/*
 * Collects filters and a content layout for the supplier catalog report and hands them to the
 * generic printing service. The constructor wires the button bar, the date fields and search
 * filtering for each box; Loaded sets up the buttons, writes a dated report title and fills both
 * combos. Printing gathers the filter controls and has ServiciosImpresionGenerica build the HQL
 * and filter text. For two of the layouts it then prepends a fixed select clause and picks a
 * specific report before saving the parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using Lite.Library.POCO;
using Lite.Library;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupImpresionProveedores : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Only attaches handlers; the combos are filled later in Loaded, so Imprimir depends on
        /// the popup having been loaded.
        /// </summary>
        public PopupImpresionProveedores()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionProveedores_Loaded);
            bbProveedor.btnImprimir_onClick += bbProveedor_btnImprimir_onClick;
            bbProveedor.btnSalir_onClick += bbProveedor_btnSalir_onClick;
            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;
            dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;
            dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;

            // One search service is shared by all these boxes; each KeyDown passes the pressed
            // key, the entity type to search and the box itself.
            Servicios.ServiciosBusquedaGenerica sbg = new Servicios.ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor);
            txtClase.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ClaseProveedor), txtClase);
            txtGrupo.CajaTexto_KeyDown += (s, a) =>
            {
                // Unlike the other boxes, the group search passes extra arguments, including the
                // field name "Clave" and the fixed value "2".
                string clave = "2";
                sbg.FiltrarBusqueda(a.Key, typeof(Grupo), txtGrupo, true, null, "Clave", 0, clave);
            };
            txtTipo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoProveedor), txtTipo);
            txtFiltroUsuario.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario);
        }

        #region metodos

        /// <summary>
        /// Choosing a first date cancels navigation on it and enables and focuses its paired second
        /// field. Clearing it disables the second field and empties its text and date, so no
        /// leftover value reaches the filters gathered in Imprimir. The Cambio and Baja handlers
        /// follow the same pattern.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco();
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco();
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco();
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }
        #endregion

        #region barra botones
        void bbProveedor_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbProveedor_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }
        #endregion

        private void PopupImpresionProveedores_Loaded(object sender, RoutedEventArgs e)
        {
            bbProveedor.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.editar, false);
            bbProveedor.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.imprimir, true);
            bbProveedor.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.cerrar, true);

            // "0#" pads day and month to two digits, so day 5 becomes "05"; the year is written as
            // is.
            this.txtNombreReporte.Text = string.Format("CATÁLOGO DE PROVEEDORES/ACREEDORES AL {0}/{1}/{2}",
                                          DateTime.Now.Day.ToString("0#"), DateTime.Now.Month.ToString("0#"), DateTime.Now.Year.ToString());
            CargarCombos();
        }

        #region Datos importantes
        /// <summary>
        /// Returns the select clause for layout 3 and, through etiquetaClave, a comma-separated
        /// list with one label per selected column in the same order (21 of each), so both strings
        /// must change together. The "ent" prefix matches the alias given to ObtenerFiltros, and
        /// the trailing space keeps the clause apart from the HQL it is prepended to.
        /// </summary>
        string HQLDatosImportantes(out string etiquetaClave)
        {
            string select = "select ent.Empresa.Clave, ent.Empresa.Nombre, ent.Sucursal.Id,ent.Sucursal.Clave,ent.Sucursal.Nombre, ent.Clave, ent.Nombre,ent.Direccion.Calle, ent.Direccion.NumeroExterior, ent.FormaPago.Clave, ent.FormaPago.Nombre, ent.LimiteCredito, ent.Rfc, ent.Direccion.Telefono, ent.InformacionGenerica.Alta, ent.Direccion.Colonia, ent.Direccion.CodigoPostal, ent.Direccion.Ciudad, ent.Direccion.EstadoNombre, ent.Tipo.Clave, ent.Tipo.Nombre ";
            etiquetaClave = "empresaClave,empresaNombre,sucursalId,sucursalClave,sucursalNombre,clave,nombre,DireccionCalle,DireccionNumero,CondicionesPagoClave,CondicionesPagoNombre,limiteCredito,rfc,telefono,alta,colonia,codigoPostal,ciudad,estado,tipoClienteClave,tipoClienteNombre";
            return select;
        } 
        #endregion

        #region Datos Clave, Nombre y RFC

        /// <summary>
        /// Same contract as HQLDatosImportantes for layout 4, with 8 columns and 8 labels.
        /// </summary>
        string HQLDatosClaveNombreRFC(out string etiquetaClave)
        {
            string select = "select ent.Empresa.Clave, ent.Empresa.Nombre, ent.Sucursal.Id,ent.Sucursal.Clave,ent.Sucursal.Nombre, ent.Clave, ent.Nombre,ent.Rfc ";
            etiquetaClave = "empresaClave,empresaNombre,sucursalId,sucursalClave,sucursalNombre,clave,nombre,rfc";
            return select;
        } 
        #endregion

        /// <summary>
        /// Imprimir checks cboContenido.SelectedId for 3 and 4 and passes both combo texts to the
        /// printing service, so renumbering or renaming an option changes what is printed. Both
        /// combos start on Id 1.
        /// </summary>
        void CargarCombos()
        {
            ListaConsultaGenerica lConsulta = new ListaConsultaGenerica();
            lConsulta.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lConsulta.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            lConsulta.Add(new ConsultaGenerica() { Id = 3, Clave = "Datos Importantes", Nombre = "Datos Importantes", ClaveNombre = "Datos Importantes" });
            lConsulta.Add(new ConsultaGenerica() { Id = 4, Clave = "Clave, Nombre y RFC", Nombre = "Clave, Nombre y RFC", ClaveNombre = "Clave, Nombre y RFC" });
            this.cboContenido.ItemsSource = lConsulta;
            this.cboContenido.SelectedId = 1;

            lConsulta = new ListaConsultaGenerica();
            lConsulta.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lConsulta.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            this.cboOrdenPor.ItemsSource = lConsulta;
            this.cboOrdenPor.SelectedId = 1;
        }
        void Imprimir()
        {
            string HQL, filtros;
            string reporte = "";
            string titulo = "Proveedor";
            // A new filter control must be added to this list to reach ObtenerFiltros.
            IList<object> control = new List<object>();
            control.Add(this.txtFiltroEmpresa);
            control.Add(this.txtFiltroSucursal);
            control.Add(this.txtFiltroProveedor);
            control.Add(this.txtFiltroNombre);
            control.Add(this.txtClase);
            control.Add(this.txtGrupo);
            control.Add(this.txtTipo);
            control.Add(this.cboTipoCondicionPago);
            control.Add(this.dfFechaAlta);
            control.Add(this.dfFechaAlta2);
            control.Add(this.dfFechaCambio);
            control.Add(this.dfFechaCambio2);
            control.Add(this.dfFechaBaja);
            control.Add(this.dfFechaBaja2);
            control.Add(this.txtFiltroUsuario);
            ViewModels.ServiciosImpresionGenerica ImpresionGenerica = new ViewModels.ServiciosImpresionGenerica();

            // Fills HQL and filtros from the listed controls, the chosen content and order texts,
            // and the alias "ent" that the select clauses also use.
            ImpresionGenerica.ObtenerFiltros(out HQL, out filtros, "Proveedor", this.cboContenido.Text,this.cboOrdenPor.Text, control, false, "ent");
            // For layout 3 or 4 the fixed select is prepended and titulo becomes the column-label
            // list; layouts 1 and 2 keep the generated HQL, an empty report name and the title
            // "Proveedor".
            if (this.cboContenido.SelectedId == 3)
            {
                HQL = HQLDatosImportantes(out titulo) + HQL;
                reporte = "rptProveedoresDatosImportantes";
            }
            if (this.cboContenido.SelectedId == 4)
            {
                HQL = HQLDatosClaveNombreRFC(out titulo) + HQL;
                reporte = "rptProveedoresDatosClaveNombreRFC";
            }
            ImpresionGenerica.GrabarParametrosCatalago(HQL, filtros, txtNombreReporte.Text, cboContenido.Text, "Proveedor", titulo, "Proveedores",1,0,reporte);
        }
    }
}
