/*
 * Holds one Presupuesto amount tied to a Vendedor (UsuarioDTO) and a Sucursal (SucursalDTO), with
 * a reference to its parent AsignacionPresupuestoVendedor and display fields for year, month name
 * and names. Only Id, Vendedor, Sucursal and Presupuesto are data members. A
 * DataContractSerializer therefore neither writes nor reads the parent link, its id, Anio,
 * MesNombre, VendedorNombre or SucursalNombre, and these must be set again after deserialization.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{   
    #region CLASE

    [DataContract]
    public class AsignacionPresupuestoVendedorDetalle
    {
        #region ATRIBUTOS
        int _id;
        UsuarioDTO _vendedor;
        SucursalDTO _sucursal;
        decimal _presupuesto;
        AsignacionPresupuestoVendedor _asignacionPresupuesto;
        int _idAsignacionPresupuesto;
        int _anio;
        string _mesNombre;
        string _vendedorNombre; 
        #endregion


        #region CONSTRUCTORES
        public AsignacionPresupuestoVendedorDetalle() { }
        #endregion

        #region PROPIEDADES
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public decimal Presupuesto
        {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        }
        /// <summary>
        /// Holds the parent object only in memory. It has no DataMember, so serialization skips it.
        /// </summary>
        public AsignacionPresupuestoVendedor AsignacionPresupuesto
        {
            get { return _asignacionPresupuesto; }
            set { _asignacionPresupuesto = value; }
        }
        public int idAsignacionPresupuesto
        {
            get { return _idAsignacionPresupuesto; }
            set { _idAsignacionPresupuesto = value; }
        }

        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        public string MesNombre
        {
            get { return _mesNombre; }
            set { _mesNombre = value; }
        }

        public string VendedorNombre
        {
            get { return _vendedorNombre; }
            set { _vendedorNombre = value; }
        }
        /// <summary>
        /// Derived from Sucursal. It returns "" when Sucursal is null and Sucursal.Nombre
        /// otherwise, which may itself be null. The empty setter accepts and discards any value, so
        /// the result always follows Sucursal.
        /// </summary>
        public string SucursalNombre
        {
            get { string x = "";
                if (this.Sucursal != null)
                {
                    x = this.Sucursal.Nombre;
                }
                return x;
            }
            set{}
        }
        #endregion

    }
    #endregion

    
}
