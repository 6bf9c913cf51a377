/*
 * Popup that lets the user pick an accounting account in the level control and then loads that
 * account's accounting movements for a given company, branch and date range. Loading wires the
 * close and proceed handlers and rebuilds the account structure, optionally preselecting the
 * account tied to a print line. Proceeding posts the filters to the server, keeps the returned
 * list, marks the result as accepted and closes. On close, CerroPopup gets the list as JSON in its
 * sender argument, or an empty string when the popup closes without a result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Produccion;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Tesoreria;
using SuperCALCULADORA.CONTABILIDAD;
namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class PopupImportarMovContabilidad : Popup
    {
        ListaConciliacionBancaria lista = new ListaConciliacionBancaria();
        private int _idEmpresa;
        private int _idSucursal;      
        private string _fInicio;
        private string _fFin;
        private string _lineaImpresion;
        private bool _soloSucursal;
        /// <summary>
        /// Subscribers read the payload from the sender argument, which holds a JSON string, not
        /// the popup.
        /// </summary>
        public new event EventHandler CerroPopup;
        /// <summary>
        /// Set only after the server reply, so closing before that reports an empty result.
        /// </summary>
        private bool SelAceptar = false;
        public PopupImportarMovContabilidad(int idEmp, int idSuc, string fechaInicio,string fechaFin, string lineaImpresion, bool soloSucursal)
        {
            InitializeComponent();
            // Turned off before loading so the control only fills through RecargarNivel; Loaded
            // sets it again after the reload starts.
            ctrlNivel.AutoCargar = false;
            this._idEmpresa = idEmp;
            this._idSucursal = idSuc;       
            this._fInicio = fechaInicio;
            this._fFin = fechaFin;
            this._lineaImpresion = lineaImpresion;
            this._soloSucursal = soloSucursal;
            this.Loaded += new RoutedEventHandler(PopupResumenConcepto_Loaded);
        }

        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        private void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            this.Closed += new EventHandler(PopupImportacionRegistroASCII_Closed);
            this.btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            this.RecargarNivel(this._idEmpresa, this._idSucursal);
            ctrlNivel.AutoCargar = false;
            this.ctrlNivel.PerdioFocoUltimoNivel += new EventHandler(ctrlNivel_PerdioFocoUltimoNivel);
        }

        void ctrlNivel_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            btnProceder.Foco();
        }
     
        private void ObtenerMovimientosDeConta()
        {
            busy_cuenta_contable.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerMovimientosDeConta",
                Params = new Dictionary<string, object>()
                {
                    { "idEmp",  this._idEmpresa },
                    { "idSuc",  this._idSucursal },
                    { "fechaInicio", this._fInicio },
                    { "fechaFin", this._fFin },
                    { "soloSucursal", (this._soloSucursal)?1:0 },
                    { "idCuenta", this.ctrlNivel.ObtenerIdSeleccionado()}
                },
                AjaxResponse = (o, a) =>
                {
                    busy_cuenta_contable.IsBusy = false;                                         
                    lista = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), a.Result);                                   
                    SelAceptar = true;
                    // Closing raises Closed, which forwards the list through CerroPopup.
                    this.Close();
                }
            }.Request();
        }
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            ObtenerMovimientosDeConta();
        }
        private void PopupImportacionRegistroASCII_Closed(object sender, EventArgs e)
        {
            if (this.SelAceptar)
            {
                if (CerroPopup != null)
                {
                        CerroPopup(JsonManager.ConvertObjectToJSON(lista), new EventArgs());
                }
            }
            else
            {
                if (CerroPopup != null)
                {
                    CerroPopup("", new EventArgs());
                }
            }
        }
        /// <summary>
        /// Rebuilds the account tree for one company and branch, e.g. 3 and 5 give the filter
        /// "Empresa.Id=3 and Sucursal.Id=5". With a print line, it then looks up that line's
        /// account and selects it, focusing level 1 only when foco is true. Without one, it always
        /// focuses level 1.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal, bool foco = false)
        {
            ctrlNivel.IdEmpresa = idEmpresa;
            ctrlNivel.IdSucursal = idSucursal;
            ctrlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            ctrlNivel.ReiniciarEstructura((s, a) =>
            {
                if (!string.IsNullOrEmpty(_lineaImpresion))
                {
                    ServiciosCuentaContable.ObtenerCuentaContableComboPorLineaImpresion(this._idEmpresa, this._lineaImpresion, (aa, ss) =>
                    {
                        busy_cuenta_contable.IsBusy = false;
                        if (aa != null)
                        {
                            ctrlNivel.ObtenerLineaPorId(((CuentaContableCombo)aa).Id, false);
                        }
                        if(foco) ctrlNivel.ObtenerControlPorNivel(1).Foco(100);
                    });
                    // Set after the lookup starts and cleared in its callback, so the indicator
                    // covers the account lookup.
                    busy_cuenta_contable.IsBusy = true;
                }
                else
                {
                    busy_cuenta_contable.IsBusy = false;
                    ctrlNivel.ObtenerControlPorNivel(1).Foco(100);
                }
            });
            // Shows busy while the structure reloads; each branch of the callback above clears or
            // re-sets it.
            busy_cuenta_contable.IsBusy = true;
        }
    }
}
