/*
 * Holds one row of per-article cost statistics together with the company, branch, inventory
 * account, category, supplier and line the row belongs to, as one flat record. Every property is a
 * plain get/set over its own private field. There is no validation, default or derived value, so
 * every figure, including the statistics, must be filled in by the caller. The class has no
 * DataContract or DataMember attributes.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core {
    public class ArticuloCosteoEstadisticos {
        #region Atributos
        /// <summary>
        /// The only 64-bit key in the class, and Id exposes it as long as well, while every other
        /// key here is int.
        /// </summary>
        private long _id;
        private int _idEmpresa;
        private int _empresaClave;
        private string _empresaNombre;
        private int _idSucursal;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _idCuentaInventario;
        private int _cuentaInventarioClave;
        private string _cuentaInventarioNombre;
        private int _categoriaClave;
        private string _categoriaNombre;
        private int _ProveedorClave;
        private string _ProveedorNombre;

        //Linea
        private int _idLinea;
        /// <summary>
        /// No initializer, so ListaLineas is null until a list is assigned, and code that adds to
        /// it must create the list first.
        /// </summary>
        private List<Linea> _listaLinea;
        private int _lineaClave;
        private string _lineaNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        
        //Articulo
        private int _articulo;
        /// <summary>
        /// The article appears twice, as the int _articulo and as the text _articuloClave, and
        /// nothing keeps the two in step.
        /// </summary>
        private string _articuloClave;        
        private string _articuloNombre;         
        /// <summary>
        /// Cost and the statistics below (maximum, minimum, media, promedio, standard deviation)
        /// are stored as given and never computed or cross-checked here, so, for example, a Minimo
        /// larger than Maximo is accepted.
        /// </summary>
        private decimal _costoUnitario;
        private decimal _cantidad;
        private decimal _maximo;
        private decimal _minimo;
        /// <summary>
        /// _media and _promedio are separate stored values, and neither is computed from the other
        /// or from _cantidad, so both must be set independently.
        /// </summary>
        private decimal _media;
        private decimal _promedio;
        private decimal _desviacionEstandar;
        private string _unidadMedida1;
        private string _unidadMedidaAbreviada;
               
        /// <summary>
        /// Three independent last-cost figures: per branch, global and from the kardex. Because
        /// decimal fields default to 0, a zero here cannot be told apart from a value that was
        /// never set.
        /// </summary>
        private decimal _costoUltimaCompraSucursal;
        private decimal _costoUltimaCompraGlobal;
        private decimal _ultimoCostoEnKardex;
        #endregion

        #region Propiedades
        public long Id { get { return _id; } set { _id = value; } }

        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }

        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }

        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }

        public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; } }

        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }

        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }

        public int IdCuentaInventario { get { return _idCuentaInventario; } set { _idCuentaInventario = value; } }

        public int CuentaInventarioClave { get { return _cuentaInventarioClave; } set { _cuentaInventarioClave = value; } }

        public string CuentaInventarioNombre { get { return _cuentaInventarioNombre; } set { _cuentaInventarioNombre = value; } }

        public int CategoriaClave { get { return _categoriaClave; } set { _categoriaClave = value; } }

        public string CategoriaNombre { get { return _categoriaNombre; } set { _categoriaNombre = value; } }

        public int ProveedorClave { get { return _ProveedorClave; } set { _ProveedorClave = value; } }

        public string ProveedorNombre { get { return _ProveedorNombre; } set { _ProveedorNombre = value; } }

        /// <summary>
        /// The property name starts with a lowercase letter, so anything that finds members by
        /// name, such as binding, reflection or column mapping, must use idLinea exactly.
        /// </summary>
        public int idLinea { get { return _idLinea; } set { _idLinea = value; } }

        /// <summary>
        /// The getter returns and the setter replaces the list reference itself. Changes made
        /// through the returned list are seen by this object and by anyone else holding the same
        /// list.
        /// </summary>
        public List<Linea> ListaLineas { get { return _listaLinea; } set { _listaLinea = value; } }

        public int LineaClave { get { return _lineaClave; } set { _lineaClave = value; } }

        public string LineaNombre { get { return _lineaNombre; } set { _lineaNombre = value; } }

        public string LineaImpresion { get { return _lineaImpresion; } set { _lineaImpresion = value; } }

        public string LineaImpresionNombre { get { return _lineaImpresionNombre; } set { _lineaImpresionNombre = value; } }

        public int Articulo { get { return _articulo; } set { _articulo = value; } }

        public string ArticuloClave { get { return _articuloClave; } set { _articuloClave = value; } }

        public string ArticuloNombre { get { return _articuloNombre; } set { _articuloNombre = value; } }

        public decimal CostoUnitario { get { return _costoUnitario; } set { _costoUnitario = value; } }

        public decimal Cantidad { get { return _cantidad; } set { _cantidad = value; } }

        public decimal Maximo { get { return _maximo; } set { _maximo = value; } }

        public decimal Minimo { get { return _minimo; } set { _minimo = value; } }

        public decimal Media { get { return _media; } set { _media = value; } }
                
        public decimal Promedio { get { return _promedio; } set { _promedio = value; } }

        public decimal DesviacionEstandar { get { return _desviacionEstandar; } set { _desviacionEstandar = value; } }
       
        public string UnidadMedida1 { get { return _unidadMedida1; } set { _unidadMedida1 = value; } }

        public string UnidadMedidaAbreviada { get { return _unidadMedidaAbreviada; } set { _unidadMedidaAbreviada = value; } }
        

        public decimal CostoUltimaCompraSucursal { get { return _costoUltimaCompraSucursal; } set { _costoUltimaCompraSucursal = value; } }

        public decimal CostoUltimaCompraGlobal { get { return _costoUltimaCompraGlobal; } set { _costoUltimaCompraGlobal = value; } }

        public decimal UltimoCostoEnKardex { get { return _ultimoCostoEnKardex; } set { _ultimoCostoEnKardex = value; } }

        #endregion
    }
}
