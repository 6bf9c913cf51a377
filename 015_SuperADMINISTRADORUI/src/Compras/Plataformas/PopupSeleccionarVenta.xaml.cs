/*
 * A popup where the user picks a company, branch, voucher type and series, types a folio, and
 * looks up a matching sale on the server. When the form finishes loading, the company id given to
 * the constructor is preselected and its branches are loaded. Picking a company reloads branches,
 * and picking a voucher reloads series filtered by all three selections. Aceptar sends the search
 * and hands an uncancelled Venta back as the sender of CerroVentana. Cancelar closes the popup and
 * raises the event with a null sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
public partial class PopupSeleccionarVenta : Popup
{
/// <summary>
/// Company id from the constructor, applied to cboEmpresa only when the form completes.
/// </summary>
private int _idEmpresa;

public event EventHandler CerroVentana;

public PopupSeleccionarVenta(int idEmpresa)
{
InitializeComponent();

_idEmpresa = idEmpresa;

PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);

btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
// A null sender marks cancellation, while a found sale arrives as the sender from the Aceptar
// path.
btnCancelar.Boton_Click += (s, a) => { this.Close(); CerroVentana(null, new EventArgs()); };

cboComprobante.ElementoSeleccionado += (s, a) =>
{
    busy.IsBusy = true;

    // The filter joins the current company, branch and voucher ids, so all three must already be
    // selected for the series list to match.
    cboSerie.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId + " and entidad.Sucursal.Id = " + cboSucursal.SelectedId + " and entidad.TipoComprobante.Id = " + cboComprobante.SelectedId, (ss, aa) =>
    {
        busy.IsBusy = false;

        cboSerie.Text = "";

        ListaConsultaGenerica lstV = (ListaConsultaGenerica)cboSerie.ItemsSource;

        // With zero series focus returns to the voucher; with exactly one it is chosen
        // automatically and focus skips to the folio; with several the user picks from cboSerie.
        if (lstV.Count == 0)
        {
            CajaAlerta.Mostrar("No se encontraron series.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
            {
                cboComprobante.Foco(1);
            });
        }
        else if (lstV.Count == 1)
        {
            cboSerie.SelectedId = lstV[0].Id;
            txtFolioBuscar.Foco(1);
        }
        else
        {
            cboSerie.Foco(1);
        }

    }, null, "0");

    txtFolioBuscar.Foco(1);
};
}

void btnAceptar_Boton_Click(object sender, EventArgs e)
{
    // The click does nothing unless the folio parses to a positive number and all four combos have
    // a positive id, so a folio of "0" sends no request.
    if (!string.IsNullOrEmpty(txtFolioBuscar.Text) && long.Parse(txtFolioBuscar.Text) > 0 &&
        cboEmpresa.SelectedId > 0 && cboSucursal.SelectedId > 0 && cboComprobante.SelectedId > 0 && cboSerie.SelectedId > 0)
    {
        busy.IsBusy = true;

        new AjaxRequest()
        {
            Uri = "Ventas/BuscarVentaPorParametrosCompleta",
            Params = new Dictionary<string, object>() {
                { "empresa", cboEmpresa.SelectedId },
                { "sucursal", cboSucursal.SelectedId },
                { "comprobante", cboComprobante.SelectedId },
                { "serie", cboSerie.Text },
                { "folio", txtFolioBuscar.Text }
                },
            AjaxResponse = (s, a) =>
            {
                busy.IsBusy = false;

                // A response containing "ERROR|" and an empty response both end in the same
                // not-found alert.
                if (a.Result.IndexOf("ERROR|") == -1)
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var oEntidad = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), a.Result);

                        // A sale with a cancellation date is rejected; only an uncancelled one is
                        // returned, and the event fires before the popup closes.
                        if (oEntidad.FechaCancelacion == null)
                        {
                            CerroVentana(oEntidad, new EventArgs());
                            this.Close();
                        }
                        else
                        {
                            CajaAlerta.Mostrar("El comprobante seleccionado se encuentra cancelado, verifique.", enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                txtFolioBuscar.Foco(1);
                            });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se encontró el comprobante, verifique.", enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            txtFolioBuscar.Foco(1);
                        });
                    }
                }
                else
                {

                    CajaAlerta.Mostrar("No se encontró el comprobante, verifique.", enumTipoAlerta.Incorrecto, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        txtFolioBuscar.Foco(1);
                    });
                }
            }
        }.Request();
    }
}

/// <summary>
/// Filters branches by the newly chosen company and moves focus to the branch combo.
/// </summary>
void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
{
    cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, aa) =>
    {
        cboSucursal.Foco(50);
    }, null, "0");
}

/// <summary>
/// Runs the same branch reload as a company selection, so the preselected company gets its branch
/// list too.
/// </summary>
void RequestManager_FormComplete(object sender, EventArgs e)
{
    cboEmpresa.SelectedId = _idEmpresa;

    cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, aa) =>
    {
        cboSucursal.Foco(50);
    }, null, "0");
}
}
}
