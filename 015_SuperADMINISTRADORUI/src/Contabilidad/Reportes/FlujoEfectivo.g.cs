#pragma warning disable 1591


namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Interop;
    using System.Windows.Media.Animation;
    
    
    public partial class FlujoEfectivo : VelleLio.Silverlight.Controls.PaginaBase {
        
        internal System.Windows.Controls.BusyIndicator busy_balance;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtNombreReporte;
        
        internal VelleLio.Silverlight.Controls.ComboText cfFechaDesde;
        
        internal VelleLio.Silverlight.Controls.ComboText cfFechaHasta;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtAnio;
        
        internal VelleLio.Silverlight.Controls.ComboText cboContenido;
        
        internal VelleLio.Silverlight.Controls.ComboText cboOrdenadoPrimeroPor;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkEmpresa;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkSucursal;
        
        internal VelleLio.Silverlight.Controls.ComboText cboNumeroNivelImprimir;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkConcepto;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkCuenta;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroEmpresa;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtFiltroSucursal;
        
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlFiltroLineas txtFiltroCuentas;
        
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlFiltroLineas txtFiltroCentros;
        
        internal SuperADMINISTRADOR.UI.Catalagos.ctrlPredefinidoPantallaImpresion ctrlPredefinidoImp;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Contabilidad/Reportes/FlujoEfectivo.xaml", System.UriKind.Relative));
            this.busy_balance = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_balance")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.txtNombreReporte = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtNombreReporte")));
            this.cfFechaDesde = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cfFechaDesde")));
            this.cfFechaHasta = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cfFechaHasta")));
            this.txtAnio = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtAnio")));
            this.cboContenido = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboContenido")));
            this.cboOrdenadoPrimeroPor = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboOrdenadoPrimeroPor")));
            this.chkEmpresa = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkEmpresa")));
            this.chkSucursal = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkSucursal")));
            this.cboNumeroNivelImprimir = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboNumeroNivelImprimir")));
            this.chkConcepto = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkConcepto")));
            this.chkCuenta = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkCuenta")));
            this.txtFiltroEmpresa = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroEmpresa")));
            this.txtFiltroSucursal = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFiltroSucursal")));
            this.txtFiltroCuentas = ((SuperADMINISTRADOR.UI.Catalagos.ctrlFiltroLineas)(this.FindName("txtFiltroCuentas")));
            this.txtFiltroCentros = ((SuperADMINISTRADOR.UI.Catalagos.ctrlFiltroLineas)(this.FindName("txtFiltroCentros")));
            this.ctrlPredefinidoImp = ((SuperADMINISTRADOR.UI.Catalagos.ctrlPredefinidoPantallaImpresion)(this.FindName("ctrlPredefinidoImp")));
        }
    }
}

#pragma warning restore 1591
