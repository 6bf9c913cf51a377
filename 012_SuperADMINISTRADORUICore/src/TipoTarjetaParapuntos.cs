/*
 * Sets up a TipoTarjetaParaPuntos together with its per-category and per-special-list rates.
 * TipoTarjetaParaPuntos is the bindable parent: every setter calls RaisePropertyChange, and it
 * holds two ObservableCollection lists of detail rows. The detail classes, CategoriasTipoTarjeta
 * and ListaEspecialTipoTarjeta, are plain classes whose setters only store values. Each detail row
 * carries a TipoTarjeta back reference that nothing in this file assigns. Both detail types format
 * their rates the same way for display.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public  class TipoTarjetaParaPuntos: PropertyChange
    {


        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private EmpresaDTO _Empresa;
        public EmpresaDTO Empresa
        {
            get { return _Empresa; }
            set { _Empresa = value; RaisePropertyChange("Empresa"); }
        }

        private SucursalDTO _Sucursal;
        public SucursalDTO Sucursal
        {
            get { return _Sucursal; }
            set { _Sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private bool _opcion1;
        public bool Opcion1
        {
            get { return _opcion1; }
            set { _opcion1 = value; RaisePropertyChange("Opcion1"); }
        }

        private bool _opcion2;
        public bool Opcion2
        {
            get { return _opcion2; }
            set { _opcion2 = value; RaisePropertyChange("Opcion2"); }
        }

        /// <summary>
        /// Replacing the list raises a CategoriasDetalle notice; adding or removing rows raises
        /// CollectionChanged on the list itself, not a notice on this object.
        /// </summary>
        private ListaCategoriasTipoTarjeta _categoriasDetalle;
        public ListaCategoriasTipoTarjeta CategoriasDetalle
        {
            get { return _categoriasDetalle; }
            set { _categoriasDetalle = value; RaisePropertyChange("CategoriasDetalle"); }
        }

        private ListaListaEspecialTipoTarjeta _listaEspecialDetalle;
        public ListaListaEspecialTipoTarjeta ListaEspecialDetalle
        {
            get { return _listaEspecialDetalle; }
            set { _listaEspecialDetalle = value; RaisePropertyChange("ListaEspecialDetalle"); }
        }

        /// <summary>
        /// VencePorMeses and VencePorFecha are separate flags; nothing here keeps them exclusive or
        /// clears FechaVencimiento or MesesDeVigencia when one of them is chosen.
        /// </summary>
        private bool _vencePorMeses;
        public bool VencePorMeses
        {
            get { return _vencePorMeses; }
            set { _vencePorMeses = value; RaisePropertyChange("VencePorMeses"); }
        }

        private bool _vencePorFecha;
        public bool VencePorFecha
        {
            get { return _vencePorFecha; }
            set { _vencePorFecha = value; RaisePropertyChange("VencePorFecha"); }
        }

        /// <summary>
        /// Nullable, so a missing expiry date is stored as null.
        /// </summary>
        private DateTime? _fechaVencimiento;
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        /// <summary>
        /// Card-wide rate. Each detail row carries its own PorcentajeSobreCompra and
        /// PuntosPorUnidaddeMoneda, and this class neither combines them nor falls back from one to
        /// the other.
        /// </summary>
        private decimal _porcentajeSobreCompra;
        public decimal PorcentajeSobreCompra
        {
            get { return _porcentajeSobreCompra; }
            set { _porcentajeSobreCompra = value; RaisePropertyChange("PorcentajeSobreCompra"); }
        }

        private decimal _puntosPorUnidaddeMoneda;
        public decimal PuntosPorUnidaddeMoneda
        {
            get { return _puntosPorUnidaddeMoneda; }
            set { _puntosPorUnidaddeMoneda = value; RaisePropertyChange("PuntosPorUnidaddeMoneda"); }
        }

        private int _mesesDeVigencia;
        public int MesesDeVigencia
        {
            get { return _mesesDeVigencia; }
            set { _mesesDeVigencia = value; RaisePropertyChange("MesesDeVigencia"); }
        }
    }

    /// <summary>
    /// Rate row for one CategoriaArticulo. Unlike the parent it does not derive from
    /// PropertyChange, so edits to its properties raise no notices.
    /// </summary>
    public class CategoriasTipoTarjeta
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private CategoriaArticulo _categoria;
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        private decimal _porcentajeSobreCompra;
        public decimal PorcentajeSobreCompra
        {
            get { return _porcentajeSobreCompra; }
            set { _porcentajeSobreCompra = value; }
        }

        private decimal _puntosPorUnidaddeMoneda;
        public decimal PuntosPorUnidaddeMoneda
        {
            get { return _puntosPorUnidaddeMoneda; }
            set { _puntosPorUnidaddeMoneda = value; }
        }

        private TipoTarjetaParaPuntos _tipoTarjeta;
        public TipoTarjetaParaPuntos TipoTarjeta
        {
            get { return _tipoTarjeta; }
            set { _tipoTarjeta = value; }
        }

        /// <summary>
        /// Appends a literal percent sign instead of using the % format specifier, so the value is
        /// not multiplied by 100: 12.5 renders as 12.50%.
        /// </summary>
        public string PorcentajeSobreCompraRender
        {
            get { return PorcentajeSobreCompra.ToString("#,##0.00") + "%"; }
        }

        /// <summary>
        /// Rounds to a whole number with grouping, so 1234.4 gives 1,234 and 0.6 gives 1.
        /// </summary>
        public string PuntosPorUnidaddeMonedaRender
        {
            get { return PuntosPorUnidaddeMoneda.ToString("#,##0"); }
        }
    }

    /// <summary>
    /// Same shape as CategoriasTipoTarjeta but tied to an ArticuloListaEspecialPTP entry; it is
    /// also a plain class with no change notices.
    /// </summary>
    public class ListaEspecialTipoTarjeta
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private ArticuloListaEspecialPTP  _especial;
        public ArticuloListaEspecialPTP  Especial
        {
            get { return _especial; }
            set { _especial = value; }
        }

        private decimal _porcentajeSobreCompra;
        public decimal PorcentajeSobreCompra
        {
            get { return _porcentajeSobreCompra; }
            set { _porcentajeSobreCompra = value; }
        }

        private decimal _puntosPorUnidaddeMoneda;
        public decimal PuntosPorUnidaddeMoneda
        {
            get { return _puntosPorUnidaddeMoneda; }
            set { _puntosPorUnidaddeMoneda = value; }
        }

        private TipoTarjetaParaPuntos _tipoTarjeta;
        public TipoTarjetaParaPuntos TipoTarjeta
        {
            get { return _tipoTarjeta; }
            set { _tipoTarjeta = value; }
        }


        /// <summary>
        /// Same rule as the category row: 8 renders as 8.00%, with no scaling by 100.
        /// </summary>
        public string PorcentajeSobreCompraRender
        {
            get { return PorcentajeSobreCompra.ToString("#,##0.00") + "%"; }
        }

        /// <summary>
        /// Whole-number display, so 2500.7 gives 2,501.
        /// </summary>
        public string PuntosPorUnidaddeMonedaRender
        {
            get { return PuntosPorUnidaddeMoneda.ToString("#,##0"); }
        }

    }

    /// <summary>
    /// Being an ObservableCollection, this list reports adds, removals and moves, even though its
    /// items do not report edits to their own properties.
    /// </summary>
    public class ListaListaEspecialTipoTarjeta : ObservableCollection<ListaEspecialTipoTarjeta>
    {

    }


    public class ListaCategoriasTipoTarjeta : ObservableCollection<CategoriasTipoTarjeta>
    {

    }

    public class ListaTipoTarjetaParaPuntos : ObservableCollection<TipoTarjetaParaPuntos>
    {

    }
}
