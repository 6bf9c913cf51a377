/*
 * Edits the setup used to generate credit notes automatically: company, branch, voucher type,
 * series and receivable account. The combos cascade: picking a company reloads its branches,
 * picking a branch clears the series and looks up any saved setup for that pair, and picking a
 * type reloads the matching series. When PopupBase.RequestManager reports FormComplete, the setup
 * for the company and branch given to the constructor is loaded. Aceptar validates the controls
 * and posts the values, closing once the server answers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
namespace SuperADMINISTRADOR.UI.Ventas
{
public partial class PopupConfiguracionGeneracionNotaCreditoAutomatica : Popup
{
int _idEmpresa;
int _idSucusal;
public PopupConfiguracionGeneracionNotaCreditoAutomatica(int idEmpresa,int idSucursal)
{
InitializeComponent();
_idEmpresa = idEmpresa;
_idSucusal = idSucursal;
cboTipo.ElementoSeleccionado += cboTipo_ElementoSeleccionado;
cboEmpresa.ElementoSeleccionado += cboEmpresa_ElementoSeleccionado;
cboSucursal.ElementoSeleccionado += cboSucursal_ElementoSeleccionado;
btnAceptar.Boton_Click += (s,a) =>{Guardar();};
PopupBase.RequestManager.FormComplete+=RequestManager_FormComplete;
}
void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
{
// The series depends on company, branch and type, so it is emptied before the setup for the new
// branch is fetched.
cboSerie.ItemsSource = new ListaConsultaGenerica();
cboSerie.SelectedId = 0;
cboSerie.Text = "";
BuscarConfiguracion(cboEmpresa.SelectedId,cboSucursal.SelectedId);
}
void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
{
cboSucursal.Recargar("entidad.Empresa.Id = "+cboEmpresa.SelectedId,(s,a)=>cboSucursal.Foco(1));
}
void cboTipo_ElementoSeleccionado(object sender, EventArgs e)
{
busy.IsBusy = true;
// busy stays on until the series list returns. With exactly one series it is selected and focus
// jumps to Aceptar; otherwise focus goes to the series combo for the user to choose.
cboSerie.Recargar(String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",cboEmpresa.SelectedId,cboSucursal.SelectedId,cboTipo.SelectedId),(s,a)=>{busy.IsBusy = false;if(((dynamic)cboSerie.ItemsSource).Count==1){cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;btnAceptar.Foco(1);}else{cboSerie.Foco(1);}});
}
void RequestManager_FormComplete(object sender, EventArgs e)
{
BuscarConfiguracion(_idEmpresa,_idSucusal);
}
private void BuscarConfiguracion(int idEmpresa,int idSucursal)
{
busy.IsBusy = true;
AjaxRequest peticion = new AjaxRequest();
peticion.Uri = "Ventas/ObtenerConfiguracion";
peticion.Params = new Dictionary<string,object>{{"idEmpresa",idEmpresa},{"idSucursal",idSucursal}};
peticion.AjaxResponse = (sender,e)=>
{
// An empty result means no setup is saved: the given company and branch are preselected and focus
// goes to the type so the user can fill in the rest.
if(String.IsNullOrEmpty(e.Result))
{
busy.IsBusy = false;
cboEmpresa.SelectedId = idEmpresa;
cboSucursal.Recargar("entidad.Empresa.Id = "+idEmpresa,(s,a)=>{cboSucursal.SelectedId = idSucursal;cboTipo.Foco(1);});
}
else
{
ConfiguracionNotaCreditoAutomatica configuracion = (ConfiguracionNotaCreditoAutomatica)JsonManager.ConvertJsonToObject(typeof(ConfiguracionNotaCreditoAutomatica), e.Result);
cboEmpresa.SelectedId = configuracion.IdEmpresa;
// Each step runs inside the previous reload callback, because the branch and series can only be
// selected once their lists are loaded; busy is cleared at the end of the chain.
cboSucursal.Recargar("entidad.Empresa.Id = "+configuracion.IdEmpresa,(s,a)=>{
cboSucursal.SelectedId = configuracion.IdSucursal;
cboTipo.SelectedId = configuracion.IdTipoComprobante;
cboCXC.SelectedId = configuracion.IdCuentaCXC;
// The series is restored through Text, the same property Guardar sends.
cboSerie.Recargar(String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",configuracion.IdEmpresa,configuracion.IdSucursal,configuracion.IdTipoComprobante),(ss,aa)=>{busy.IsBusy = false;cboSerie.Text = configuracion.Serie;btnAceptar.Foco(1);});
});
}
};
peticion.Request();
}
private void Guardar()
{
// Nothing is sent unless Tools.ValidarControles(busy) returns true.
if(Tools.ValidarControles(busy))
{
AjaxRequest peticion = new AjaxRequest();
peticion.Uri = "Ventas/GuardarConfiguracionNotaCreditoAutomatica";
peticion.Params = new Dictionary<string,object>{
																					{"idEmpresa",cboEmpresa.SelectedId},
																					{"idSucursal",cboSucursal.SelectedId},
																					{"idTipo",cboTipo.SelectedId},
																					{"serie",cboSerie.Text},
																					{"idCXC",cboCXC.SelectedId}
																				};
peticion.AjaxResponse = (s,a)=>{Close();};
peticion.Request();
}
}//Fin del guardar.
}
}
