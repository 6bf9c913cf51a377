/*
 * Links a client to an article or service within a company and branch, with its own Clave, and
 * provides an observable collection of such links. Each setter stores the value and then calls the
 * inherited RaisePropertyChange with the property's name. Both constructors fill every reference
 * property with a new empty object, so code can reach into Empresa, Sucursal, Articulo or Cliente
 * right after construction.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloCliente : PropertyChange
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private Cliente _cliente;
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }

        private String _clave;
        public String Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        private ArticuloServicio _articulo;
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public ArticuloCliente()
        {
            // At this point the backing fields still hold their defaults, so each test finds null
            // and a fresh empty object is assigned. Every assignment also raises its change
            // notification.
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if(this.Articulo == null)
            {
                this.Articulo = new ArticuloServicio();
            }
            if(this.Cliente == null)
            {
                this.Cliente = new Cliente();
            }
        }
        public ArticuloCliente(long id)
        {
            // Id is set before the references are filled, so the notification for Id fires first,
            // followed by those for the four references in this order.
            this.Id = id;
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }
            if (this.Articulo == null)
            {
                this.Articulo = new ArticuloServicio();
            }
            if (this.Cliente == null)
            {
                this.Cliente = new Cliente();
            }
        }
    }

    /// <summary>
    /// Adds nothing to ObservableCollection; it gives the element type a named list for binding.
    /// </summary>
    public class ListaArticuloCliente : ObservableCollection<ArticuloCliente>
    {
    }
}
