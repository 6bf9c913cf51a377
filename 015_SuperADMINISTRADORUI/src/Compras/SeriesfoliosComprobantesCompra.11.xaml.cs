/*
 * Stops an existing purchase voucher series/folio from being saved when its company, branch or
 * voucher type differs from the identifiers held in the page's fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Navigation;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Lite.Library.Classes;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.ToolBar;

using SuperADMINISTRADOR.UI.Core.AtencionService;
using SuperADMINISTRADOR.UI.Core.RecursosService;
using SuperADMINISTRADOR.UI.Core.BaseDatosService;

namespace SuperADMINISTRADOR.UI.Compras {
	public partial class SeriesFoliosComprobantesCompra : PaginaBase {

		#region Validaciones
		/// <summary>
		/// Checks company, then branch, then voucher type, and alerts and returns false at the
		/// first mismatch; otherwise returns true.
		/// </summary>
		private bool ValidarCambiosIds() {
			// The {0} placeholder receives the changed field's name, e.g. "La Sucursal".
			string msjValidaCambiosIds = "Se modificó {0} que identifica a la Serie/Folio y no se puede actualizar\n\nDebe seleccionar el dato correcto y proceda a Guardar de nuevo";
			bool result = true;

			// An Id of 0 marks an unsaved record, so no check runs.
			if (Pmanager.Entidad.Id != 0) {
				if(_idEmp!=Pmanager.Entidad.Empresa.Id){
					CajaAlerta.Mostrar(string.Format(msjValidaCambiosIds, "La Empresa"), enumTipoAlerta.Alerta);
					return false;
				}
				if(_idSuc!=Pmanager.Entidad.Sucursal.Id){
					CajaAlerta.Mostrar(string.Format(msjValidaCambiosIds, "La Sucursal"), enumTipoAlerta.Alerta);
					return false;
				}
				if(_idTipoCom!=Pmanager.Entidad.TipoComprobante.Id){
					CajaAlerta.Mostrar(string.Format(msjValidaCambiosIds, "El Tipo de comprobante"), enumTipoAlerta.Alerta);
					return false;
				}
			}
		return result;
	}
		#endregion Validaciones

	}
}
