/*
 * Collects a company, a month and a year, sends them to the server endpoint, and opens the report
 * viewer once the server answers. The constructor fills the month combo and defaults the month and
 * year to the previous month. The Loaded handler sets up the host page and wires the button,
 * help-link and form-complete handlers. The form-complete handler either focuses the company combo
 * or auto-selects its single entry. The Accept handler validates the three inputs in order before
 * posting them, and the _imprimiendo flag lets only one help popup be open at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.ListViewResources;
using Divelements.GalleryLayout;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Common.Infoboxes;
using VelleLio.Silverlight.Controls.Proveedores;
using System.Windows.Browser;
using System.Windows.Threading;
using VelleLio.SuperCALCULADORA;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class DelaracionFormulario35 : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Resolved again on every access through AdministradorPersistencia.ObtenerPadre with this
        /// control, so each use in the Loaded handler repeats the lookup.
        /// </summary>
        private PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        private Home.Principal Principal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }

        /// <summary>
        /// Set while the help popup is open and cleared when it closes, so repeated clicks on the
        /// help link do not stack popups.
        /// </summary>
        private bool _imprimiendo = false;

        #endregion

        #region Constructor
        public DelaracionFormulario35()
        {
            InitializeComponent();
            
            // Host-page setup waits for Loaded, while the month list is filled right away in the
            // constructor.
            Loaded += new RoutedEventHandler(DelaracionFormulario35_Loaded);
            CargarComboMeses();
        }

        private void DelaracionFormulario35_Loaded(object sender, RoutedEventArgs e)
        {
            #region Barra de Botones
            Pbase.Titulo = "AUXILIAR PARA DECLARACIÓN INFORMATIVA DE OPERACIONES SUPERIORES A $100,000.00";
            Pbase.OcultarImprimir();
            Pbase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            
            Pbase.AyudaPagina = "Ayuda09-11Fiscal-AuxiliarDeclaracionOperaciones.htm";
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            lblAyuda.Hipervinculo_onClick += new EventHandler(lblAyuda_Hipervinculo_onClick);
            cboEmpresa.Hipervinculo_onClick += delegate { Principal.AbrirPantalla("Empresas"); };
            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            #endregion

            
        }

        

        void lblAyuda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Ignores the click while a popup from an earlier click is still open.
            if ( _imprimiendo == true)
                return;

            _imprimiendo = true;
            PopupAyudaDeclaracionFormulario35 pParametros = new PopupAyudaDeclaracionFormulario35();
            pParametros.Closed += delegate { _imprimiendo = false; };
            pParametros.Show();
        }

        #endregion

        #region Eventos

         /// <summary>
         /// Checks run in a fixed order (company, month, year), and only the first failure is
         /// reported. Its alert moves focus to the offending field once accepted.
         /// </summary>
         private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
             if ( cboEmpresa.SelectedId == 0 )
             {
                 CajaAlerta.Mostrar("Debe de indicar una Empresa", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => cboEmpresa.Foco(40));
                 return;
             }

             if ( cboMes.SelectedId == 0 )
             {
                 CajaAlerta.Mostrar("Debe de indicar un Mes", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => cboMes.Foco(40));
                 return;
             }

             // Only emptiness is checked; the year text is sent to the server as typed, as a
             // string.
             if ( string.IsNullOrEmpty(txtAnio.Text) )
             {
                 CajaAlerta.Mostrar("Debe de indicar al Año", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) => txtAnio.Foco(40));
                 return;
             }

             // The busy indicator stays on until the response callback clears it.
             busy.IsBusy = true;
             AjaxRequest request = new AjaxRequest();
             request.Uri = "Fiscal/GuardarParametrosVentasMayoresCienMil";
             // The month goes out twice, as its number and as its display name, for example 3 and
             // "Marzo".
             request.Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresa.SelectedId }, { "mes", cboMes.SelectedId }, { "anio", txtAnio.Text }, { "nombreMes", cboMes.SelectedItem.Nombre } };
             request.AjaxResponse = delegate
             {
                 busy.IsBusy = false;
                 Tools.AbrirVisualizadorReporte(true);
             };

             request.Request();
        }

        /// <summary>
        /// The else branch also runs when the combo has zero records, and it still assigns the cast
        /// result of ObtenerPrimerId.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (cboEmpresa.NumeroRegistros > 1)             //si el combo tiene mas de 1 registro, entonces hay que seleccionar
                cboEmpresa.Foco(1);
            else
            {                                               //si el combo tiene 1 registro, seleccionar automaticamente
                cboEmpresa.SelectedId = (int)cboEmpresa.ObtenerPrimerId();
                cboMes.Foco(10);
            }
        }

        

        #endregion

        #region Otros
        
        /// <summary>
        /// Builds one combo entry whose ClaveNombre joins key and name with a space; clave 3 with
        /// "Marzo" gives "3 Marzo".
        /// </summary>
        private VelleLio.Silverlight.Controls.Core.ConsultaGenerica obtenerConsultaGenerica(int id, int clave, string nombre)
        {
            return new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Clave = clave.ToString(),
                ClaveNumero = clave,
                ClaveNombre = string.Format("{0} {1}", clave, nombre),
                Id = id,
                Nombre = nombre
            };
        }

        private void CargarComboMeses()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista;

            lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();


            // Ids match month numbers 1 to 12, the same range as DateTime.Month, so the default
            // below can select a month by its id.
            lista.Add(obtenerConsultaGenerica(1, 1, "Enero"));
            lista.Add(obtenerConsultaGenerica(2, 2, "Febrero"));
            lista.Add(obtenerConsultaGenerica(3, 3, "Marzo"));
            lista.Add(obtenerConsultaGenerica(4, 4, "Abril"));
            lista.Add(obtenerConsultaGenerica(5, 5, "Mayo"));
            lista.Add(obtenerConsultaGenerica(6, 6, "Junio"));
            lista.Add(obtenerConsultaGenerica(7, 7, "Julio"));
            lista.Add(obtenerConsultaGenerica(8, 8, "Agosto"));
            lista.Add(obtenerConsultaGenerica(9, 9, "Septiembre"));
            lista.Add(obtenerConsultaGenerica(10, 10, "Octubre"));
            lista.Add(obtenerConsultaGenerica(11, 11, "Noviembre"));
            lista.Add(obtenerConsultaGenerica(12, 12, "Diciembre"));

            cboMes.ItemsSource = lista;
            // Both defaults come from the same previous-month date. In January this gives month 12
            // with the year before, so the month and year stay consistent. The month is set
            // through a one-shot timer rather than directly.
            Tools.TimerUnaSolaVez(50, delegate { cboMes.SelectedId = DateTime.Today.AddMonths(-1).Month; });
            txtAnio.Text = DateTime.Today.AddMonths(-1).Year.ToString();
            
        }
        
        #endregion
    }
}
