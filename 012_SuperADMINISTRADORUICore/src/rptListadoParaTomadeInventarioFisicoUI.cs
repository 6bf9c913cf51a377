/*
 * Carries the options for a listing used to take a physical inventory count. These are the report
 * name, three sort choices, Salto flags, text filters for company, branch, account, sublinea,
 * article, category and supplier, a list of lines, and print flags such as barcode and extended
 * description. Every setter stores its value and calls RaisePropertyChange with its name. The
 * empty constructor leaves the flags false, the sort fields at 0, and the strings and the line
 * list null. Nothing here checks how options combine, and
 * ListarptListadoParaTomadeInventarioFisicoUI holds several option sets.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptListadoParaTomadeInventarioFisicoUI : PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// The three sort levels are plain integers that start at 0. Nothing here rejects repeated
        /// or out-of-range choices.
        /// </summary>
        private int _ordenado1;
        private int _ordenado2;
        private int _ordenado3;
        /// <summary>
        /// The three Salto flags start false and stay false until they are set.
        /// </summary>
        private bool _saltoLinea;
        private bool _saltoCuenta;
        private bool _saltoEmpresaSucursal;
        private string _empresa;
        private string _sucursal;
        private string _cuenta;
        /// <summary>
        /// Unlike the other filters, this one is a list. It stays null until assigned, because the
        /// constructor does not create it.
        /// </summary>
        private List<string> _linea;
        private string _sublinea;
        private string _articulo;
        private string _categoriaArticulo;
        private string _proveedorArticulo;
        /// <summary>
        /// SoloArticuloExistencia and SoloArticulosEmpresaSucursal are independent flags. Both can
        /// be true at once, and nothing here reconciles them.
        /// </summary>
        private bool _soloArticuloExistencia;
        private bool _soloArticulosEmpresaSucursal;
        /// <summary>
        /// The three print flags start false and do not depend on any of the filters.
        /// </summary>
        private bool _formatoEspecial;
        private bool _imprimirCodigoBarras;
        private bool _imprimirDescripcionExtendida;
 
        public rptListadoParaTomadeInventarioFisicoUI() { }

        #region Propiedades
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set 
            { 
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public int Ordenado1
        {
            get { return _ordenado1; }
            set 
            { 
                _ordenado1 = value;
                RaisePropertyChange("Ordenado1");
            }
        }

        public int Ordenado2
        {
            get { return _ordenado2; }
            set 
            { 
                _ordenado2 = value;
                RaisePropertyChange("Ordenado2");
            }
        }

        public int Ordenado3
        {
            get { return _ordenado3; }
            set 
            { 
                _ordenado3 = value;
                RaisePropertyChange("Ordenado3");
            }
        }

        public Boolean SaltoLinea
        {
            get { return _saltoLinea; }
            set 
            { 
                _saltoLinea = value;
                RaisePropertyChange("SaltoLinea");
            }
        }

        public Boolean SaltoCuenta
        {
            get { return _saltoCuenta; }
            set 
            { 
                _saltoCuenta = value;
                RaisePropertyChange("SaltoCuenta");
            }
        }

        public Boolean SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set 
            { 
                _saltoEmpresaSucursal = value;
                RaisePropertyChange("SaltoEmpresaSucursal");
            }
        }

        public string Empresa
        {
            get { return _empresa; }
            set 
            { 
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set 
            { 
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set 
            { 
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        /// <summary>
        /// Replacing the list raises a change, but adding to or removing from the existing
        /// List&lt;string&gt; does not, because List&lt;T&gt; has no change events.
        /// </summary>
        public List<string> Linea
        {
            get { return _linea; }
            set 
            { 
                _linea = value;
                RaisePropertyChange("Linea");
            }
        }

        public string Sublinea
        {
            get { return _sublinea; }
            set 
            { 
                _sublinea = value;
                RaisePropertyChange("Sublinea");
            }
        }

        public string Articulo
        {
            get { return _articulo; }
            set 
            { 
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set 
            { 
                _categoriaArticulo = value;
                RaisePropertyChange("CategoriaArticulo");
            }
        }

        public string ProveedorArticulo
        {
            get { return _proveedorArticulo; }
            set 
            { 
                _proveedorArticulo = value;
                RaisePropertyChange("ProveedorArticulo");
            }
        }

        public Boolean SoloArticuloExistencia
        {
            get { return _soloArticuloExistencia; }
            set 
            { 
                _soloArticuloExistencia = value;
                RaisePropertyChange("SoloArticuloExistencia");
            }
        }

        public Boolean SoloArticulosEmpresaSucursal
        {
            get { return _soloArticulosEmpresaSucursal; }
            set 
            { 
                _soloArticulosEmpresaSucursal = value;
                RaisePropertyChange("SoloArticulosEmpresaSucursal");
            }
        }

        public Boolean FormatoEspecial
        {
            get { return _formatoEspecial; }
            set 
            { 
                _formatoEspecial = value;
                RaisePropertyChange("FormatoEspecial");
            }
        }

        public Boolean ImprimirCodigoBarras
        {
            get { return _imprimirCodigoBarras; }
            set 
            { 
                _imprimirCodigoBarras = value;
                RaisePropertyChange("ImprimirCodigoBarras");
            }
        }

        public Boolean ImprimirDescripcionExtendida
        {
            get { return _imprimirDescripcionExtendida; }
            set 
            { 
                _imprimirDescripcionExtendida = value;
                RaisePropertyChange("ImprimirDescripcionExtendida");
            }
        }
        #endregion
    }

    /// <summary>
    /// A bindable collection of option sets with only an empty constructor.
    /// </summary>
    public class ListarptListadoParaTomadeInventarioFisicoUI : System.Collections.ObjectModel.ObservableCollection<rptListadoParaTomadeInventarioFisicoUI>
    {
        public ListarptListadoParaTomadeInventarioFisicoUI() { }
    }
}
