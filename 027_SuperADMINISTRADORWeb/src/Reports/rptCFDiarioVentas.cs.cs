using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptCFDiarioVentas.
    /// </summary>
    public partial class rptCFDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {
        #region Variables

        private string _nombreEmpresa;
        private rptDiarioCFUI _parametros;
        private Boolean _esDiario, _tieneIEPS, _tieneISRRetenido, _tieneIVARetenido, _tieneImpLocTrasladado, _tieneImpLocRetenido, _esTotales;

        private int _countComprobanteEstadoSAT = 0;
        private decimal _sumComprobanteEstadoSAT_Subtotal = 0;
        private decimal _sumComprobanteEstadoSAT_IEPS = 0;
        private decimal _sumComprobanteEstadoSAT_IVA = 0;
        private decimal _sumComprobanteEstadoSAT_ISRRetenido = 0;
        private decimal _sumComprobanteEstadoSAT_IVARetenido = 0;
        private decimal _sumComprobanteEstadoSAT_ImpLocTrasladado = 0;
        private decimal _sumComprobanteEstadoSAT_ImpLocRetenido = 0;
        private decimal _sumComprobanteEstadoSAT_Total = 0;

        private int _countComprobanteTipoComprobante = 0;
        private decimal _sumComprobanteTipoComprobante_Subtotal = 0;
        private decimal _sumComprobanteTipoComprobante_IEPS = 0;
        private decimal _sumComprobanteTipoComprobante_IVA = 0;
        private decimal _sumComprobanteTipoComprobante_ISRRetenido = 0;
        private decimal _sumComprobanteTipoComprobante_IVARetenido = 0;
        private decimal _sumComprobanteTipoComprobante_ImpLocTrasladado = 0;
        private decimal _sumComprobanteTipoComprobante_ImpLocRetenido = 0;
        private decimal _sumComprobanteTipoComprobante_Total = 0;
        
        private int _countComprobanteClienteProveedor = 0;
        private decimal _sumComprobanteClienteProveedor_Subtotal = 0;
        private decimal _sumComprobanteClienteProveedor_IEPS = 0;
        private decimal _sumComprobanteClienteProveedor_IVA = 0;
        private decimal _sumComprobanteClienteProveedor_ISRRetenido = 0;
        private decimal _sumComprobanteClienteProveedor_IVARetenido = 0;
        private decimal _sumComprobanteClienteProveedor_ImpLocTrasladado = 0;
        private decimal _sumComprobanteClienteProveedor_ImpLocRetenido = 0;
        private decimal _sumComprobanteClienteProveedor_Total = 0;
        
        private int _countComprobanteTotal = 0;
        private decimal _sumComprobanteTotal_Subtotal = 0;
        private decimal _sumComprobanteTotal_IEPS = 0;
        private decimal _sumComprobanteTotal_IVA = 0;
        private decimal _sumComprobanteTotal_ISRRetenido = 0;
        private decimal _sumComprobanteTotal_IVARetenido = 0;
        private decimal _sumComprobanteTotal_ImpLocTrasladado = 0;
        private decimal _sumComprobanteTotal_ImpLocRetenido = 0;
        private decimal _sumComprobanteTotal_Total = 0;

        #endregion Variables

        public rptCFDiarioVentas(String nombreEmpresa,rptDiarioCFUI parametros, Boolean tieneIEPS, Boolean tieneISRRetenido, Boolean tieneIVARetenido, Boolean tieneImpLocTrasladado, Boolean tieneImpLocRetenido)
        {
            this.InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _esDiario = (parametros.Contenido == 1 ||
                         parametros.Contenido == 2) ? true : false;
            _esTotales = _parametros.Contenido == 2 ||
                         _parametros.Contenido == 4 ? true : false;
            Font fuenteSumas = new Font("Arial", 7, FontStyle.Regular);
            Font fuenteSubtotalesBold = new Font("Arial", 7, FontStyle.Bold);

            _tieneIEPS = tieneIEPS;
            _tieneISRRetenido = tieneISRRetenido;
            _tieneIVARetenido = tieneIVARetenido;
            _tieneImpLocTrasladado = tieneImpLocTrasladado;
            _tieneImpLocRetenido = tieneImpLocRetenido;

            //Si es reporte de Totales entonces no se muestra el detalle
            detail.Visible = parametros.Contenido == 3 ? true : false; 

            //Si solo se muestran totales entonces el heigth se aumenta
            ghTitulos.Height = _esDiario ? 0.12f: 0.30f;

            //Si solo es diario entonces se ocultan los títulos de concepto
            txtTitulosArticulo.Visible = !_esDiario;
            txtTitulosDescripcion.Visible = !_esDiario;
            txtTitulosCantidad.Visible = !_esDiario;
            txtTitulosValorUnitario.Visible = !_esDiario;
            txtTitulosImporte.Visible = !_esDiario;
            
            switch (parametros.OrdenadoPor)
            {
                case 1:
                    ghClienteProveedor .Visible  = false;
                    gfClienteProveedor.Visible = false;
                    break;
                case 2:
                    ghTipoComprobante.Visible  = false;
                    gfTipoComprobante.Visible  = false;
                    ghTipoComprobante.DataField = "";
                    ghFecha.Visible  = false;
                    gfFecha.Visible  = false;
                    ghFecha.DataField = "";
                    ghEstadoSAT.Visible = false;
                    gfEstadoSAT.Visible = false;
                    ghEstadoSAT.DataField = "";
                    break;
                default:
                    break;
            }

            if (_parametros.TipoReporte == enumTipoReporteDiarioCF.Recibido)
            {
                txtTituloClienteProveedor.Value = "Proveedor";
            }

            //Se inicializan los contadores
            _countComprobanteEstadoSAT = 0;
            float _x = 5.209f;
            float _width = 0.729f;
            float _separacion = .02f;
            
            //Se agregan los campos de totalización en el grupo de títulos
            if (_tieneIEPS)
            {
                ghTitulos.Controls.Add(DibujarCaja(_x, _width, "I.E.P.S.", true));
                ghComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "IEPS", true));
                ghEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghEstadoSATIEPS"));
                gfEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfEstadoSATIEPS"));
                ghClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghClienteProveedorIEPS"));
                gfClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfClienteProveedorIEPS"));
                gfTipoComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfTipoComprobanteIEPS"));
                reportFooter1.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "reportFooter1IEPS"));
                _x = _x+_width+_separacion;
            }
            //I.V.A.
            ghTitulos.Controls.Add(DibujarCaja(_x, _width, "I.V.A.", true));
            ghComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "IVA", true));
            ghEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghEstadoSATIVA"));
            gfEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfEstadoSATIVA"));
            ghClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghClienteProveedorIVA"));
            gfClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfClienteProveedorIVA"));
            gfTipoComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfTipoComprobanteIVA"));
            reportFooter1.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "reportFooter1IVA"));
            _x = _x + _width + _separacion; 

            if (_tieneISRRetenido)
            {
                //I.S.R. Ret.
                ghTitulos.Controls.Add(DibujarCaja(_x, _width, "I.S.R. Ret.", true));
                ghComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "ISRRetenido", true));
                ghEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghEstadoSATISRRetenido"));
                gfEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfEstadoSATISRRetenido"));
                ghClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghClienteProveedorISRRetenido"));
                gfClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfClienteProveedorISRRetenido"));
                gfTipoComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfTipoComprobanteISRRetenido"));
                reportFooter1.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "reportFooter1ISRRetenido"));
                _x = _x + _width + _separacion;
            }

            if (_tieneIVARetenido)
            {
                //I.V.A. Ret.
                ghTitulos.Controls.Add(DibujarCaja(_x, _width, "I.V.A. Ret", true));
                ghComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "IVARetenido", true));
                ghEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghEstadoSATIVARetenido"));
                gfEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfEstadoSATIVARetenido"));
                ghClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghClienteProveedorIVARetenido"));
                gfClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfClienteProveedorIVARetenido"));
                gfTipoComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfTipoComprobanteIVARetenido"));
                reportFooter1.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "reportFooter1IVARetenido"));
                _x = _x + _width + _separacion;
            }

            if (_tieneImpLocTrasladado)
            {
                //ImpLoc Tras
                ghTitulos.Controls.Add(DibujarCaja(_x, _width, "ImpLoc Tras", true));
                ghComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "ImpLocTrasladado", true));
                ghEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghEstadoSATImpLocTrasladado"));
                gfEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfEstadoSATImpLocTrasladado"));
                ghClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghClienteProveedorImpLocTrasladado"));
                gfClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfClienteProveedorImpLocTrasladado"));
                gfTipoComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfTipoComprobanteImpLocTrasladado"));
                reportFooter1.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "reportFooter1ImpLocTrasladado"));
                _x = _x + _width + _separacion;
            }

            if (_tieneImpLocRetenido)
            {
                //ImpLoc Ret.
                ghTitulos.Controls.Add(DibujarCaja(_x, _width, "ImpLoc Ret", true));
                ghComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "ImpLocRetenido", true));
                ghEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghEstadoSATImpLocRetenido"));
                gfEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfEstadoSATImpLocRetenido"));
                ghClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghClienteProveedorImpLocRetenido"));
                gfClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfClienteProveedorImpLocRetenido"));
                gfTipoComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfTipoComprobanteImpLocRetenido"));
                reportFooter1.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "reportFooter1ImpLocRetenido"));
                _x = _x + _width + _separacion;
            }
            
            //Total
            ghTitulos.Controls.Add(DibujarCaja(_x, _width, "Total", true));
            ghComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "Total", true));
            ghEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghEstadoSATTotal"));
            gfEstadoSAT.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfEstadoSATTotal"));
            ghClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "ghClienteProveedorTotal"));
            gfClienteProveedor.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfClienteProveedorTotal"));
            gfTipoComprobante.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "gfTipoComprobanteTotal"));
            reportFooter1.Controls.Add(DibujarCaja(_x, _width, "", false, "", true, "reportFooter1Total"));

            //Se ajustan las líneas de subtotales estadoSAT y clienteProveedor y gran total
            lineagfTipoComprobante.X2 = _x + _width;
            lineagfClienteProveedor.X2 = _x + _width;
            lineagfEstadoSAT.X2 = _x + _width;
            lineareportFooter1.X2 = _x + _width;
            _x = _x + _width+_separacion;

            /*Si no se trata de totales entonces se agrega un campo
             * para filtrar que se deben imprimir los detalles*/
            if (!_esTotales)
            {
                ghTitulos.Controls.Add(DibujarCaja(_x, 2.188f, "UUID", true));
                ghComprobante.Controls.Add(DibujarCaja(_x, 2.188f, "", false, "UUID", true));
                _x = _x + _width + _separacion;
            }

            //Si se trata de una suma por estadoSAT las color normal, negrita o no visibles
            if (_parametros.OrdenadoPor == 1)
            {
                txtghSubtotal.Visible = _esTotales;
                txtghEstadoSATFecha.Font = _esTotales ? fuenteSumas : fuenteSubtotalesBold;
                txtEstadoSATTitulo.Font = _esTotales ? fuenteSumas : fuenteSubtotalesBold;
                if (this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATIEPS") != null)
                {
                    this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATIEPS").Visible = _esTotales;
                }
                if (this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATIVA") != null)
                {
                    this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATIVA").Visible = _esTotales;
                }
                if (this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATISRRetenido") != null)
                {
                    this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATISRRetenido").Visible = _esTotales;
                }
                if (this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATIVARetenido") != null)
                {
                    this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATIVARetenido").Visible = _esTotales;
                }
                if (this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATImpLocTrasladado") != null)
                {
                    this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATImpLocTrasladado").Visible = _esTotales;
                }
                if (this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATImpLocRetenido") != null)
                {
                    this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATImpLocRetenido").Visible = _esTotales;
                }
                if (this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATTotal") != null)
                {
                    this.ObtenerCaja(this.ghEstadoSAT, "txtghEstadoSATTotal").Visible = _esTotales;
                }
            }
            else//Si se trata de una suma por cliente se cambia el color normal, negrita o no visibles
            {
                txtghClienteProveedorSubtotal.Visible = _esTotales;
                gfClienteProveedor.Visible = !_esTotales;
                txtClienteNombre.Font = _esTotales ? fuenteSumas : fuenteSubtotalesBold;
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIEPS") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIEPS").Visible = _esTotales;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVA") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVA").Visible = _esTotales;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorISRRetenido") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorISRRetenido").Visible = _esTotales;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVARetenido") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVARetenido").Visible = _esTotales;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocTrasladado") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocTrasladado").Visible = _esTotales;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocRetenido") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocRetenido").Visible = _esTotales;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorTotal") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorTotal").Visible = _esTotales;
                }
            }

        }

        #region Eventos

        private void ghTitulos_Format(object sender, EventArgs e)
        {
            _countComprobanteTotal = 0;
            _sumComprobanteTotal_Subtotal = 0;
            _sumComprobanteTotal_IVA = 0;
            _sumComprobanteTotal_Total = 0;
            this.ghTitulos.RepeatStyle = RepeatStyle.OnPage;
        }

        private void ghTipoComprobante_Format(object sender, EventArgs e)
        {
            _countComprobanteTipoComprobante = 0;
            _sumComprobanteTipoComprobante_Subtotal = 0;
            _sumComprobanteTipoComprobante_IVA = 0;
            _sumComprobanteTipoComprobante_Total = 0;
        }

        private void ghEstadoSAT_Format(object sender, EventArgs e)
        {
            _countComprobanteEstadoSAT = 0;
            _sumComprobanteEstadoSAT_Subtotal = 0;
            _sumComprobanteEstadoSAT_IEPS = 0;
            _sumComprobanteEstadoSAT_IVA = 0;
            _sumComprobanteEstadoSAT_ISRRetenido = 0;
            _sumComprobanteEstadoSAT_IVARetenido = 0;
            _sumComprobanteEstadoSAT_ImpLocTrasladado = 0;
            _sumComprobanteEstadoSAT_ImpLocRetenido = 0;
            _sumComprobanteEstadoSAT_Total = 0;
            var f=(IList<dynamic>)this.DataSource;
            if (f!=null)
            {
                var comprobantes = f.Where(x => x.TipoComprobanteNombre == ((object)txtTipoComprobanteNombre.Value).ToString()
                 && x.Fecha == Convert.ToDateTime(txtFecha.Value)
                 && x.EstadoSAT == ((object)txtEstadoSATTitulo.Value).ToString()
                 ).ToList();
                String _oldSerieFolio="";
                foreach (var item in comprobantes)
                {
                    var comprobante = (ComprobanteFiscal)item;
                    if (comprobante.SerieFolio != _oldSerieFolio)
                    {
                        _sumComprobanteEstadoSAT_Subtotal = _sumComprobanteEstadoSAT_Subtotal + (decimal)comprobante.Subtotal;
                        _sumComprobanteEstadoSAT_IEPS = _sumComprobanteEstadoSAT_IEPS + (decimal)comprobante.IEPS;
                        _sumComprobanteEstadoSAT_IVA = _sumComprobanteEstadoSAT_IVA + (decimal)comprobante.IVA;
                        _sumComprobanteEstadoSAT_ISRRetenido = _sumComprobanteEstadoSAT_ISRRetenido + (decimal)comprobante.ISRRetenido;
                        _sumComprobanteEstadoSAT_IVARetenido = _sumComprobanteEstadoSAT_IVARetenido + (decimal)comprobante.IVARetenido;
                        _sumComprobanteEstadoSAT_ImpLocTrasladado = _sumComprobanteEstadoSAT_ImpLocTrasladado + (decimal)comprobante.ImpLocTrasladado;
                        _sumComprobanteEstadoSAT_ImpLocRetenido = _sumComprobanteEstadoSAT_ImpLocRetenido + (decimal)comprobante.ImpLocRetenido;
                        _sumComprobanteEstadoSAT_Total = _sumComprobanteEstadoSAT_Total + (decimal)comprobante.Total;
                        _oldSerieFolio = comprobante.SerieFolio;
                    }
                    
                }
                txtghSubtotal.Value = _sumComprobanteEstadoSAT_Subtotal;
                if (this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATIEPS") != null)
                {
                    this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATIEPS").Value = _sumComprobanteEstadoSAT_IEPS;
                }
                if (this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATIVA") != null)
                {
                    this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATIVA").Value = _sumComprobanteEstadoSAT_IVA;
                }
                if (this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATISRRetenido") != null)
                {
                    this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATISRRetenido").Value = _sumComprobanteEstadoSAT_ISRRetenido;
                }
                if (this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATIVARetenido") != null)
                {
                    this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATIVARetenido").Value = _sumComprobanteEstadoSAT_IVARetenido;
                }
                if (this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATImpLocTrasladado") != null)
                {
                    this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATImpLocTrasladado").Value = _sumComprobanteEstadoSAT_ImpLocTrasladado;
                }
                if (this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATImpLocRetenido") != null)
                {
                    this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATImpLocRetenido").Value = _sumComprobanteEstadoSAT_ImpLocRetenido;
                }
                if (this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATTotal") != null)
                {
                    this.ObtenerCaja(ghEstadoSAT, "txtghEstadoSATTotal").Value = _sumComprobanteEstadoSAT_Total;
                }
            }
            _countComprobanteEstadoSAT = 0;
            _sumComprobanteEstadoSAT_Subtotal = 0;
            _sumComprobanteEstadoSAT_IEPS = 0;
            _sumComprobanteEstadoSAT_IVA = 0;
            _sumComprobanteEstadoSAT_ISRRetenido = 0;
            _sumComprobanteEstadoSAT_IVARetenido = 0;
            _sumComprobanteEstadoSAT_ImpLocTrasladado = 0;
            _sumComprobanteEstadoSAT_ImpLocRetenido = 0;
            _sumComprobanteEstadoSAT_Total = 0;
        }

        private void ghClienteProveedor_Format(object sender, EventArgs e)
        {
            _countComprobanteClienteProveedor = 0;
            _sumComprobanteClienteProveedor_Subtotal = 0;
            _sumComprobanteClienteProveedor_IEPS = 0;
            _sumComprobanteClienteProveedor_IVA = 0;
            _sumComprobanteClienteProveedor_ISRRetenido = 0;
            _sumComprobanteClienteProveedor_IVARetenido = 0;
            _sumComprobanteClienteProveedor_ImpLocTrasladado = 0;
            _sumComprobanteClienteProveedor_ImpLocRetenido = 0;
            _sumComprobanteClienteProveedor_Total = 0;
            var f=(IList<dynamic>)this.DataSource;
            if (f != null)
            {
                var comprobantes = f.Where(x => 
                 x.ClienteNombre == ((object)txtClienteNombre.Value).ToString()
                 ).ToList();
                long _oldcomprobanteId=0;
                foreach (var item in comprobantes)
                {
                    var comprobante = (ComprobanteFiscal)item;
                    if (comprobante.Id != _oldcomprobanteId)
                    {
                        _sumComprobanteClienteProveedor_Subtotal = _sumComprobanteClienteProveedor_Subtotal + (decimal)comprobante.Subtotal;
                        _sumComprobanteClienteProveedor_IEPS = _sumComprobanteClienteProveedor_IEPS + (decimal)comprobante.IEPS;
                        _sumComprobanteClienteProveedor_IVA = _sumComprobanteClienteProveedor_IVA + (decimal)comprobante.IVA;
                        _sumComprobanteClienteProveedor_ISRRetenido = _sumComprobanteClienteProveedor_ISRRetenido + (decimal)comprobante.ISRRetenido;
                        _sumComprobanteClienteProveedor_IVARetenido = _sumComprobanteClienteProveedor_IVARetenido + (decimal)comprobante.IVARetenido;
                        _sumComprobanteClienteProveedor_ImpLocTrasladado = _sumComprobanteClienteProveedor_ImpLocTrasladado + (decimal)comprobante.ImpLocTrasladado;
                        _sumComprobanteClienteProveedor_ImpLocRetenido = _sumComprobanteClienteProveedor_ImpLocRetenido + (decimal)comprobante.ImpLocRetenido;
                        _sumComprobanteClienteProveedor_Total = _sumComprobanteClienteProveedor_Total + (decimal)comprobante.Total;
                        _oldcomprobanteId = comprobante.Id;
                    }
                }
                txtghClienteProveedorSubtotal.Value = _sumComprobanteClienteProveedor_Subtotal;
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIEPS") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIEPS").Value = _sumComprobanteClienteProveedor_IEPS;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVA") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVA").Value = _sumComprobanteClienteProveedor_IVA;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorISRRetenido") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorISRRetenido").Value = _sumComprobanteClienteProveedor_ISRRetenido;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVARetenido") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorIVARetenido").Value = _sumComprobanteClienteProveedor_IVARetenido;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocTrasladado") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocTrasladado").Value = _sumComprobanteClienteProveedor_ImpLocTrasladado;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocRetenido") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorImpLocRetenido").Value = _sumComprobanteClienteProveedor_ImpLocRetenido;
                }
                if (this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorTotal") != null)
                {
                    this.ObtenerCaja(ghClienteProveedor, "txtghClienteProveedorTotal").Value = _sumComprobanteClienteProveedor_Total;
                }
            }
            _countComprobanteClienteProveedor = 0;
            _sumComprobanteClienteProveedor_Subtotal = 0;
            _sumComprobanteClienteProveedor_IEPS = 0;
            _sumComprobanteClienteProveedor_IVA = 0;
            _sumComprobanteClienteProveedor_ISRRetenido = 0;
            _sumComprobanteClienteProveedor_IVARetenido = 0;
            _sumComprobanteClienteProveedor_ImpLocTrasladado = 0;
            _sumComprobanteClienteProveedor_ImpLocRetenido = 0;
            _sumComprobanteClienteProveedor_Total = 0;
        }

        private void ghComprobante_Format(object sender, EventArgs e)
        {
            _countComprobanteEstadoSAT += 1;
            _countComprobanteTipoComprobante += 1;
            _countComprobanteTotal += 1;
            _countComprobanteClienteProveedor += 1;

            decimal _Subtotal = txtComprobanteSubtotal.Value != null ? (decimal)txtComprobanteSubtotal.Value : 0,
                _IEPS = 0,
                _IVA = 0,
                _ISRRetenido = 0,
                _IVARetenido = 0,
                _ImpLocTrasladado = 0,
                _ImpLocRetenido = 0,
                _Total = 0;

            if (this.ObtenerCaja(ghComprobante, "txtIEPS") != null)
            {
                _IEPS = this.ObtenerCaja(ghComprobante, "txtIEPS").Value != null ? (decimal)this.ObtenerCaja(ghComprobante, "txtIEPS").Value : 0;
            }
            if (this.ObtenerCaja(ghComprobante, "txtIVA") != null)
            {
                _IVA = this.ObtenerCaja(ghComprobante, "txtIVA").Value != null ? (decimal)this.ObtenerCaja(ghComprobante, "txtIVA").Value : 0;
            }
            if (this.ObtenerCaja(ghComprobante, "txtISRRetenido") != null)
            {
                _ISRRetenido = this.ObtenerCaja(ghComprobante, "txtISRRetenido").Value != null ? (decimal)this.ObtenerCaja(ghComprobante, "txtISRRetenido").Value : 0;
            }
            if (this.ObtenerCaja(ghComprobante, "txtIVARetenido") != null)
            {
                _IVARetenido = this.ObtenerCaja(ghComprobante, "txtIVARetenido").Value != null ? (decimal)this.ObtenerCaja(ghComprobante, "txtIVARetenido").Value : 0;
            }
            if (this.ObtenerCaja(ghComprobante, "txtImpLocTrasladado") != null)
            {
                _ImpLocTrasladado = this.ObtenerCaja(ghComprobante, "txtImpLocTrasladado").Value != null ? (decimal)this.ObtenerCaja(ghComprobante, "txtImpLocTrasladado").Value : 0;
            }
            if (this.ObtenerCaja(ghComprobante, "txtImpLocRetenido") != null)
            {
                _ImpLocRetenido = this.ObtenerCaja(ghComprobante, "txtImpLocRetenido").Value != null ? (decimal)this.ObtenerCaja(ghComprobante, "txtImpLocRetenido").Value : 0;
            }
            if (this.ObtenerCaja(ghComprobante, "txtTotal") != null)
            {
                _Total = this.ObtenerCaja(ghComprobante, "txtTotal").Value != null ? (decimal)this.ObtenerCaja(ghComprobante, "txtTotal").Value : 0;
            }

            _sumComprobanteClienteProveedor_Subtotal = _sumComprobanteClienteProveedor_Subtotal + _Subtotal;
            _sumComprobanteClienteProveedor_IEPS = _sumComprobanteClienteProveedor_IEPS + _IEPS;
            _sumComprobanteClienteProveedor_IVA = _sumComprobanteClienteProveedor_IVA + _IVA;
            _sumComprobanteClienteProveedor_ISRRetenido = _sumComprobanteClienteProveedor_ISRRetenido + _ISRRetenido;
            _sumComprobanteClienteProveedor_IVARetenido = _sumComprobanteClienteProveedor_IVARetenido + _IVARetenido;
            _sumComprobanteClienteProveedor_ImpLocTrasladado = _sumComprobanteClienteProveedor_ImpLocTrasladado + _ImpLocTrasladado;
            _sumComprobanteClienteProveedor_ImpLocRetenido = _sumComprobanteClienteProveedor_ImpLocRetenido + _ImpLocRetenido;
            _sumComprobanteClienteProveedor_Total = _sumComprobanteClienteProveedor_Total + _Total;
            
            _sumComprobanteEstadoSAT_Subtotal= _sumComprobanteEstadoSAT_Subtotal + _Subtotal;
            _sumComprobanteEstadoSAT_IEPS = _sumComprobanteEstadoSAT_IEPS + _IEPS;
            _sumComprobanteEstadoSAT_IVA = _sumComprobanteEstadoSAT_IVA + _IVA;
            _sumComprobanteEstadoSAT_ISRRetenido = _sumComprobanteEstadoSAT_ISRRetenido + _ISRRetenido;
            _sumComprobanteEstadoSAT_IVARetenido = _sumComprobanteEstadoSAT_IVARetenido + _IVARetenido;
            _sumComprobanteEstadoSAT_ImpLocTrasladado= _sumComprobanteEstadoSAT_ImpLocTrasladado+_ImpLocTrasladado;
            _sumComprobanteEstadoSAT_ImpLocRetenido=_sumComprobanteEstadoSAT_ImpLocRetenido + _ImpLocRetenido;
            _sumComprobanteEstadoSAT_Total=_sumComprobanteEstadoSAT_Total+_Total;

            _sumComprobanteTipoComprobante_Subtotal=_sumComprobanteTipoComprobante_Subtotal+_Subtotal;
            _sumComprobanteTipoComprobante_IEPS=_sumComprobanteTipoComprobante_IEPS+_IEPS;
            _sumComprobanteTipoComprobante_IVA=_sumComprobanteTipoComprobante_IVA+_IVA;
            _sumComprobanteTipoComprobante_ISRRetenido=_sumComprobanteTipoComprobante_ISRRetenido+_ISRRetenido;
            _sumComprobanteTipoComprobante_IVARetenido=_sumComprobanteTipoComprobante_IVARetenido+_IVARetenido;
            _sumComprobanteTipoComprobante_ImpLocTrasladado=_sumComprobanteTipoComprobante_ImpLocTrasladado+_ImpLocTrasladado;
            _sumComprobanteTipoComprobante_ImpLocRetenido=_sumComprobanteTipoComprobante_ImpLocRetenido+_ImpLocRetenido;
            _sumComprobanteTipoComprobante_Total=_sumComprobanteTipoComprobante_Total+_Total;

            _sumComprobanteTotal_Subtotal=_sumComprobanteTotal_Subtotal+_Subtotal;
            _sumComprobanteTotal_IEPS=_sumComprobanteTotal_IEPS+_IEPS;
            _sumComprobanteTotal_IVA=_sumComprobanteTotal_IVA+_IVA;
            _sumComprobanteTotal_ISRRetenido=_sumComprobanteTotal_ISRRetenido+_ISRRetenido;
            _sumComprobanteTotal_IVARetenido=_sumComprobanteTotal_IVARetenido+_IVARetenido;
            _sumComprobanteTotal_ImpLocTrasladado=_sumComprobanteTotal_ImpLocTrasladado+_ImpLocTrasladado;
            _sumComprobanteTotal_ImpLocRetenido=_sumComprobanteTotal_ImpLocRetenido+_ImpLocRetenido;
            _sumComprobanteTotal_Total=_sumComprobanteTotal_Total+_Total;

            //Si solo se trata de un resumen no se muestran los detalles del comprobante
            this.ghComprobante.Visible = _parametros.Contenido == 2 ? false : true;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            string _oldDataField =this.textBox14.DataField;
            string _newDataField =this.textBox4.DataField;
            string _oldCaprion =this.textBox14.Text;
            string _newCaptionTitulo =this.textBox4.Text;
        }

        private void gfClienteProveedor_Format(object sender, EventArgs e)
        {
            txtRegistrosClienteProveedor.Value = _countComprobanteClienteProveedor;
            txtClienteProveedorSubtotal.Value = _sumComprobanteClienteProveedor_Subtotal;
            if (this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorIEPS") != null)
            {
                this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorIEPS").Value = _sumComprobanteClienteProveedor_IEPS;
            }
            if (this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorIVA") != null)
            {
                this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorIVA").Value = _sumComprobanteClienteProveedor_IVA;
            }
            if (this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorISRRetenido") != null)
            {
                this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorISRRetenido").Value = _sumComprobanteClienteProveedor_ISRRetenido;
            }
            if (this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorIVARetenido") != null)
            {
                this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorIVARetenido").Value = _sumComprobanteClienteProveedor_IVARetenido;
            }
            if (this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorImpLocTrasladado") != null)
            {
                this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorImpLocTrasladado").Value = _sumComprobanteClienteProveedor_ImpLocTrasladado;
            }
            if (this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorImpLocRetenido") != null)
            {
                this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorImpLocRetenido").Value = _sumComprobanteClienteProveedor_ImpLocRetenido;
            }
            if (this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorTotal") != null)
            {
                this.ObtenerCaja(gfClienteProveedor, "txtgfClienteProveedorTotal").Value = _sumComprobanteClienteProveedor_Total;
            }
            //Si es cuentas por pagar entonces se cambia el título
            if (_parametros.TipoReporte == enumTipoReporteDiarioCF.Recibido)
            {
                txtTotalClienteProveedor.Value = "Total Proveedor";
            }
             //Si solo se esta ordenando por cliente, solo se visualiza un total si se tienen más de 1 comprobantes
             if (_parametros.OrdenadoPor == 2 && !_esTotales)
             {
                 if (Convert.ToDouble(txtRegistrosClienteProveedor.Value) == 1)
                 {
                     gfClienteProveedor.Visible = false;
                 }
                 else
                 {
                     gfClienteProveedor.Visible = true;
                 }
             }
        }

        private void gfComprobante_Format(object sender, EventArgs e)
        {
            if (_esDiario)
            {
                gfComprobante.Visible = false;
            }
        }

        private void gfEstadoSAT_Format(object sender, EventArgs e)
        {
            txtRegistrosEstado.Value = _countComprobanteEstadoSAT;
            txtEstadoSATSubtotal.Value = _sumComprobanteEstadoSAT_Subtotal;
            if (this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATIEPS") != null)
            {
                this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATIEPS").Value = _sumComprobanteEstadoSAT_IEPS;
            }
            if (this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATIVA") != null)
            {
                this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATIVA").Value = _sumComprobanteEstadoSAT_IVA;
            }
            if (this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATISRRetenido") != null)
            {
                this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATISRRetenido").Value = _sumComprobanteEstadoSAT_ISRRetenido;
            }
            if (this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATIVARetenido") != null)
            {
                this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATIVARetenido").Value = _sumComprobanteEstadoSAT_IVARetenido;
            }
            if (this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATImpLocTrasladado") != null)
            {
                this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATImpLocTrasladado").Value = _sumComprobanteEstadoSAT_ImpLocTrasladado;
            }
            if (this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATImpLocRetenido") != null)
            {
                this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATImpLocRetenido").Value = _sumComprobanteEstadoSAT_ImpLocRetenido;
            }
            if (this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATTotal") != null)
            {
                this.ObtenerCaja(gfEstadoSAT, "txtgfEstadoSATTotal").Value = _sumComprobanteEstadoSAT_Total;
            }
             //Si solo se esta ordenando por EStadoSAT, solo se visualiza un total si se tienen más de 1 comprobantes por EstadoSAT
             if (_parametros.OrdenadoPor == 1)
             {
                 if (Convert.ToDouble(txtRegistrosEstado.Value) == 1)
                 {
                     gfEstadoSAT.Visible = false;
                 }
                 else
                 {
                     gfEstadoSAT.Visible = true;
                     if (_parametros.Contenido == 2)
                     {
                         gfEstadoSAT.Visible = false;
                     }
                 }
             }
        }

        private void gfFecha_Format(object sender, EventArgs e)
        {

        }

        private void gfTipoComprobante_Format(object sender, EventArgs e)
        {
            txtTipoComprobanteRegistros.Value = _countComprobanteTipoComprobante;
            txtTipoComprobanteSubtotal.Value = _sumComprobanteTipoComprobante_Subtotal;
            if (this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteIEPS") != null)
            {
                this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteIEPS").Value = _sumComprobanteTipoComprobante_IEPS;
            }
            if (this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteIVA") != null)
            {
                this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteIVA").Value = _sumComprobanteTipoComprobante_IVA;
            }
            if (this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteISRRetenido") != null)
            {
                this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteISRRetenido").Value = _sumComprobanteTipoComprobante_ISRRetenido;
            }
            if (this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteIVARetenido") != null)
            {
                this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteIVARetenido").Value = _sumComprobanteTipoComprobante_IVARetenido;
            }
            if (this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteImpLocTrasladado") != null)
            {
                this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteImpLocTrasladado").Value = _sumComprobanteTipoComprobante_ImpLocTrasladado;
            }
            if (this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteImpLocRetenido") != null)
            {
                this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteImpLocRetenido").Value = _sumComprobanteTipoComprobante_ImpLocRetenido;
            }
            if (this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteTotal") != null)
            {
                this.ObtenerCaja(gfTipoComprobante, "txtgfTipoComprobanteTotal").Value = _sumComprobanteTipoComprobante_Total;
            }
            //Si solo se esta ordenando por TipoComprobante, solo se visualiza un total si se tienen más de 1 comprobantes por EstadoSAT
            if (_parametros.OrdenadoPor == 1)
            {
                if (Convert.ToDouble(txtTipoComprobanteRegistros.Value) == 1)
                {
                    gfTipoComprobante.Visible = false;
                }
                else
                {
                    gfTipoComprobante.Visible = true;
                    if (((object)txtTipoComprobanteRegistros.Value).ToString() ==
                        ((object)txtRegistrosEstado.Value).ToString())
                    {
                        gfTipoComprobante.Visible = false;
                    }
                    else
                    {
                        gfTipoComprobante.Visible = true;
                    }
                }
            }
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
            txtTotalRegistros.Value = _countComprobanteTotal;
            txtTotalSubtotal.Value = _sumComprobanteTotal_Subtotal;
            if (this.ObtenerCaja(reportFooter1, "txtreportFooter1IEPS") != null)
            {
                this.ObtenerCaja(reportFooter1, "txtreportFooter1IEPS").Value = _sumComprobanteTotal_IEPS;
            }
            if (this.ObtenerCaja(reportFooter1, "txtreportFooter1IVA") != null)
            {
                this.ObtenerCaja(reportFooter1, "txtreportFooter1IVA").Value = _sumComprobanteTotal_IVA;
            }
            if (this.ObtenerCaja(reportFooter1, "txtreportFooter1ISRRetenido") != null)
            {
                this.ObtenerCaja(reportFooter1, "txtreportFooter1ISRRetenido").Value = _sumComprobanteTotal_ISRRetenido;
            }
            if (this.ObtenerCaja(reportFooter1, "txtreportFooter1IVARetenido") != null)
            {
                this.ObtenerCaja(reportFooter1, "txtreportFooter1IVARetenido").Value = _sumComprobanteTotal_IVARetenido;
            }
            if (this.ObtenerCaja(reportFooter1, "txtreportFooter1ImpLocTrasladado") != null)
            {
                this.ObtenerCaja(reportFooter1, "txtreportFooter1ImpLocTrasladado").Value = _sumComprobanteTotal_ImpLocTrasladado;
            }
            if (this.ObtenerCaja(reportFooter1, "txtreportFooter1ImpLocRetenido") != null)
            {
                this.ObtenerCaja(reportFooter1, "txtreportFooter1ImpLocRetenido").Value = _sumComprobanteTotal_ImpLocRetenido;
            }
            if (this.ObtenerCaja(reportFooter1, "txtreportFooter1Total") != null)
            {
                this.ObtenerCaja(reportFooter1, "txtreportFooter1Total").Value = _sumComprobanteTotal_Total;
            }
            Boolean _visible = true;
            if (_parametros.OrdenadoPor == 1)
            {    
                    if (((object)txtTotalRegistros.Value).ToString() == ((object)txtTipoComprobanteRegistros.Value).ToString())
                    {
                        _visible = false;
                    }    
                
            }
            else//ordenado por cliente
            {
                if (((object)txtTotalRegistros.Value).ToString() == ((object)txtRegistrosClienteProveedor.Value).ToString())
                {
                    _visible = false;
                }    

            }
            reportFooter1.Visible = _visible;
        }
        #endregion

        #region Métodos
        private TextBox DibujarCaja(float _x, float _width, string titulo, Boolean _esBold=true, String _dataField="", Boolean _Moneda=false,String _prefijoNombre="")
        {
            Font fuenteTitulos = _esBold == false?
                            new Font("Arial", 7, FontStyle.Regular) :
                            titulo == "" ? new Font("Arial", 7, FontStyle.Bold) : this.txtTitulosSubtotal.Font;
            TextBox control =new TextBox();
            control.Location = new System.Drawing.PointF(_x,0);
            control.Width = _width;
            control.Font = fuenteTitulos;
            control.Value=titulo;
            control.DataField = _dataField;
            if (_dataField != "" || _prefijoNombre != "")
            {
                control.Name = "txt" + _prefijoNombre + _dataField;
            }
            control.OutputFormat = _Moneda ? "#,##0.00" : "";
            control.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
            return control;
        }

        private TextBox ObtenerCaja(DataDynamics.ActiveReports.Section group, string nombre)
        {
            TextBox texto = null;
            foreach (ARControl elemento in group.Controls)
            {
                if (elemento.Name == nombre)
                {
                    texto = (TextBox)elemento;
                }
            }
            return texto;
        }
        #endregion

        private void reportHeader1_Format(object sender, EventArgs e)
        {
        }
    }
}
