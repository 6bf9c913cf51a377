/*
 * Carries one stock row for an article. Each row holds the company, branch and inventory account
 * it belongs to, plus category, supplier, line, quantity on hand, costs, stock limits, up to four
 * unit conversions, and the series, folio and date of the operation it came from. Every setter
 * only stores its value: although the class derives from PropertyChange, none calls
 * RaisePropertyChange, so bound views see new values only when they read the row again.
 * ExistenciaRenders is the one computed member and turns the quantity into display text.
 * ListaArticuloExistencia collects rows in an ObservableCollection, which reports added and
 * removed rows but not edits inside a row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloExistencia : PropertyChange
    {
        /// <summary>
        /// The empty constructor leaves numbers at zero, booleans false, and strings and
        /// ListaLineas null, except Serie, which starts empty from its field initializer; callers
        /// fill everything else through the properties.
        /// </summary>
        public ArticuloExistencia() { }

        private long _id;
        /// <summary>
        /// A long, unlike the int ids beside it, so row identifiers beyond the Int32 range still
        /// fit.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Company, branch and inventory account each come as a triple of id, Clave and Nombre; the
        /// three are set separately and nothing here keeps them consistent with each other.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }

        private int _idEmpresaClave;
        public int IdEmpresaClave { get { return _idEmpresaClave; } set { _idEmpresaClave = value; } }

        private string _idEmpresaNombre;
        public string IdEmpresaNombre { get { return _idEmpresaNombre; } set { _idEmpresaNombre = value; } }

        private int _idSucursal;
        public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; } }

        private int _idSucursalClave;
        public int IdSucursalClave { get { return _idSucursalClave; } set { _idSucursalClave = value; } }

        private string _idSucursalNombre;
        public string IdSucursalNombre { get { return _idSucursalNombre; } set { _idSucursalNombre = value; } }

        private int _idCuentaInventario;
        public int IdCuentaInventario { get { return _idCuentaInventario; } set { _idCuentaInventario = value; } }

        private int _idCuentaInventarioClave;
        public int IdCuentaInventarioClave { get { return _idCuentaInventarioClave; } set { _idCuentaInventarioClave = value; } }

        private string _idCuentaInventarioNombre;
        public string IdCuentaInventarioNombre { get { return _idCuentaInventarioNombre; } set { _idCuentaInventarioNombre = value; } }

        private int _categoriaClave;
        public int CategoriaClave { get { return _categoriaClave; } set { _categoriaClave = value; } }

        private string _categoriaNombre;
        public string CategoriaNombre { get { return _categoriaNombre; } set { _categoriaNombre = value; } }

        private int _ProveedorClave;
        public int ProveedorClave { get { return _ProveedorClave; } set { _ProveedorClave = value; } }

        private string _ProveedorNombre;
        public string ProveedorNombre { get { return _ProveedorNombre; } set { _ProveedorNombre = value; } }

        private int _idLinea ;
        /// <summary>
        /// The property name is lower-case, unlike its neighbours, so bindings and any name-based
        /// mapping must use "idLinea" exactly.
        /// </summary>
        public int idLinea { get { return _idLinea; } set { _idLinea = value; } }

        private List<Linea> _listaLinea;
        /// <summary>
        /// The getter hands back the stored list itself, so a caller that adds to it changes this
        /// row's list; it is null until assigned.
        /// </summary>
        public List<Linea> ListaLineas { get { return _listaLinea; } set { _listaLinea = value; } }

        private int _lineaClave;
        public int LineaClave { get { return _lineaClave; } set { _lineaClave = value; } }
        
        private string _lineaNombre;
        public string LineaNombre { get { return _lineaNombre; } set { _lineaNombre = value; } }

        private string _lineaImpresion;
        public string LineaImpresion { get { return _lineaImpresion; } set { _lineaImpresion = value; } }
        
        private string _lineaImpresionNombre;
        public string LineaImpresionNombre { get { return _lineaImpresionNombre; } set { _lineaImpresionNombre = value; } }

        private int _articulo;
        public int Articulo { get { return _articulo; } set { _articulo = value; } }
       
        /// <summary>
        /// Kept as a string while Articulo is an int, so the key and the numeric article value are
        /// separate fields.
        /// </summary>
        private string _articuloClave;
        public string ArticuloClave { get { return _articuloClave; } set { _articuloClave = value; } }

        private string _articuloNombre;
        public string ArticuloNombre { get { return _articuloNombre; } set { _articuloNombre = value; } }

        /// <summary>
        /// Quantity on hand; it is the only input to ExistenciaRenders.
        /// </summary>
        private decimal _existencia;
        public decimal Existencia { get { return _existencia; } set { _existencia = value; } }

        private string _unidadMedida1;
        public string UnidadMedida1 { get { return _unidadMedida1; } set { _unidadMedida1 = value; } }

        private decimal _costo;
        public decimal Costo { get { return _costo; } set { _costo = value; } }

        /// <summary>
        /// Maximum, minimum and reorder point are stored without checks, so a minimum above the
        /// maximum is accepted as is.
        /// </summary>
        private decimal _maximoStock;
        public decimal MaximoStock { get { return _maximoStock; } set { _maximoStock = value; } }

        private decimal _minimoStock;
        public decimal MinimoStock { get { return _minimoStock; } set { _minimoStock = value; } }

        private decimal _puntodeReOrden;
        public decimal PuntodeReOrden { get { return _puntodeReOrden; } set { _puntodeReOrden = value; } }

        /// <summary>
        /// No code here ties this count to the four conversion slots below or to the two
        /// OpcionConversion flags.
        /// </summary>
        private int _numeroMaximodeConversiones;
        public int NumeroMaximodeConversiones { get { return _numeroMaximodeConversiones; } set { _numeroMaximodeConversiones = value; } }

        private bool _opcionConversion1;
        public bool OpcionConversion1 { get { return _opcionConversion1; } set { _opcionConversion1 = value; } }

        private bool _opcionConversion2;
        public bool OpcionConversion2 { get { return _opcionConversion2; } set { _opcionConversion2 = value; } }

        /// <summary>
        /// Each of the four conversion slots has a presence flag, quantity, unit and cost; setting
        /// a slot's quantity or cost does not set its flag, so callers set both.
        /// </summary>
        private bool _siHayConver1;
        public bool SiHayConver1 { get { return _siHayConver1; } set { _siHayConver1 = value; } }

        private decimal _existenciaConver1;
        public decimal ExistenciaConver1 { get { return _existenciaConver1; } set { _existenciaConver1 = value; } }

        private string _unidadMedidaConver1;
        public string UnidadMedidaConver1 { get { return _unidadMedidaConver1; } set { _unidadMedidaConver1 = value; } }

        private decimal _costoConver1;
        public decimal CostoConver1 { get { return _costoConver1; } set { _costoConver1 = value; } }

        private bool _siHayConver2;
        public bool SiHayConver2 { get { return _siHayConver2; } set { _siHayConver2 = value; } }

        private decimal _existenciaConver2;
        public decimal ExistenciaConver2 { get { return _existenciaConver2; } set { _existenciaConver2 = value; } }

        private string _unidadMedidaConver2;
        public string UnidadMedidaConver2 { get { return _unidadMedidaConver2; } set { _unidadMedidaConver2 = value; } }

        private decimal _costoConver2;
        public decimal CostoConver2 { get { return _costoConver2; } set { _costoConver2 = value; } }

        private bool _siHayConver3;
        public bool SiHayConver3 { get { return _siHayConver3; } set { _siHayConver3 = value; } }

        private decimal _existenciaConver3;
        public decimal ExistenciaConver3 { get { return _existenciaConver3; } set { _existenciaConver3 = value; } }

        private string _unidadMedidaConver3;
        public string UnidadMedidaConver3 { get { return _unidadMedidaConver3; } set { _unidadMedidaConver3 = value; } }

        private decimal _costoConver3;
        public decimal CostoConver3 { get { return _costoConver3; } set { _costoConver3 = value; } }

        private bool _siHayConver4;
        public bool SiHayConver4{ get { return _siHayConver4; } set { _siHayConver4 = value; } }

        private decimal _existenciaConver4;
        public decimal ExistenciaConver4 { get { return _existenciaConver4; } set { _existenciaConver4 = value; } }

        private string _unidadMedidaConver4;
        public string UnidadMedidaConver4 { get { return _unidadMedidaConver4; } set { _unidadMedidaConver4 = value; } }

        private decimal _costoConver4;
        public decimal CostoConver4 { get { return _costoConver4; } set { _costoConver4 = value; } }

        private decimal _importe;
        public decimal Importe { get { return _importe; } set { _importe = value; } }

        /// <summary>
        /// Starts as String.Empty, so reading it before assignment gives empty text rather than
        /// null; Folio starts at zero.
        /// </summary>
        private string _serie = String.Empty;
        public string Serie { get { return _serie; } set { _serie = value; } }
        
        private long _folio;
        public long Folio { get { return _folio; } set { _folio = value; } }

        private decimal _costoUltimaCompra;
        public decimal CostoUltimaCompra { get { return _costoUltimaCompra; } set { _costoUltimaCompra = value; } }

        private DateTime fechaOperacion;
        public DateTime FechaOperacion { get { return fechaOperacion; } set { fechaOperacion = value; } }

        private string _unidadMedidaAbreviada;
        public string UnidadMedidaAbreviada { get { return _unidadMedidaAbreviada; } set { _unidadMedidaAbreviada = value; } }

        /// <summary>
        /// Returns empty text when the quantity is exactly zero, so zero shows as blank. Otherwise
        /// the pattern gives group separators, at least one integer digit and two to five decimals,
        /// rounding past the fifth, using the current culture's separators. For example, under an
        /// English culture 1234.5 gives "1,234.50", 0.1234567 gives "0.12346" and -3 gives "-3.00".
        /// It has no setter and is recomputed on every read.
        /// </summary>
        public string ExistenciaRenders
        {
            get
            {
                if (this._existencia != 0)
                    return this._existencia.ToString("###,##0.00###");
                return "";
            }
        }
    }

    /// <summary>
    /// An ObservableCollection of stock rows; it notifies on add, remove and replace of rows only.
    /// </summary>
    public class ListaArticuloExistencia : ObservableCollection<ArticuloExistencia>
    {
    }
}
