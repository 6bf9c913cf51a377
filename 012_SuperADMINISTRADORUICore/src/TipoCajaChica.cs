/*
 * Holds one TipoCajaChica entry: id, company, branch, integer key, name, an accounting account as
 * text, and a TipoCajaChicaTipo value. Each setter raises a change notification by property name.
 * Both constructors make sure Empresa and Sucursal are not null by giving them new empty DTOs.
 */
using System.Collections.ObjectModel; 

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCajaChica : PropertyChange
    {
        

        #region Variables
        private int _id; 
        private EmpresaDTO _empresa; 
        private SucursalDTO _sucursal; 
        private int _clave; 
        private string _nombre;
        /// <summary>
        /// The account is kept as free text, with no format check here.
        /// </summary>
        private string _cuentaContable;
        private TipoCajaChicaTipo _tipo; 
        #endregion 
        #region Propiedades

        public int Id
        {
            get{ return _id;}
            set{_id=value;RaisePropertyChange("Id");}

        }

        public EmpresaDTO Empresa
        {
            get{ return _empresa;}
            set{_empresa=value; RaisePropertyChange("Empresa");}

        }

        public SucursalDTO Sucursal
        {
            get{ return _sucursal;}
            set{_sucursal=value; RaisePropertyChange("Sucursal");}

        }

        public int Clave
        {
            get{ return _clave;}
            set{_clave=value; RaisePropertyChange("Clave");}

        }

        public string Nombre
        {
            get{ return _nombre;}
            set{_nombre=value; RaisePropertyChange("Nombre");}

        }
        public string CuentaContable
        {
            get{ return _cuentaContable;}
            set{_cuentaContable=value; RaisePropertyChange("CuentaContable");}

        }
        public TipoCajaChicaTipo Tipo
        {
            get{ return _tipo;}
            set{_tipo=value; RaisePropertyChange("Tipo");}
        }

        #endregion

        public TipoCajaChica()
        {
            // Assigns through the properties, so creating an object already calls
            // RaisePropertyChange for Sucursal and then for Empresa, in that order.
            if (this.Sucursal == null)
                this.Sucursal = new SucursalDTO(); 
            if (this.Empresa == null)
                this.Empresa = new EmpresaDTO();  
        }

        /// <summary>
        /// Applies the same defaults as the parameterless constructor, then sets Id last. This
        /// makes three RaisePropertyChange calls: Sucursal, Empresa, Id.
        /// </summary>
        public TipoCajaChica(int id)
        {
            if (this.Sucursal == null)
                this.Sucursal = new SucursalDTO(); 
            if (this.Empresa == null)
                this.Empresa = new EmpresaDTO();  
            Id = id;
        }
    }

    public class ListaTipoCajaChica : ObservableCollection<TipoCajaChica> { } 
}
