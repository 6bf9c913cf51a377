/*
 * Gathers date ranges and a user filter for a meeting ("Reunion") report and hands them to the
 * generic printing service. The constructor wires the button bar and pairs each first date picker
 * with its second one. It also fills both combos, so the sort option already has a value before
 * any print click. On print, ObtenerFiltros returns a query and an auxiliary clause, an ordering
 * is appended, and the joined query goes to GrabarParametrosCatalago. Each date-pair handler keeps
 * the second picker disabled and blank until the first one holds a date.
 */
using System;
using Core = SuperADMINISTRADOR.UI.Core;

using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Servicios;

using SuperADMINISTRADOR.UI.ViewModels;

using SuperADMINISTRADOR.UI.Controles;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupImpresionReuniones : Popup
    {
        public PopupImpresionReuniones()
            : base( (UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionLlamadas_Loaded);         
            bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            bb.btnSalir_onClick += (s, a) => { this.Close(); };
            txtFechaLLamada.FechaSeleccionada += new EventHandler(txtFechaLLamada_FechaSeleccionada);
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            // This runs in the constructor because the print handler reads cboOrdenPor.SelectedId
            // and cboContenido.Text, which are only meaningful once the lists are bound.
            CargarCombos();
        }

        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            string sql = "";
            string sqlAux = "";
            // The filter controls are listed as first/second pairs for each date kind, followed by
            // the user filter.
            IList<object> filtros = new List<object>();
            filtros.Add(txtFechaLLamada);
            filtros.Add(txtFechaLLamada2);
            filtros.Add(dfFechaAlta);
            filtros.Add(dfFechaAlta2);
            filtros.Add(dfFechaCambio);
            filtros.Add(dfFechaCambio2);
            filtros.Add(dfFechaBaja);
            filtros.Add(dfFechaBaja2);
            filtros.Add(txtFiltroUsuario);

            ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();
            // Besides the filter list, the call passes the entity name "Reunion", the content text
            // (always "Completo", because that combo is locked), the flag false and the alias
            // "ent". The ordering below refers to "ent.", so it depends on that alias.
            si.ObtenerFiltros(out sql, out sqlAux, "Reunion", cboContenido.Text, "", filtros, false, "ent");

            // The query is sorted by company, branch and user key, then by FechasyComentarios.Alta
            // when option 1 ("Fecha Alta") is chosen, otherwise by ent.FechaHoraInicio. For
            // example, SelectedId 2 ends the clause with ", ent.Usuario.Clave  ,
            // ent.FechaHoraInicio ".
            sqlAux = sqlAux 
                + " order by ent.Empresa.Clave, ent.Sucursal.Clave, ent.Usuario.Clave "
                + (cboOrdenPor.SelectedId == 1 ? ", FechasyComentarios.Alta " : " , ent.FechaHoraInicio ") ;
                
                
           

            // The auxiliary clause is folded into the main query and then cleared, so
            // GrabarParametrosCatalago receives the whole statement in its first argument and an
            // empty second one.
            sql = sql + sqlAux;
            sqlAux = "";

            si.GrabarParametrosCatalago(sql, sqlAux, txtNombreReporte.Text, cboContenido.Text, "Reunion", "Reunion", "Reunion",  1, 3);
        }

        /// <summary>
        /// A date in the first picker sets CancelarNavegacion on it, enables the second picker and
        /// focuses it. Clearing the first date disables the second picker and blanks both its Text
        /// and Fecha, so no end date stays behind without a start date.
        /// </summary>
        void txtFechaLLamada_FechaSeleccionada(object sender, EventArgs e)
        {
            if (txtFechaLLamada.Fecha != null)
            {
                txtFechaLLamada.CancelarNavegacion = true;
                txtFechaLLamada2.IsEnabled = true;
                txtFechaLLamada2.Foco(70);
            }
            else
            {
                txtFechaLLamada2.IsEnabled = false;
                txtFechaLLamada2.Text = "";
                txtFechaLLamada2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing rule as the other date pickers, applied to dfFechaBaja and dfFechaBaja2.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {            
            if(dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true;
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

        /// <summary>
        /// Same pairing rule, applied to dfFechaCambio and dfFechaCambio2.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {            
            if(dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true;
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
        /// Same pairing rule, applied to dfFechaAlta and dfFechaAlta2.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {            
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        void PopupImpresionLlamadas_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.NavegacionDetalle, false);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Salir, true);
            txtNombreReporte.Foco();   


        }
        
        /// <summary>
        /// The content combo holds one locked entry, "Completo", and the sort combo offers Id 1
        /// "Fecha Alta" and Id 2 "Fecha Inicio", with 1 selected by default.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });

            cboContenido.ItemsSource = lista;
            cboContenido.SelectedId = 1;
            cboContenido.IsEnabled = false;



            // A new list instance is built here so the two combos do not share one ItemsSource.
            lista = new ListaConsultaGenerica();
            
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Fecha Alta", Nombre = "Fecha Alta", ClaveNombre = "Fecha Alta" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Fecha Inicio", Nombre = "Fecha Inicio", ClaveNombre = "Fecha Inicio" });
            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
