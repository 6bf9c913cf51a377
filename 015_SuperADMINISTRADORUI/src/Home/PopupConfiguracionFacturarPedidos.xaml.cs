/*
 * Edits the invoicing settings for orders of one company and branch: series, validity hours,
 * overdue-balance blocking and authorizing users. After the request manager's FormComplete fires,
 * the popup loads the stored configuration for the constructor's ids and fills the form, and
 * choosing another branch reloads the configuration for that pair. The combos cascade: company
 * filters branches, and company, branch and document type together filter series. Each reload runs
 * asynchronously and does its follow-up work in a callback. Accept validates the form, posts the
 * fields to the server and closes the popup when the response arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Home
{
	public partial class PopupConfiguracionFacturarPedidos : Popup
	{
        /// <summary>
        /// These are the company and branch to load first; they are read only by the
        /// BuscarConfiguracion call made after FormComplete.
        /// </summary>
        int _idEmpresa, _idSucusal;
		public PopupConfiguracionFacturarPedidos(int idEmpresa,int idSucursal)
		{
			// Required to initialize variables
			InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucusal = idSucursal;

            cboTipo.ElementoSeleccionado += new System.EventHandler(cboTipo_ElementoSeleccionado);

            cboEmpresa.ElementoSeleccionado += new System.EventHandler(
                (s, a) =>
                {
                    // The branch list is refiltered by the chosen company, and focus moves to it
                    // only after that reload finishes.
                    cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, aa) =>
                    {
                        cboSucursal.Foco();
                    });
                });

            cboSucursal.ElementoSeleccionado += new System.EventHandler(cboSucursal_ElementoSeleccionado);

            btnAceptar.Boton_Click += (s, a) => { Guardar(); };
            PopupBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
		}

        #region FunctionalMethods
        void cboSucursal_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            // The series list is emptied first so a series from the previous branch cannot stay
            // selected while the configuration for the new pair loads.
            cboSerie.ItemsSource = new ListaConsultaGenerica();
            cboSerie.SelectedId = 0;
            cboSerie.Text = "";
            BuscarConfiguracion(cboEmpresa.SelectedId,cboSucursal.SelectedId);
        }

        void cboTipo_ElementoSeleccionado(object sender, System.EventArgs e)
        {
            busy.IsBusy = true;
            // Series depend on company, branch and type together; busy stays on until the reload
            // callback runs.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                    cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipo.SelectedId), (sss, aaa) =>
            {
                busy.IsBusy = false;
                // When exactly one series exists it is picked automatically and focus jumps to
                // Accept; with zero or several, the user must choose.
                if (((dynamic)cboSerie.ItemsSource).Count == 1)
                {
                    cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                    btnAceptar.Foco();
                }
                else
                {
                    cboSerie.Foco();
                }
            });
        }

        void RequestManager_FormComplete(object sender, System.EventArgs e)
        {
            // Toggling this checkbox enables or disables the overdue-days box and the first
            // authorizer together.
            chkNoFacturar.Click += (s, a) =>
            {
                DesHabilitarControles(chkNoFacturar.IsChecked);
            };

            BuscarConfiguracion(_idEmpresa, _idSucusal);
        }

        void BuscarConfiguracion(int idEmpresa,int idSucursal)
        {
            busy.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Home/ObtenerConfiguracionFacturarPedidosVigentes",
                Params = new Dictionary<string, dynamic>()
                {
                    {"idEmpresa",idEmpresa},
                    {"idSucursal",idSucursal},
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty result means no stored configuration, so only company and branch
                    // are preselected and the overdue controls are disabled; other fields keep
                    // whatever they held.
                    if (string.IsNullOrEmpty(a.Result))
                    {
                        busy.IsBusy = false;
                        cboEmpresa.SelectedId = idEmpresa;
                        DesHabilitarControles(false);
                        cboSucursal.Recargar("entidad.Empresa.Id = " + idEmpresa, (ss, aa) =>
                        {
                            cboSucursal.SelectedId = idSucursal;
                            cboTipo.Foco();
                        });
                    }
                    else
                    {
                        var conf = (ConfiguracionPedidosVigentes)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPedidosVigentes), a.Result);
                        txtHorasVigencia.Text = conf.HoraMinimaMarcarRojo.ToString();
                        cboEmpresa.SelectedId = conf.IdEmpresa;
                        chkNoFacturar.IsChecked = conf.NoFacturarConSaldoVencido;
                        DesHabilitarControles(conf.NoFacturarConSaldoVencido);
                        txtNumeroDias.Text = conf.NumeroDiasSaldoVencido.ToString();
                        chkNoTomarVigencia.IsChecked = conf.NoTomarHorasVigencia;
                        chkSeleccionarSerie.IsChecked = conf.SeleccionarSerieAlFacturar;

                        if (conf.UsuarioAutoriza != null)
                            cboAutoriza.SelectedId = conf.UsuarioAutoriza.Id;
                        if (conf.UsuarioAutoriza2 != null)
                            cboAutoriza2.SelectedId = conf.UsuarioAutoriza2.Id;

                        // Selections are applied in dependency order: the branch is set only after
                        // the branch list reloads, then the type, then the series list reloads
                        // with the stored ids and its text is set. busy clears only at the end of
                        // this chain.
                        cboSucursal.Recargar("entidad.Empresa.Id = "+conf.IdEmpresa, (ss, aa) =>
                        {
                            cboSucursal.SelectedId = conf.IdSucursal;
                            cboTipo.SelectedId = conf.IdTipoComprobante;
                            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                                conf.IdEmpresa, conf.IdSucursal, conf.IdTipoComprobante), (sss, aaa) =>
                            {
                                busy.IsBusy = false;
                                cboSerie.Text = conf.Serie;
                                btnAceptar.Foco();
                            });
                        });
                    }
                }
            }.Request();            
        }

        /// <summary>
        /// True enables here: the argument goes straight to Habilitar of txtNumeroDias and
        /// cboAutoriza, and cboAutoriza2 is not affected.
        /// </summary>
        void DesHabilitarControles(bool habilitar)
        {
            txtNumeroDias.Habilitar = cboAutoriza.Habilitar = habilitar;
        }

        void Guardar()
        {
            // Nothing is sent when Tools.ValidarControles returns false.
            if (Tools.ValidarControles(busy))
            {
                new AjaxRequest()
                {
                    // Blank numeric boxes are sent as "0", and the series is sent as the combo's
                    // text rather than an id; the popup closes on any response without inspecting
                    // it.
                    Uri = "Home/GuardarConfiguracionPedidoVigente",
                    Params = new Dictionary<string, dynamic>()
                    {
                        {"idEmpresa",cboEmpresa.SelectedId},
                        {"idSucursal",cboSucursal.SelectedId},
                        {"idTipo",cboTipo.SelectedId},
                        {"serie",cboSerie.Text},
                        {"horasVigencia",string.IsNullOrEmpty(txtHorasVigencia.Text)?"0":txtHorasVigencia.Text},
                        {"noFacturarVencido",chkNoFacturar.IsChecked},
                        {"numeroDiasSaldosVencido",string.IsNullOrEmpty(txtNumeroDias.Text)?"0":txtNumeroDias.Text},
                        {"idUsuarioAutoriza",cboAutoriza.SelectedId},
                        {"seleccionarSerie",chkSeleccionarSerie.IsChecked},
                        {"noTomarVigencia",chkNoTomarVigencia.IsChecked},
                        {"idUsuarioAutoriza2",cboAutoriza2.SelectedId}
                    },
                    AjaxResponse = (s, a) => { Close(); }
                }.Request();
            }
        }
        #endregion
    }
}
