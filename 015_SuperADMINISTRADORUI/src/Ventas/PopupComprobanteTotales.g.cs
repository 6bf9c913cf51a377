#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Ventas {
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    public partial class PopupComprobanteTotales : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_totales_comprobante;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal System.Windows.Controls.Grid grid1;
        
        internal System.Windows.Controls.TextBlock textBlock1;
        
        internal System.Windows.Controls.TextBlock textBlock2;
        
        internal System.Windows.Controls.TextBlock textBlock3;
        
        internal System.Windows.Controls.Image image1;
        
        internal System.Windows.Controls.Image image2;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtAumentar;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtDescuentoPorcentaje;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtImporteDescuento;
        
        internal VelleLio.Silverlight.Controls.Etiqueta lblAmortizado;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtAmortizado;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkAgregarAmortizacionCero;
        
        internal VelleLio.Silverlight.Controls.CajaCheck chkPorImporte;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta2;
        
        internal VelleLio.Silverlight.Controls.CajaTexto txtRetencion;
        
        internal System.Windows.Controls.TextBlock lblTotalIvaExento;
        
        internal System.Windows.Controls.TextBlock lblTotalIvaTasaCero;
        
        internal System.Windows.Controls.TextBlock lblTotalGrabaIvaTrasladado;
        
        internal System.Windows.Controls.TextBlock lblTotalGrabaIepsTrasladado;
        
        internal System.Windows.Controls.TextBlock lblTotalGrabaILT;
        
        internal System.Windows.Controls.TextBlock lblTotalGrabaIsrRetenido;
        
        internal System.Windows.Controls.TextBlock lblTotalGrabaIvaRetenido;
        
        internal System.Windows.Controls.TextBlock lblPorcIvaTrasladado;
        
        internal System.Windows.Controls.TextBlock lblPorcIepsTrasladado;
        
        internal System.Windows.Controls.TextBlock lblPorcILT;
        
        internal System.Windows.Controls.TextBlock lblPorcIsrRetenido;
        
        internal System.Windows.Controls.TextBlock lblPorcIvaRetenido;
        
        internal System.Windows.Controls.TextBlock lblTotalIvaTrasladado;
        
        internal System.Windows.Controls.TextBlock lblTotalIepsTrasladado;
        
        internal System.Windows.Controls.TextBlock lblTotalILT;
        
        internal System.Windows.Controls.TextBlock lblTotalIsrRetenido;
        
        internal System.Windows.Controls.TextBlock lblTotalIvaRetenido;
        
        internal System.Windows.Controls.TextBlock lblTotalDocumento;
        
        internal VelleLio.Silverlight.Controls.Etiqueta etiqueta1;
        
        internal System.Windows.Controls.Image IVAcentavoMenos;
        
        internal System.Windows.Controls.Image IVAcentavoMas;
        
        internal System.Windows.Controls.Image IEPScentavoMenos;
        
        internal System.Windows.Controls.Image IEPScentavoMas;
        
        internal System.Windows.Controls.Image ILTcentavoMenos;
        
        internal System.Windows.Controls.Image ILTcentavoMas;
        
        internal System.Windows.Controls.Image ISRcentavoMenos;
        
        internal System.Windows.Controls.Image ISRcentavoMas;
        
        internal System.Windows.Controls.Image IVARcentavoMenos;
        
        internal System.Windows.Controls.Image IVARcentavoMas;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptar;
        
        internal VelleLio.Silverlight.Controls.Boton btnCancelar;
        
        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Silverlight.Build.Tasks", "4.0.50401.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Ventas/PopupComprobanteTotales.xaml", System.UriKind.Relative));
            this.busy_totales_comprobante = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_totales_comprobante")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.grid1 = ((System.Windows.Controls.Grid)(this.FindName("grid1")));
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock1")));
            this.textBlock2 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock2")));
            this.textBlock3 = ((System.Windows.Controls.TextBlock)(this.FindName("textBlock3")));
            this.image1 = ((System.Windows.Controls.Image)(this.FindName("image1")));
            this.image2 = ((System.Windows.Controls.Image)(this.FindName("image2")));
            this.txtAumentar = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtAumentar")));
            this.txtDescuentoPorcentaje = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtDescuentoPorcentaje")));
            this.txtImporteDescuento = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtImporteDescuento")));
            this.lblAmortizado = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblAmortizado")));
            this.txtAmortizado = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtAmortizado")));
            this.chkAgregarAmortizacionCero = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkAgregarAmortizacionCero")));
            this.chkPorImporte = ((VelleLio.Silverlight.Controls.CajaCheck)(this.FindName("chkPorImporte")));
            this.etiqueta2 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta2")));
            this.txtRetencion = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtRetencion")));
            this.lblTotalIvaExento = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalIvaExento")));
            this.lblTotalIvaTasaCero = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalIvaTasaCero")));
            this.lblTotalGrabaIvaTrasladado = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalGrabaIvaTrasladado")));
            this.lblTotalGrabaIepsTrasladado = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalGrabaIepsTrasladado")));
            this.lblTotalGrabaILT = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalGrabaILT")));
            this.lblTotalGrabaIsrRetenido = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalGrabaIsrRetenido")));
            this.lblTotalGrabaIvaRetenido = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalGrabaIvaRetenido")));
            this.lblPorcIvaTrasladado = ((System.Windows.Controls.TextBlock)(this.FindName("lblPorcIvaTrasladado")));
            this.lblPorcIepsTrasladado = ((System.Windows.Controls.TextBlock)(this.FindName("lblPorcIepsTrasladado")));
            this.lblPorcILT = ((System.Windows.Controls.TextBlock)(this.FindName("lblPorcILT")));
            this.lblPorcIsrRetenido = ((System.Windows.Controls.TextBlock)(this.FindName("lblPorcIsrRetenido")));
            this.lblPorcIvaRetenido = ((System.Windows.Controls.TextBlock)(this.FindName("lblPorcIvaRetenido")));
            this.lblTotalIvaTrasladado = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalIvaTrasladado")));
            this.lblTotalIepsTrasladado = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalIepsTrasladado")));
            this.lblTotalILT = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalILT")));
            this.lblTotalIsrRetenido = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalIsrRetenido")));
            this.lblTotalIvaRetenido = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalIvaRetenido")));
            this.lblTotalDocumento = ((System.Windows.Controls.TextBlock)(this.FindName("lblTotalDocumento")));
            this.etiqueta1 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta1")));
            this.IVAcentavoMenos = ((System.Windows.Controls.Image)(this.FindName("IVAcentavoMenos")));
            this.IVAcentavoMas = ((System.Windows.Controls.Image)(this.FindName("IVAcentavoMas")));
            this.IEPScentavoMenos = ((System.Windows.Controls.Image)(this.FindName("IEPScentavoMenos")));
            this.IEPScentavoMas = ((System.Windows.Controls.Image)(this.FindName("IEPScentavoMas")));
            this.ILTcentavoMenos = ((System.Windows.Controls.Image)(this.FindName("ILTcentavoMenos")));
            this.ILTcentavoMas = ((System.Windows.Controls.Image)(this.FindName("ILTcentavoMas")));
            this.ISRcentavoMenos = ((System.Windows.Controls.Image)(this.FindName("ISRcentavoMenos")));
            this.ISRcentavoMas = ((System.Windows.Controls.Image)(this.FindName("ISRcentavoMas")));
            this.IVARcentavoMenos = ((System.Windows.Controls.Image)(this.FindName("IVARcentavoMenos")));
            this.IVARcentavoMas = ((System.Windows.Controls.Image)(this.FindName("IVARcentavoMas")));
            this.btnAceptar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptar")));
            this.btnCancelar = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCancelar")));
        }
    }
}

#pragma warning restore 1591
