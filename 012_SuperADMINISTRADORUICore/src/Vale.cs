using System;
using System.Windows;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Support;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Voucher record. Its constructor guarantees Empresa and Sucursal are never null on a new
    /// instance.
    /// </summary>
    public class Vale : PropertyChange
    {


        private int _id;
        /// <summary>
        /// Id
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                this.RaisePropertyChange("Id");
            }
        }

        private EmpresaDTO _empresa;
        /// <summary>
        /// EmpresaId
        /// </summary>
        public virtual EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                this.RaisePropertyChange("Empresa");
            }
        }

        private SucursalDTO _sucursal;
        /// <summary>
        /// SucursalId
        /// </summary>
        public virtual SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set
            {
                this._sucursal = value;
                this.RaisePropertyChange("Sucursal");
            }
        }

        private int _clave;
        /// <summary>
        /// Clave del vale que se presentará visualmente en las grillas por ejemplo.
        /// </summary>
        public virtual int Clave
        {
            get { return this._clave; }
            set
            {
                this._clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        private string _descripcion;
        /// <summary>
        /// Descripción del vale.
        /// </summary>
        public string Descripcion
        {
            get { return this._descripcion; }
            set
            {
                this._descripcion = value;
                this.RaisePropertyChange("Descripcion");
            }
        }

        private string _proveedor;
        /// <summary>
        /// Contiene el nombre de la persona que hara validos los vales de despensa
        /// </summary>
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                this._proveedor = value;
                this.RaisePropertyChange("Proveedor");
            }
        }

        private TipoVale _tipo;
        /// <summary>
        /// contendra si el vale es de despensa o de gasolina
        /// </summary>
        public TipoVale Tipo
        {
            get { return this._tipo; }
            set
            {
                this._tipo = value;
                this.RaisePropertyChange("Tipo");
            }
        }

        private Moneda _moneda;
        /// <summary>
        /// Moneda del vale
        /// </summary>
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                this.RaisePropertyChange("Moneda");
            }
        }

        private decimal _tipoCambio;
        /// <summary>
        /// Tipo de cambio de la moneda del vale
        /// </summary>
        public decimal TipoCambio
        {
            get { return this._tipoCambio; }
            set
            {
                this._tipoCambio = value;
                this.RaisePropertyChange("TipoCambio");
            }
        }

        /// <summary>
        /// Total and TipoCambio are stored independently. Nothing here converts Total by the
        /// exchange rate.
        /// </summary>
        private decimal _total;
        /// <summary>
        /// contendra el monto que sera acreditado o cargado al monedero
        /// </summary>
        public decimal Total
        {
            get { return this._total; }
            set
            {
                this._total = value;
                this.RaisePropertyChange("Total");
            }
        }

        private DateTime _fecha;
        /// <summary>
        /// Fecha de la creación del registro del vale
        /// </summary>
        public DateTime Fecha
        {
            get { return this._fecha; }
            set
            {
                this._fecha = value;
                this.RaisePropertyChange("Fecha");
            }
        }

        private InformacionGenerica _informacionGenerica;
        public virtual InformacionGenerica InformacionGenerica
        {
            get { return this._informacionGenerica; }
            set
            {
                this._informacionGenerica = value;
                this.RaisePropertyChange("InformacionGenerica");
            }
        }


        /// <summary>
        /// The null checks always pass in a constructor, since the fields start null. Their effect
        /// is to give each new voucher empty company and branch objects.
        /// </summary>
        public Vale()
        {
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Empresa == null)
            { this.Empresa = new EmpresaDTO(); }
        }
    }




    public class ListaVale : ObservableCollection<Vale>
    {
    }
}
