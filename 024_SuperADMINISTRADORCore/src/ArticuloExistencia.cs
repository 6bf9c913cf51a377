/*
 * Carries one flat row of an article's stock: Empresa, Sucursal and CuentaInventario identifiers,
 * Categoria, Tipo and Proveedor, up to five Linea levels, the article's codes, Existencia and
 * costs in local terms and in USD, stock limits, four numbered conversion groups, lot and
 * Pedimento balances, and dates. Every member is a plain get/set pair over its own field, so the
 * class derives nothing and checks nothing; whoever fills an instance must keep related values in
 * agreement. It is marked Serializable without a data contract, so runtime serialization records
 * its fields, by field name, rather than its properties.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    [Serializable]
    public class ArticuloExistencia
    {
        /// <summary>
        /// Id and Folio are long while the other numeric keys are int, so values past int.MaxValue
        /// (2,147,483,647) fit only in these two.
        /// </summary>
        long _id;
        /// <summary>
        /// Empresa, Sucursal and CuentaInventario each come as an Id, a Clave and a Nombre held
        /// side by side; setting one of the three never updates the other two, so a caller changing
        /// the Id must also set Clave and Nombre.
        /// </summary>
        int _idEmpresa;
        int _idEmpresaClave;
        string _idEmpresaNombre;
        int _idSucursal;
        int _idSucursalClave;
        string _idSucursalNombre;
        int _idCuentaInventario;
        int _idCuentaInventarioClave;
        string _idCuentaInventarioNombre;
        /// <summary>
        /// Categoria, Tipo and Proveedor keep only a Clave and a Nombre, with no Id.
        /// </summary>
        int _categoriaClave;
        string _categoriaNombre;
        int _tipoClave;
        string _tipoNombre;
        int _ProveedorClave;
        string _ProveedorNombre;

        /// <summary>
        /// Backs the idLinea property; the LineaClave and per-level values below are stored
        /// separately and are not looked up from this id.
        /// </summary>
        int _idLinea;

        /// <summary>
        /// Null on a new instance, since nothing here creates a list. ListaLineas returns this same
        /// List object, so items added through the getter change this record; because runtime
        /// serialization follows every field, the Linea items must be of a serializable type for
        /// the record to serialize.
        /// </summary>
        List<Linea> _listaLinea;

        /// <summary>
        /// The Linea path is flattened into five fixed Clave/Nombre slots. LineaNumeroNiveles is
        /// kept apart and neither limits nor clears them: with it set to 2, LineaClaveNiv3 through
        /// LineaClaveNiv5 still return whatever was last stored, 0 and null on a fresh instance.
        /// </summary>
        int _lineaClave;
        string _lineaNombre;
        string _lineaImpresion;
        string _lineaImpresionNombre;
        int _lineaNumeroNiveles;
        int _lineaClaveNiv1;
        string _lineaNombreNiv1;
        int _lineaClaveNiv2;
        string _lineaNombreNiv2;
        int _lineaClaveNiv3;
        string _lineaNombreNiv3;
        int _lineaClaveNiv4;
        string _lineaNombreNiv4;
        int _lineaClaveNiv5;
        string _lineaNombreNiv5;
        /// <summary>
        /// Articulo is the int key of the article, while ArticuloClave, CodigoEspecialProveedor and
        /// CodigodeBarras are strings that default to null.
        /// </summary>
        int _articulo;
        string _articuloClave;
        string _articuloNombre;
        string _articuloNombreCorto;
        string _codigoEspecialProveedor;
        string _codigodeBarras;
        /// <summary>
        /// Existencia, Costo and the other amounts are decimal and stored exactly as set; no setter
        /// rounds them, and none is recalculated when a related value changes.
        /// </summary>
        decimal _existencia;
        string _unidadMedida1;
        decimal _costo;
        decimal _pesoEnKilos;
        string _articuloClaveTotales;
        /// <summary>
        /// TipodeCambio, CostoUSD and ImporteCostoUSD are independent: nothing here converts
        /// between Costo and CostoUSD, so setting TipodeCambio to 20 with Costo 100 leaves CostoUSD
        /// at 0 until a caller stores a value.
        /// </summary>
        decimal _tipodeCambio;
        decimal _costoUSD;
        decimal _importeCostoUSD;
        decimal _precioSugeridoUtilidad;
        decimal _precioSugeridoUtilidadDolares;
        string _serieArticulo;
        /// <summary>
        /// MaximoStock, MinimoStock and PuntodeReOrden are not compared with each other or with
        /// Existencia; any combination is stored as given.
        /// </summary>
        decimal _maximoStock;
        decimal _minimoStock;
        decimal _puntodeReOrden;
        /// <summary>
        /// NumeroMaximodeConversiones and the two OpcionConversion flags stand apart from the four
        /// numbered groups below; a count of 2 neither hides nor clears groups 3 and 4.
        /// </summary>
        int _numeroMaximodeConversiones;
        bool _opcionConversion1;
        bool _opcionConversion2;
        /// <summary>
        /// Each group n, from 1 to 4, is a SiHayConver flag plus its own ExistenciaConver,
        /// UnidadMedidaConver and CostoConver; a false flag does not zero the group's values, so
        /// readers test the flag rather than the numbers.
        /// </summary>
        bool _siHayConver1;
        decimal _existenciaConver1;
        string _unidadMedidaConver1;
        decimal _costoConver1;
        bool _siHayConver2;
        decimal _existenciaConver2;
        string _unidadMedidaConver2;
        decimal _costoConver2;
        bool _siHayConver3;
        decimal _existenciaConver3;
        string _unidadMedidaConver3;
        decimal _costoConver3;
        bool _siHayConver4;
        decimal _existenciaConver4;
        string _unidadMedidaConver4;
        decimal _costoConver4;
        /// <summary>
        /// Importe is stored, not derived: with Existencia 10 and Costo 2.5 it remains 0 until a
        /// caller sets it, as nothing here multiplies the two.
        /// </summary>
        decimal _importe;
        string _unidadMedidaAbreviada;
        /// <summary>
        /// Serie is the only string with a start value, so a new instance returns an empty string
        /// for it while every other string property returns null.
        /// </summary>
        string _serie = string.Empty;
        long _folio;
        /// <summary>
        /// CostoUltimaCompra is separate from Costo; neither is copied into the other.
        /// </summary>
        decimal _costoUltimaCompra;
        /// <summary>
        /// FechaOperacion is a plain DateTime and reads DateTime.MinValue when never set, whereas
        /// FechaCaducidad uses null for no date.
        /// </summary>
        DateTime fechaOperacion;
        /// <summary>
        /// One record holds one lot (IdLote, LotesIndentificador, Lotes, LotesSaldo) and one
        /// Pedimento (PedimentoIndentificador, Pedimento, PedimentoSaldo); the balances are not
        /// compared with Existencia.
        /// </summary>
        decimal _lotes;
        int _idLote;
        string _lotesIndentificador;
        decimal _lotesSaldo;
        decimal _pedimento;
        string _pedimentoIndentificador;
        decimal _pedimentoSaldo;
        /// <summary>
        /// Ubicaciones and Capacidad are free strings with no format enforced here.
        /// </summary>
        string _ubicaciones;
        DateTime? _fechaCaducidad;
        string _capacidad;


        /// <summary>
        /// Leaves every field at its default. Runtime deserialization does not run constructors or
        /// field initializers, so logic added here, or the empty start value of Serie, only affects
        /// instances created in code; deserialized ones take their stored field values.
        /// </summary>
        public ArticuloExistencia() { }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Kilos and UnidadMedidaNombre are auto-properties kept beside PesoEnKilos, UnidadMedida1
        /// and UnidadMedidaAbreviada; the class keeps none of these in step with another.
        /// </summary>
        public decimal Kilos { get; set; }
        public string UnidadMedidaNombre { get; set; }
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int IdEmpresaClave
        {
            get { return _idEmpresaClave; }
            set { _idEmpresaClave = value; }
        }
        public string IdEmpresaNombre
        {
            get { return _idEmpresaNombre; }
            set { _idEmpresaNombre = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        public int IdSucursalClave
        {
            get { return _idSucursalClave; }
            set { _idSucursalClave = value; }
        }
        public string IdSucursalNombre
        {
            get { return _idSucursalNombre; }
            set { _idSucursalNombre = value; }
        }

        public int IdCuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }
        public int IdCuentaInventarioClave
        {
            get { return _idCuentaInventarioClave; }
            set { _idCuentaInventarioClave = value; }
        }
        public string IdCuentaInventarioNombre
        {
            get { return _idCuentaInventarioNombre; }
            set { _idCuentaInventarioNombre = value; }
        }
        public int CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }
        public string CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }
        public int TipoClave
        {
            get { return _tipoClave; }
            set { _tipoClave = value; }
        }
        public string TipoNombre
        {
            get { return _tipoNombre; }
            set { _tipoNombre = value; }
        }
        public int ProveedorClave
        {
            get { return _ProveedorClave; }
            set { _ProveedorClave = value; }
        }
        public string ProveedorNombre
        {
            get { return _ProveedorNombre; }
            set { _ProveedorNombre = value; }
        }

        /// <summary>
        /// Reads and writes _idLinea; the lower-case spelling is the public member name callers
        /// use.
        /// </summary>
        public int idLinea
        {
            get { return _idLinea; }
            set { _idLinea = value; }
        }

        /// <summary>
        /// Assigning replaces the stored reference and does not copy the items, so the caller and
        /// this record then share one list.
        /// </summary>
        public List<Linea> ListaLineas
        {
            get { return _listaLinea; }
            set { _listaLinea = value; }
        }

        public int LineaClave
        {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }
        public string LineaNombre
        {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }
        public string LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }
        public int LineaNumeroNiveles
        {
            get { return _lineaNumeroNiveles; }
            set { _lineaNumeroNiveles = value; }
        }
        public int LineaClaveNiv1
        {
            get { return _lineaClaveNiv1; }
            set { _lineaClaveNiv1 = value; }
        }
        public string LineaNombreNiv1
        {
            get { return _lineaNombreNiv1; }
            set { _lineaNombreNiv1 = value; }
        }
        public int LineaClaveNiv2
        {
            get { return _lineaClaveNiv2; }
            set { _lineaClaveNiv2 = value; }
        }
        public string LineaNombreNiv2
        {
            get { return _lineaNombreNiv2; }
            set { _lineaNombreNiv2 = value; }
        }
        public int LineaClaveNiv3
        {
            get { return _lineaClaveNiv3; }
            set { _lineaClaveNiv3 = value; }
        }
        public string LineaNombreNiv3
        {
            get { return _lineaNombreNiv3; }
            set { _lineaNombreNiv3 = value; }
        }
        public int LineaClaveNiv4
        {
            get { return _lineaClaveNiv4; }
            set { _lineaClaveNiv4 = value; }
        }
        public string LineaNombreNiv4
        {
            get { return _lineaNombreNiv4; }
            set { _lineaNombreNiv4 = value; }
        }
        public int LineaClaveNiv5
        {
            get { return _lineaClaveNiv5; }
            set { _lineaClaveNiv5 = value; }
        }
        public string LineaNombreNiv5
        {
            get { return _lineaNombreNiv5; }
            set { _lineaNombreNiv5 = value; }
        }

        public int Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }
        public string ArticuloNombreCorto
        {
            get { return _articuloNombreCorto; }
            set { _articuloNombreCorto = value; }
        }
        public string CodigoEspecialProveedor
        {
            get { return _codigoEspecialProveedor; }
            set { _codigoEspecialProveedor = value; }
        }
        public string CodigodeBarras
        {
            get { return _codigodeBarras; }
            set { _codigodeBarras = value; }
        }
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }
        public string UnidadMedida1
        {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; }
        }
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }
        public decimal PesoEnKilos
        {
            get { return _pesoEnKilos; }
            set { _pesoEnKilos = value; }
        }
        public string ArticuloClaveTotales
        {
            get { return _articuloClaveTotales; }
            set { _articuloClaveTotales = value; }
        }
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }
        public decimal CostoUSD
        {
            get { return _costoUSD; }
            set { _costoUSD = value; }
        }
        public decimal ImporteCostoUSD
        {
            get { return _importeCostoUSD; }
            set { _importeCostoUSD = value; }
        }
        public decimal PrecioSugeridoUtilidad
        {
            get { return _precioSugeridoUtilidad; }
            set { _precioSugeridoUtilidad = value; }
        }
        public decimal PrecioSugeridoUtilidadDolares
        {
            get { return _precioSugeridoUtilidadDolares; }
            set { _precioSugeridoUtilidadDolares = value; }
        }
        public string SerieArticulo
        {
            get { return _serieArticulo; }
            set { _serieArticulo = value; }
        }
        public decimal MaximoStock
        {
            get { return _maximoStock; }
            set { _maximoStock = value; }
        }
        public decimal MinimoStock
        {
            get { return _minimoStock; }
            set { _minimoStock = value; }
        }

        public decimal PuntodeReOrden
        {
            get { return _puntodeReOrden; }
            set { _puntodeReOrden = value; }
        }

        public int NumeroMaximodeConversiones
        {
            get { return _numeroMaximodeConversiones; }
            set { _numeroMaximodeConversiones = value; }
        }
        public bool OpcionConversion1
        {
            get { return _opcionConversion1; }
            set { _opcionConversion1 = value; }
        }
        public bool OpcionConversion2
        {
            get { return _opcionConversion2; }
            set { _opcionConversion2 = value; }
        }
        public bool SiHayConver1
        {
            get { return _siHayConver1; }
            set { _siHayConver1 = value; }
        }
        public decimal ExistenciaConver1
        {
            get { return _existenciaConver1; }
            set { _existenciaConver1 = value; }
        }
        public string UnidadMedidaConver1
        {
            get { return _unidadMedidaConver1; }
            set { _unidadMedidaConver1 = value; }
        }
        public decimal CostoConver1
        {
            get { return _costoConver1; }
            set { _costoConver1 = value; }
        }
        public bool SiHayConver2
        {
            get { return _siHayConver2; }
            set { _siHayConver2 = value; }
        }
        public decimal ExistenciaConver2
        {
            get { return _existenciaConver2; }
            set { _existenciaConver2 = value; }
        }
        public string UnidadMedidaConver2
        {
            get { return _unidadMedidaConver2; }
            set { _unidadMedidaConver2 = value; }
        }
        public decimal CostoConver2
        {
            get { return _costoConver2; }
            set { _costoConver2 = value; }
        }
        public bool SiHayConver3
        {
            get { return _siHayConver3; }
            set { _siHayConver3 = value; }
        }
        public decimal ExistenciaConver3
        {
            get { return _existenciaConver3; }
            set { _existenciaConver3 = value; }
        }
        public string UnidadMedidaConver3
        {
            get { return _unidadMedidaConver3; }
            set { _unidadMedidaConver3 = value; }
        }
        public decimal CostoConver3
        {
            get { return _costoConver3; }
            set { _costoConver3 = value; }
        }
        public bool SiHayConver4
        {
            get { return _siHayConver4; }
            set { _siHayConver4 = value; }
        }
        public decimal ExistenciaConver4
        {
            get { return _existenciaConver4; }
            set { _existenciaConver4 = value; }
        }
        public string UnidadMedidaConver4
        {
            get { return _unidadMedidaConver4; }
            set { _unidadMedidaConver4 = value; }
        }
        public decimal CostoConver4
        {
            get { return _costoConver4; }
            set { _costoConver4 = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        public string UnidadMedidaAbreviada
        {
            get { return _unidadMedidaAbreviada; }
            set { _unidadMedidaAbreviada = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public decimal CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set { _costoUltimaCompra = value; }
        }

        /// <summary>
        /// Backed by fechaOperacion, which unlike the other fields has no leading underscore;
        /// runtime serialization records it under that name.
        /// </summary>
        public DateTime FechaOperacion
        {
            get { return fechaOperacion; }
            set { fechaOperacion = value; }
        }
        public decimal Lotes
        {
            get { return _lotes; }
            set { _lotes = value; }
        }
        public int IdLote
        {
            get { return _idLote; }
            set { _idLote = value; }
        }
        public string LotesIndentificador
        {
            get { return _lotesIndentificador; }
            set { _lotesIndentificador = value; }
        }
        public decimal LotesSaldo
        {
            get { return _lotesSaldo; }
            set { _lotesSaldo = value; }
        }
        public decimal Pedimento
        {
            get { return _pedimento; }
            set { _pedimento = value; }
        }
        public string PedimentoIndentificador
        {
            get { return _pedimentoIndentificador; }
            set { _pedimentoIndentificador = value; }
        }
        public decimal PedimentoSaldo
        {
            get { return _pedimentoSaldo; }
            set { _pedimentoSaldo = value; }
        }
        public string Ubicaciones
        {
            get { return _ubicaciones; }
            set { _ubicaciones = value; }
        }
        /// <summary>
        /// Read Value only after HasValue is true; on a null date Value throws
        /// InvalidOperationException.
        /// </summary>
        public DateTime? FechaCaducidad
        {
            get { return _fechaCaducidad; }
            set { _fechaCaducidad = value; }
        }
        public string Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }
    }
}
