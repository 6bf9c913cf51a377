/*
 * Defines two serializable data-contract shapes for a Sucursal. SucursalDTO carries identity,
 * company and catalog links, contacts, address, price lists and accounting settings.
 * SucursalSesion carries only Id, Clave and Nombre. Both are plain property bags over private
 * fields with no validation, so any value, including null, is stored exactly as given. SucursalDTO
 * can point to another SucursalDTO through CodigoCatalogoSucursal, so these objects can nest
 * inside one another.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class SucursalDTO 
    {
        private int _id;
        private int _clave;
        private String _nombre;
        private EmpresaDTO _empresa;
        private EmpresaDTO _codigoCatalogoEmpresa;
        /// <summary>
        /// Same type as the enclosing class, so one SucursalDTO can hold a reference to another.
        /// </summary>
        private SucursalDTO _codigoCatalogoSucursal;
        /// <summary>
        /// The Boolean flags start as false until a caller or the serializer sets them.
        /// </summary>
        private Boolean _esCheck;
        private Boolean _esEmpDom;
        /// <summary>
        /// No list is created here, so Contactos stays null until something assigns it; callers
        /// must check for null before enumerating.
        /// </summary>
        private IList<Contacto> _contactos;
        private Direccion _direccion;
        private ListaDePrecio _listaDePrecio;
        private ListaDePrecio _listaDePrecioPromocion;
        private string _codigoContable;
        private bool _noAplicaContabilidad;
        private string _centroCosto;

        #region PROPIEDADES

        [DataMember]
        public bool NoAplicaContabilidad
        {
            get { return _noAplicaContabilidad; }
            set { _noAplicaContabilidad = value; }
        }

        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        [DataMember]
        public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
            }
        }

        /// <summary>
        /// Derived on every read from Empresa.Nombre, and empty when Empresa is null. The empty
        /// setter lets the property take part in the data contract while any incoming value is
        /// discarded. For example, an Empresa named "Centro" yields "Centro", and no Empresa yields
        /// "".
        /// </summary>
        [DataMember]
        public string EmpresaNombre
        {
            get
            {
                string _empresaNombre = "";
                if (Empresa != null)
                {
                    _empresaNombre = Empresa.Nombre;
                }
                return _empresaNombre;
            }
            set
            { }
        }

        [DataMember]
        public EmpresaDTO CodigoCatalogoEmpresa
        {
            get { return _codigoCatalogoEmpresa; }
            set { _codigoCatalogoEmpresa = value; }
        }
        [DataMember]
        public SucursalDTO CodigoCatalogoSucursal
        {
            get { return _codigoCatalogoSucursal; }
            set { _codigoCatalogoSucursal = value; }
        }

        [DataMember]
        public Boolean EsEmpDom
        {
            get { return _esEmpDom; }
            set
            {
                _esEmpDom = value;
            }
        }

        
        [DataMember]
        public IList<Contacto> Contactos
        {
            get
            {
                return _contactos;
            }
            set
            {
                _contactos = value;
            }
        }

        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
            }
        }

        [DataMember]
        public Boolean EsCheck
        {
            get { return _esCheck; }
            set
            {
                _esCheck = value;
            }
        }

        [DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }

        [DataMember]
        public ListaDePrecio ListaDePrecioPromocion
        {
            get { return _listaDePrecioPromocion; }
            set { _listaDePrecioPromocion = value; }
        }
        /// <summary>
        /// This property has no DataMember attribute, so DataContractSerializer leaves
        /// CodigoContable out of the contract even though the class is a DataContract.
        /// </summary>
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }




        #endregion
    }


     /// <summary>
     /// Reduced projection holding only Id, Clave and Nombre, with none of the company, address or
     /// price-list references of SucursalDTO.
     /// </summary>
     [DataContract]
    public class SucursalSesion
    {
         private int _id;
         private int _clave;
         private String _nombre;

         #region PROPIEDADES
         [DataMember]
         public int Id
         {
             get { return _id; }
             set { 
                 _id = value;
             }
         }
         [DataMember]
         public int Clave
         {
             get { return _clave; }
             set { 
                 _clave = value;
             }
         }
         [DataMember]
         public string Nombre
         {
             get { return _nombre; }
             set { _nombre = value;}
         }
         #endregion

         #region CONSTRUCTORES
         /// <summary>
         /// Does nothing, so every field keeps its default of 0 or null until assigned.
         /// </summary>
         public SucursalSesion()
         {

         }
         #endregion
     }
}
