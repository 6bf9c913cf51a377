using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.ServiceCalls;
using Lite.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Lite.Core;
using VelleLio.Library.General;
using VelleLio.Library.DataServices;
using VelleLio.Silverlight.Controls.CustomControls;
using VelleLio.Library.Services; 
using VelleLio.Silverlight.ServiceCalls.Contabilidad;



namespace SuperADMINISTRADOR.UI.Compras 
{
	/// <summary>
	///	Manejador para SeriesFoliosComprobantesCompra.
	/// </summary>	
	public partial class SeriesFoliosComprobantesCompra : PaginaBase
	{
		
		#region "Métodos - Para el Maestro"

		//MÉTODOS QUE SOBRECARGAN EL COMPORTAMIENTO PREDETERMINADO DEL MAESTRO.


		private void InicializarNuevaEntidad(object solicitaMsgNuevo){
        #region "InicializarNuevaEntidad"
            //Poner el tab de información general como tab seleccionado.
            this.Tab1.SelectedItem = Tab1.Items[0];
            // The cast assumes callers always pass a boxed bool; any other argument throws
            // InvalidCastException before anything is reset.
            bool requierePreguntar = (bool)solicitaMsgNuevo;

            // Company, branch and voucher type are read before the entity may be replaced, so the
            // new record keeps the same context instead of starting blank.
            int idEsquema = Pmanager.Entidad.Empresa.Id; 
            int idSucursal = Pmanager.Entidad.Sucursal.Id; 
            int tipoComprobante = Pmanager.Entidad.TipoComprobante.Id; 

            //Si Viene de un click en el botón nuevo se inicializa la nueva entidad.
            if (requierePreguntar)
                Pmanager.Entidad = System.Activator.CreateInstance(Pmanager.TipoEntidad);

            //Limpieza de todos los controles del page. 
            #region "Limpieza de Controles."
            
 			Pmanager.Entidad.Empresa.Id
			= idEsquema; 

 			Pmanager.Entidad.Sucursal.Id
			= idSucursal; 

 			Pmanager.Entidad.TipoComprobante.Id
			= tipoComprobante; 

 			// Id 0 marks the entity as not yet saved, even when the existing instance was reused
 			// because no confirmation was requested.
 			Pmanager.Entidad.Id
			= 0; 

 			Pmanager.Entidad.InformacionGenerica.Alta
			= null; 

 			Pmanager.Entidad.InformacionGenerica.Baja
			= null; 

 			Pmanager.Entidad.InformacionGenerica.Cambio
			= null; 

 			Pmanager.Entidad.InformacionGenerica.CodigoPersona
			= null; 

 			Pmanager.Entidad.InformacionGenerica.Comentario
			= ""; 

            // The data context is reassigned so the bindings follow the new instance created above
            // rather than the discarded one.
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            #endregion
           
            Pmanager.MostrarNuevo();


            //Limpieza Manual para Controles que no participan en el binding que viene del page.
            #region "Limpieza Manual de Controles"
            cboSeriedeFolios.SelectedId = 0;
            // These controls are outside the binding, so clearing the entity does not reset them.
            cboSeriedeFolios.Text = "";
            txtUltimofolioAsignado.Text = "";

            #region Seleccionar Texto.
            cboSeriedeFolios.Foco(0);
            #endregion
            #region Regla BusquedaRápida.
            txtNombre.Text = string.Empty;
            #endregion


            #region Autoselección de HiperCombos
            
            // Preselection happens only with exactly one scheme; with none or several the user
            // must choose.
            if (cboEsquema.ItemsSource.Count == 1)
            {
                cboEsquema.SelectedId = cboEsquema.ItemsSource[0].Id;
                // SelectedId and SelectedItem are both set so the combo's id and displayed item
                // point to the same scheme.
                cboEsquema.SelectedItem = cboEsquema.ItemsSource[0];
            }
            

            #endregion
            #endregion
            
        #endregion
		}
		#endregion
	}
}
