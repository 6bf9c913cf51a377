/*
 * Holds one rptClaseListaDePrecio row that combines article data (ArticuloClave, ArticuloNombre,
 * UnidadMedida), price-list data (ListaClave, ListaNombre, Precio) and cost, purchase and stock
 * figures. Every setter stores its field and then calls the inherited RaisePropertyChange with the
 * property name. The list class gathers rows in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptClaseListaDePrecio : PropertyChange
    {
        #region [Propiedades]
        /// <summary>
        /// There is no constructor, so the integers and decimals start at zero, the strings start
        /// null and the two nullable dates start with no value.
        /// </summary>
        private int _articuloClave;
        private int _id;
        private string _articuloNombre;
        private string _unidadMedida;
        private decimal _precio;
        /// <summary>
        /// ListaClave is a string while ArticuloClave is an int, so the two keys compare and format
        /// differently.
        /// </summary>
        private string _listaClave;
        private string _listaNombre;
        /// <summary>
        /// The type is nullable, so a row with no recorded date can be told apart from one that has
        /// a real date.
        /// </summary>
        private Nullable<DateTime> _fechaModificacion;
        private decimal _costoPromedio;
        private decimal _costoUltimaCompra;
        private Nullable<DateTime> _fechaUltimaCompra;
        /// <summary>
        /// Existencia is a decimal, so fractional quantities are kept without rounding.
        /// </summary>
        private decimal _existencia;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int ArticuloClave
        {
            get { return _articuloClave; }
            set
            {
                _articuloClave = value;
                RaisePropertyChange("ArticuloClave");
            }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set
            {
                _articuloNombre = value;
                RaisePropertyChange("ArticuloNombre");
            }
        }

        public string UnidadMedida
        {
            get { return _unidadMedida; }
            set
            {
                _unidadMedida = value;
                RaisePropertyChange("UnidadMedida");
            }
        }

        public decimal Precio
        {
            get { return _precio; }
            set
            {
                // Precio and the cost fields are stored as given; nothing here computes or checks
                // a relation between price and cost.
                _precio = value;
                RaisePropertyChange("Precio");
            }
        }

        public string ListaClave
        {
            get { return _listaClave; }
            set
            {
                _listaClave = value;
                RaisePropertyChange("ListaClave");
            }
        }

        public string ListaNombre
        {
            get { return _listaNombre; }
            set
            {
                _listaNombre = value;
                RaisePropertyChange("ListaNombre");
            }
        }

        public Nullable<DateTime> FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                _fechaModificacion = value;
                RaisePropertyChange("FechaModificacion");
            }
        }

        public decimal CostoPromedio
        {
            get { return _costoPromedio; }
            set
            {
                _costoPromedio = value;
                RaisePropertyChange("CostoPromedio");
            }
        }

        public decimal CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set
            {
                _costoUltimaCompra = value;
                RaisePropertyChange("CostoUltimaCompra");
            }
        }

        public Nullable<DateTime> FechaUltimaCompra
        {
            get { return _fechaUltimaCompra; }
            set
            {
                _fechaUltimaCompra = value;
                RaisePropertyChange("FechaUltimaCompra");
            }
        }

        public decimal Existencia
        {
            get { return _existencia; }
            set
            {
                _existencia = value;
                RaisePropertyChange("Existencia");
            }
        }

        #endregion

    }

    public class ListarptClaseListaDePrecio : ObservableCollection<rptClaseListaDePrecio>
    {
        /// <summary>
        /// Starts empty; adding rows raises CollectionChanged.
        /// </summary>
        public ListarptClaseListaDePrecio()
            : base()
        {
        }
    }
}
