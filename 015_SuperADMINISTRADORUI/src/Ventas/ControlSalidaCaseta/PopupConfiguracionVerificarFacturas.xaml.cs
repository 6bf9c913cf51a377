/*
 * Lets the user view and edit three invoice-verification settings for one company and branch. On
 * load it fetches the stored settings and fills two check boxes and a text box. On accept it sends
 * the same three keys back and then closes. The company and branch ids passed to the constructor
 * go with both requests, so the popup reads and writes one company/branch pair. Button handlers
 * are wired in the Loaded handler, just before the fetch starts.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class PopupConfiguracionVerificarFacturas : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Company and branch ids sent with both the read and the save request; they stay zero
        /// until the constructor sets them.
        /// </summary>
        int _idEmp = 0;
        int _idSuc = 0;

        public PopupConfiguracionVerificarFacturas(int idEmp, int idSuc)
        {
            this.InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(PopupConfiguracionGuias_Loaded);
            _idEmp = idEmp;
            _idSuc = idSuc;
        }

        void PopupConfiguracionGuias_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnAceptar.Boton_Click += (s, a) =>
            {
                this.GrabarConfiguracion();
            };

            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);

            this.ObtenerConfiguracionPorEmpresaSucursal(); 
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a key/value list from the controls and posts it as JSON, with
        /// bGuardarEmpresaSucursal set so it is stored for this company and branch; the popup
        /// closes only when the response arrives.
        /// </summary>
        private void GrabarConfiguracion()
        {
            ListaConfiguracionGlobal diversos = new ListaConfiguracionGlobal();

            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVerificaFactFocoFolio",
                Valor = this.chkFocoFolio.IsChecked.ToString()
            });
            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVerificaCompCargar",
                Valor = this.txtCompCargar.Text
            });
            // This value is lowercased ("true"/"false") while the first keeps the case ToString
            // gives; both are read back with bool.Parse, which ignores case.
            diversos.Add(new ConfiguracionGlobal()
            {
                Campo = "DiversosVerificaClienteLlevaFact",
                Valor = this.chkPermitirSalidaNoCliente.IsChecked.ToString().ToLower()
            });
            
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Configuracion/GuardarDiversosSL";
            r.Params = new Dictionary<string, object>();
            r.Params.Add("diversos", JsonManager.ConvertObjectToJSON(diversos));
            r.Params.Add("bGuardarEmpresaSucursal", true);
            r.Params.Add("idEmp", this._idEmp);
            r.Params.Add("idSuc", this._idSuc);
            // The handler does not inspect the result; any response closes the popup.
            r.AjaxResponse += (s, a) =>
            {
                this.Close();
            };
            r.Request();
        }

        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            r.Params = new Dictionary<string, object>();
            r.Params.Add("idEmp", this._idEmp);
            r.Params.Add("idSuc", this._idSuc);
            r.AjaxResponse += (s, a) =>
            {
                // Unknown keys are ignored, and a key missing from the result leaves its control
                // at its default; a stored boolean value that bool.Parse cannot read throws here.
                ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                if (lista.Count > 0)
                {
                    foreach (ConfiguracionGlobal g in lista)
                    {
                        if (g.Campo == "DiversosVerificaFactFocoFolio")
                        {
                            this.chkFocoFolio.IsChecked = bool.Parse(g.Valor);
                        }
                        if (g.Campo == "DiversosVerificaCompCargar")
                        {
                            this.txtCompCargar.Text = g.Valor;
                        }
                        if (g.Campo == "DiversosVerificaClienteLlevaFact")
                        {
                            this.chkPermitirSalidaNoCliente.IsChecked = bool.Parse(g.Valor);
                        }
                    }
                }
                // Focus goes to the accept button whether or not any setting was found.
                this.btnAceptar.Foco(250);

            };
            r.Request();
        }

    }
}
