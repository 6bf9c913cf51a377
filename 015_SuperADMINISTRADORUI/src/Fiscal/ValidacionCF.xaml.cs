/*
 * Lists received fiscal digital receipts and sends the rows the user selects to the server for
 * validation. On Loaded it sets up the host PaginaBase and fetches the list with an AjaxRequest
 * into _listaComprobantes, which feeds the grid. Select-all, select-none and validation first
 * re-read that list from the grid, so checkbox changes made in rows are included. Validation sends
 * the selected ids joined with "|". A successful reply holds Base64-encoded JSON results, which
 * are shown in a popup; closing that popup fetches the list again. Both buttons respond to a mouse
 * release or to Enter, and change their background when they gain or lose focus.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Lite.Library;
using VelleLio.Silverlight.Controls;
using VelleLio.Base.Integracion;
using VelleLio.Base.Dominio;
using System.Security.Authentication;
using System.Xml.Linq;
using VelleLio.Base.Negocio.LibroSAT;
using VelleLio.Base.Demo;
using VelleLio.Base.Negocio;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using System.Text;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Fiscal
{
	//Ayuda09-06Fiscal-Validacion-CFD-CFDI.htm
	public partial class ValidacionCF : PaginaBase
	{
		#region constructor
		public ValidacionCF()
		{
			InitializeComponent();

            //inicializaciones
            _listaComprobantes = new ListaComprobante();
			this.Loaded += new RoutedEventHandler(ValidacionCF_Loaded);

            chkNinguno.Click += new EventHandler(chkNinguno_Click);
            chkTodos.Click += new EventHandler(chkTodos_Click);
            
            //La tecla Enter no funcionaba durante el MouseDown
            btnActualizar.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnActualizar.Focus(); };
            // Marking MouseDown handled and focusing the button gives it keyboard focus, so the
            // KeyDown Enter handler below can fire and GotFocus switches to the highlighted
            // background.
            btnActualizar.MouseLeftButtonUp += new MouseButtonEventHandler(btnActualizar_MouseLeftButtonUp);
            btnActualizar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnActualizar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            // Enter runs the same action as a mouse click.
            btnActualizar.KeyDown += (s, a) => { if (a.Key == Key.Enter) { MetodoActualizar(); } };

            btnValidar.MouseLeftButtonDown += (s, a) => { a.Handled = true; btnValidar.Focus(); };
            btnValidar.MouseLeftButtonUp += new MouseButtonEventHandler(btnValidar_MouseLeftButtonUp);
            btnValidar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnValidar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnValidar.KeyDown += (s, a) => { if (a.Key == Key.Enter) { MetodoValidar(); } };
            
            // Opens a separate popup for validating a printed CFD. It does not use the grid.
            lnkValidarCFDImpreso.Hipervinculo_onClick += new EventHandler(lnkValidarCFDImpreso_Hipervinculo_onClick);
		}

		void ValidacionCF_Loaded( object sender, RoutedEventArgs e )
		{
			// Configuración del menú de opciones
			if( PaginaBase != null )
			{
                PaginaBase.Titulo = "Validación de Comprobantes Fiscales Digitales / Comprobantes Fiscales Digitales por Internet.";
                this.PaginaBase.AyudaPagina = "Ayuda09-06Fiscal-Validacion-CFD-CFDI.htm";
                // The host toolbar, print button and record count are hidden while this page is
                // shown.
                PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
				PaginaBase.MostrarBotonImprimir = false;
				PaginaBase.MostrarRegistros = false;
			}

            // Loaded can fire again if the page is added back to the visual tree, and each time it
            // does the list is fetched again.
            ObtenerComprobantesRecibidos();
		}
		#endregion

		#region Propiedades
        /// <summary>
        /// Looked up through AdministradorPersistencia.ObtenerPadre on every access, not cached. A
        /// null result stays null after the cast, which the null check in Loaded relies on.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return ( VelleLio.Silverlight.Controls.PaginaBase ) AdministradorPersistencia.ObtenerPadre(
                    typeof( VelleLio.Silverlight.Controls.PaginaBase ),
                    this );
            }
        }

        Principal PaginaPrincipal
        {
            get
            {
                return ( Principal ) AdministradorPersistencia.ObtenerPadre(
                    typeof( Principal ),
                    this );
            }
        }
		#endregion
		
		#region Métodos
        /// <summary>
        /// Replaced by each server response and re-read from the grid before any bulk selection or
        /// validation.
        /// </summary>
        private ListaComprobante _listaComprobantes;

        private void ObtenerComprobantesRecibidos()
        {
            // Cleared only inside the response handler.
            this.busy_validacion_cf.IsBusy = true;
            var req = new AjaxRequest();
            req.Uri = "Fiscal/CFDConsultarRecibidosRechazadosSL";
            req.Params = new Dictionary<string, object>();

            req.AjaxResponse += (s, a) =>
            {
                this.busy_validacion_cf.IsBusy = false;
                
                // The JSON reply replaces the whole list, which then becomes the grid's data
                // source.
                this._listaComprobantes = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), a.Result);
                this.gridComprobantes.FuenteDatos = this._listaComprobantes;
            };
            req.Request();
        }

        private void lnkValidarCFDImpreso_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupValidarCFDimpreso Popup = new PopupValidarCFDimpreso();
            Popup.Show();
        }

        private void btnActualizar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoActualizar();
        }

        private void MetodoActualizar()
        {
            ObtenerComprobantesRecibidos();
        }

        private void btnValidar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MetodoValidar();
        }

        private void MetodoValidar()
        {
            // Re-reading from the grid means SeleccionadoGrid reflects the user's current checkbox
            // state.
            _listaComprobantes = (ListaComprobante)this.gridComprobantes.ObtenerListaDatos();
            List<Comprobante>_comp = new List<Comprobante>();
            var listSelected = from c in this._listaComprobantes
                               where c.SeleccionadoGrid
                               select c;

            _comp = listSelected.ToList();

            if(_comp.Count > 0)
            {
                this.busy_validacion_cf.IsBusy = true;
                // Ids are joined with a trailing "|", and that last "|" is removed. For example,
                // ids 5, 8 and 12 give "5|8|12|" and then "5|8|12".
                var comps = new StringBuilder();
                foreach(var com in _comp)
                {
                    comps.Append(com.Id.ToString() + "|");
                }
                if(comps.Length > 0)
                    comps.Remove(comps.Length - 1, 1);

                var req = new AjaxRequest();
                req.Uri = "Fiscal/ValidarComprobanteSL";
                req.Params = new Dictionary<string, object>();
                req.Params.Add("ids", comps.ToString());
                req.AjaxResponse += (s, a) =>
                {
                    this.busy_validacion_cf.IsBusy = false;
                    var resp = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // When success is true, message is Base64-encoded JSON for
                    // ListaCFDResultadoValidacion. Otherwise message is shown as plain alert text.
                    if(resp.success)
                    {
                        var listaResultados = (ListaCFDResultadoValidacion)JsonManager.ConvertJsonToObject(typeof(ListaCFDResultadoValidacion), EncryptionHelper.Base64Decode(resp.message));
                        PopupResultadoValidacionCF pResv = new PopupResultadoValidacionCF(listaResultados);
                        // Closing the results popup fetches the list from the server again, so the
                        // grid shows the state after validation.
                        pResv.Cerrar += (ss, aa) => { MetodoActualizar(); };
                        pResv.Show();
                    }
                    else
                    {
                        CajaAlerta.Mostrar(resp.message);
                    }
                };

                req.Request();
            }
            else
            {
                // Reached when no row has SeleccionadoGrid set, including when the list is empty.
                // No request is sent.
                CajaAlerta.Mostrar("Debe seleccionar un renglón previamente.", enumTipoAlerta.Atencion);
            }
        }

        #region ChkTodosNinguno
        
        /// <summary>
        /// Sets the paired checkboxes, marks every row, and reassigns FuenteDatos so the grid shows
        /// the new flags.
        /// </summary>
        void chkTodos_Click(object sender, EventArgs e)
        {
            toogleTodosNinguno(true);
            this._listaComprobantes = (ListaComprobante)this.gridComprobantes.ObtenerListaDatos();

            // Skipped when the grid has no data yet.
            if (this._listaComprobantes != null)
                foreach (var x in this._listaComprobantes)
                {
                    x.SeleccionadoGrid = true;
                }

            this.gridComprobantes.FuenteDatos = this._listaComprobantes;
        }

        void chkNinguno_Click(object sender, EventArgs e)
        {
            toogleTodosNinguno(false);
            this._listaComprobantes = (ListaComprobante)this.gridComprobantes.ObtenerListaDatos();

            if (this._listaComprobantes != null)
                foreach (var x in this._listaComprobantes)
                {
                    x.SeleccionadoGrid = false;
                }
            
            this.gridComprobantes.FuenteDatos = this._listaComprobantes;
        }

        void toogleTodosNinguno(bool SeleccionarTodos)
        {
            chkTodos.IsChecked = SeleccionarTodos;
            chkNinguno.IsChecked = !SeleccionarTodos;
        }
        #endregion

        #region FondoBotones

        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        /// <summary>
        /// Expects the button's Content to be a StackPanel and the brush keys to exist in this
        /// page's Resources. The casts throw if either is not the case.
        /// </summary>
        void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel sp = (StackPanel)btn.Content;
            string sFondo = seleccionado ? "lgbBase_over" : "lgbBase";
            var lgr = (LinearGradientBrush)Resources[sFondo];
            sp.Background = lgr;
        }
        #endregion
		#endregion
	}
}
