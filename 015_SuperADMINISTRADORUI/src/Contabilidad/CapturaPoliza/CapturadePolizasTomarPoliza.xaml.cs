/*
 * Popup for picking an accounting poliza: it lists polizas filtered by company, branch, year,
 * month tab and poliza type, and reports the chosen one's Id. The constructor stores the initial
 * filters and wires the combos so each change reruns the search, and a company change first
 * reloads that company's branches. When the popup's form completes, the controls are filled in a
 * fixed chain (company, branches, years, then branch, type and month tab) before the first search,
 * because branches and years arrive through callbacks. Clicking a row of kind 2 with a positive Id
 * raises SeleccionoPoliza with that Id as sender and closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Grid;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Common;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Configuracion;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class CapturadePolizasTomarPoliza : Popup
    {
        /// <summary>
        /// Raised once a row is picked; the sender carries the poliza Id and the EventArgs carry
        /// nothing.
        /// </summary>
        public event EventHandler SeleccionoPoliza;

        /// <summary>
        /// The four values only seed the filters; they reach the combos in the FormComplete chain
        /// set up on Loaded, and anio can change later through cboAnio.
        /// </summary>
        public CapturadePolizasTomarPoliza(int idEmpresa, int idSucursal, int idTipoPoliza  , int anio)
        {
            InitializeComponent();
            
            this.Loaded += CapturadePolizasTomarPoliza_Loaded;

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoPoliza = idTipoPoliza;
            _anio = anio;

            //Grids

            this.gridPolizas.InicioEdicion += gridPolizas_InicioEdicion;
            this.gridPolizas.DespuesEliminarRegistro += gridPolizas_DespuesEliminarRegistro;
            this.gridPolizas.FinEdicionCelda += gridPolizas_FinEdicionCelda;

            this.gridPolizas.TipoEntidadCaptura = typeof(CapturaPolizaTomar);
            this.gridPolizas.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaTomar);

            gridPolizas.RenglonClic += (s, a) =>
                                              {
                                                  // The grid passes the click kind as sender; only
                                                  // kind 2 is handled, and any other value is ignored.
                                                  int tipo = Convert.ToInt32(s);

                                                  switch (tipo)
                                                  {
                                                      case 2:
                                                          var poliza = (CapturaPolizaTomar)gridPolizas.ItemSeleccionado;
                                                          // Rows without a positive Id cannot be selected and
                                                          // leave the popup open.
                                                          if (poliza.Id > 0)
                                                          {
                                                              if (SeleccionoPoliza != null)
                                                                  SeleccionoPoliza(poliza.Id, new EventArgs());
                                                              this.Close();
                                                          }
                                                          break;

                                                  }
                                              };

           
            // Any change of month tab searches again, since BuscarPolizas reads the tab index
            // directly.
            tcMeses.SelectionChanged += (s, a) =>
                                            {
                                                BuscarPolizas();
                                            };


            cboEmpresa.ElementoSeleccionado += (s, a) =>
                                                   {
                                                       // The branch list depends on the company, so it is
                                                       // reloaded before focus moves to cboSucursal.
                                                       RecargarSucursal(cboEmpresa.SelectedId, (ss, aa) =>
                                                                                                   {
                                                                                                       cboSucursal.Foco(100);
                                                                                                   });
                                                   };
            cboTipoPoliza.ElementoSeleccionado += (s, a) =>
            {
                BuscarPolizas();
            };
            
            cboAnio.ElementoSeleccionado += (s, a) =>
                                                 {
                                                     // Copied into _anio first because BuscarPolizas
                                                     // sends _anio, not the combo value.
                                                     _anio = cboAnio.SelectedId;
                                                     BuscarPolizas();
                                                 };
        }

        void CapturadePolizasTomarPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            busy_poliza.IsBusy = true;
            // Without a PopupBase no FormComplete handler is attached, so the controls stay
            // unfilled and busy_poliza stays on.
            if (this.PopupBase != null)
            {

                this.PopupBase.RequestManager.FormComplete += (s, a) =>
                                             {
                                                 cboEmpresa.SelectedId = _idEmpresa;
                                                 // Branches are reloaded before the years are fetched
                                                 // so that cboSucursal already has its items when
                                                 // _idSucursal is selected further down this chain.
                                                 RecargarSucursal(_idEmpresa, (ss, aa) =>
                                                  {
                                                      Servicios.ServiciosCapturaPoliza.ObtenerAniosContabilidad((rs, ra) =>
                                                      {
                                                          _listAnios = (ListaConsultaGenerica)rs;
                                                          cboAnio.ItemsSource = _listAnios;
                                                          cboAnio.SelectedId = _anio;
                                                          // When the combo reports 0 after _anio is assigned
                                                          // and the list has items, the last listed item is
                                                          // used; for example, with three years returned the
                                                          // third is selected and also stored in _anio.
                                                          if (cboAnio.SelectedId == 0 && _listAnios.Count>0)
                                                          {
                                                              cboAnio.SelectedId = _listAnios[_listAnios.Count-1].Id;
                                                              _anio = cboAnio.SelectedId;
                                                          }
                                                          cboSucursal.SelectedId = _idSucursal;
                                                          cboTipoPoliza.SelectedId = _idTipoPoliza;
                                                          // BuscarPolizas sends this index as mes 13.
                                                          tcMeses.SelectedIndex = 12;
                                                          busy_poliza.IsBusy = false;
                                                          BuscarPolizas();
                                                      });
                                                  });
                                             };
            }
        }

        
        void gridPolizas_InicioEdicion(object sender, EventArgs e)
        {
        }

        void gridPolizas_DespuesEliminarRegistro(object sender, EventArgs e)
        {
          
        }

        void gridPolizas_FinEdicionCelda(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Reloads cboSucursal filtered to one company; the optional callback runs after the reload
        /// with a null sender.
        /// </summary>
        void RecargarSucursal(int idEmpresa, EventHandler callback = null)
        {
            this.cboSucursal.Recargar("entidad.Empresa.Id=" + idEmpresa, (s, a) =>
                                                                    {
                                                                        if (callback != null) callback(null, new EventArgs());
                                                                    }, null, "0");
            
        }

        /// <summary>
        /// Builds the filter from the current controls: mes is the tab index plus one (index 0
        /// gives 1, index 12 gives 13), and tipoPoliza is the combo's Text, not its Id.
        /// </summary>
        void BuscarPolizas()
        {
            var _parms = new Dictionary<string, object>();
            _parms.Add("idEmpresa", cboEmpresa.SelectedId);
            _parms.Add("idSucursal", cboSucursal.SelectedId);
            _parms.Add("anio", _anio);
            _parms.Add("mes", tcMeses.SelectedIndex+1);
            _parms.Add("tipoPoliza", cboTipoPoliza.Text);

            AjaxRequest _r = new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCapturasPolizaTomar",
                Params = _parms,
                AjaxResponse = (s, a) =>
                {
                    // busy_poliza is cleared only in this branch; a response with Error set
                    // changes neither the busy indicator nor the grid.
                    if (a.Error == null)
                    {
                        busy_poliza.IsBusy = false;
                        var data = (ListaCapturaPolizaTomar)JsonManager.ConvertJsonToObject(typeof(ListaCapturaPolizaTomar), a.Result);

                        // An empty result still gets one row reading "Sin Registros...", so the
                        // grid is not left blank.
                        if (data.Count == 0)
                        {
                            data.Add(new CapturaPolizaTomar { Concepto = "Sin Registros..." });
                        }

                        gridPolizas.FuenteDatos = data;
                    }
                }
            };
            _r.Request();
            // Set after the request is issued; the success branch of the response handler turns it
            // off.
            busy_poliza.IsBusy = true;
        }




        #region "Propiedades"
        /// <summary>
        /// Initial filter values from the constructor; only _anio is updated afterwards, by cboAnio
        /// and by the fallback to the last year.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoPoliza;
        private int _anio;
        /// <summary>
        /// Year list from ObtenerAniosContabilidad, kept so the last item can serve as the fallback
        /// year.
        /// </summary>
        private ListaConsultaGenerica _listAnios;
        #endregion

    }
}
