/*
 * Lets the user reassign the seller, worker, attendant and collector of an existing voucher and
 * toggle whether we deliver it, then saves the change on the server. The constructor stores the
 * ids and option lists, and Loaded binds them to the combos and preselects each one. Aceptar
 * checks the required selections and posts them to Ventas/ActualizarComprobanteVendedorTrabajador,
 * and the popup closes only after the response arrives. Both ways out report through CerroVentana
 * with an object[] as sender, whose first element says whether anything was saved.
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
namespace SuperADMINISTRADOR.UI.Ventas
{
public partial class PopupComprobanteCambioVendedorTrabajador : Popup
{
private int _idVendedor;
private int _idTrabajador;
private int _idAtendio;
private int _idCobrador;
private long _idComprobante;
/// <summary>
/// When true, ActualizarComprobante also requires a collector; by default only the seller and
/// worker are required.
/// </summary>
private bool _cobradorObligatorio;
private ListaConsultaGenerica _listaVendedores;
private ListaConsultaGenerica _listaTrabajadores;
private ListaConsultaGenerica _listaAtendio;
private ListaConsultaGenerica _listaCobradores;
private bool _entregarPorNuestraCuenta;
/// <summary>
/// Limits editing to the delivery checkbox; Loaded disables the combos, but their current ids are
/// still sent on save.
/// </summary>
private bool _soloModificaEntrega;
public event EventHandler CerroVentana;
public PopupComprobanteCambioVendedorTrabajador(int idVendedor,int idTrabajador,int idAtendio,long idComprobante, ListaConsultaGenerica listaVendedores, ListaConsultaGenerica listaTrabajadores, ListaConsultaGenerica listaAtendio, bool entregarPorNuestraCuenta,int idCobrador,ListaConsultaGenerica listaCobradores,bool esResguardo,bool soloModificaEntrega,bool cobradorObligatorio=false)
{
InitializeComponent();
_idVendedor = idVendedor;
_idTrabajador = idTrabajador;
_idComprobante = idComprobante;
_idAtendio = idAtendio;
_listaVendedores = listaVendedores;
_listaTrabajadores = listaTrabajadores;
_listaAtendio = listaAtendio;
_listaCobradores = listaCobradores;
_idCobrador = idCobrador;
_cobradorObligatorio = cobradorObligatorio;
_soloModificaEntrega = soloModificaEntrega;
// For a resguardo the delivery checkbox is locked, though Loaded still sets its checked state from
// entregarPorNuestraCuenta.
if(esResguardo)
{
chkEntregar.IsChecked = false;
chkEntregar.IsEnabled = false;
}
_entregarPorNuestraCuenta = entregarPorNuestraCuenta;
Loaded += PopupComprobanteCambioVendedorTrabajador_Loaded;
// Cancel closes first and reports {false}, with no server call.
btnCancelar.Boton_Click += (s,a) => {Close();if(CerroVentana!=null) CerroVentana(new object[]{false},new EventArgs());};
btnAceptar.Boton_Click += (s,a) => {ActualizarComprobante();};
}
void PopupComprobanteCambioVendedorTrabajador_Loaded(object sender, RoutedEventArgs e)
{
cboVendedor.ItemsSource = _listaVendedores;
cboTrabajador.ItemsSource = _listaTrabajadores;
cboAtendio.ItemsSource = _listaAtendio;
cboCobrador.ItemsSource = _listaCobradores;
chkEntregar.IsChecked = _entregarPorNuestraCuenta;
cboAtendio.SelectedId = _idAtendio;
cboVendedor.SelectedId = _idVendedor;
cboTrabajador.SelectedId = _idTrabajador;
cboCobrador.SelectedId = _idCobrador;
if(!_soloModificaEntrega)
cboVendedor.Foco(0);
else
{
cboVendedor.IsEnabled = cboTrabajador.IsEnabled = cboAtendio.IsEnabled = cboCobrador.IsEnabled = false;
chkEntregar.Foco(200);
}
}
private void ActualizarComprobante()
{
bool flag = true;
// A SelectedId of 0 means nothing is chosen. The checks run in the order seller, worker, collector
// and stop at the first one missing, refocusing that combo once the alert is dismissed. The
// attendant may stay 0.
if(cboVendedor.SelectedId==0)
{
CajaAlerta.Mostrar("Debe de indicar un Vendedor.",enumTipoAlerta.Exclamacion,enumTipoSecuenciaBotones.Aceptar,(s,a)=>cboVendedor.Foco(0));
flag = false;
return;
}
else if(cboTrabajador.SelectedId==0)
{
CajaAlerta.Mostrar("Debe de indicar un Trabajador.",enumTipoAlerta.Exclamacion,enumTipoSecuenciaBotones.Aceptar,(s,a)=>cboTrabajador.Foco(0));
flag = false;
return;
}
else if(_cobradorObligatorio && cboCobrador.SelectedId==0)
{
CajaAlerta.Mostrar("Debe de indicar un Cobrador.",enumTipoAlerta.Exclamacion,enumTipoSecuenciaBotones.Aceptar,(s,a)=>cboCobrador.Foco(0));
flag = false;
return;
}
if(flag)
{
// Both buttons stay disabled while the request is pending, so neither can be clicked during it.
btnAceptar.IsEnabled = btnCancelar.IsEnabled = false;
AjaxRequest peticion = new AjaxRequest();
peticion.Uri = "Ventas/ActualizarComprobanteVendedorTrabajador";
peticion.Params = new Dictionary<string,object>{
																	{"idTrabajador",cboTrabajador.SelectedId},
																	{"idVendedor",cboVendedor.SelectedId},
																	{"idAtendio",cboAtendio.SelectedId},
																	{"idComprobante",_idComprobante},
																	{"entregarPorNuestraCuenta",chkEntregar.IsChecked},
																	{"idCobrador",cboCobrador.SelectedId}
																};
peticion.AjaxResponse = (s,a)=>{
// The result array is {true, seller, worker, attendant, delivery flag}; the collector id is not
// included.
Close();if(CerroVentana!=null)CerroVentana(new object[]{true,cboVendedor.SelectedId,cboTrabajador.SelectedId,cboAtendio.SelectedId,chkEntregar.IsChecked},new EventArgs());
};
peticion.Request();
}
}
}//Fin de la Clase.
}//Fin del Namespace.
