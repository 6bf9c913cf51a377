/*
 * Holds a provider's data: identifiers such as Id, Clave, Rfc, Curp and Tax, the name, address,
 * contacts, payment method and form, class, group, type and nationality, the ProveedorDiot list
 * with Operacion and TiposOpTerceros, an accounting code, discount percentage, credit limit, CRM
 * phone and email text, an assigned user and a tax regime. It is a plain holder with no logic:
 * every property just reads or writes its backing field. Unlike the other types here, the class
 * has no DataContract attribute, and only RegimenSAT, NoGeneraDIOT, TelefonosCRM and CorreosCRM
 * carry DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class ProveedorDTO {
        private int _id;
        private int _clave;
        private string _nombre;
        private TotalReporte _totalReporte;
        private MetodoPago _metodoPago;
        /// <summary>
        /// Neither constructor creates the Contactos or ProveedorDiot lists, so both are null until
        /// assigned; check before adding items.
        /// </summary>
        private IList<Contacto> _contactos;
        private Direccion _direccion;
        private FormaPago _formaPago;
        private ClaseProveedor _clase;
        private Grupo _grupo;
        private string _rfc;
        private string _curp;
        private IList<ProveedorDiot> _proveedorDiot;
        private TipoOpTercero _tiposOpTerceros;
        private DiotOperacion _operacion;
        private UsuarioDTO _vendedorAsignado;
        /// <summary>
        /// Stored as given, with no range enforced, so any decimal value is accepted.
        /// </summary>
        private decimal _porcDescuento;
        private string _codigoContable;
        /// <summary>
        /// Points at another ProveedorDTO, so providers can form a chain; code that follows it must
        /// stop at null.
        /// </summary>
        private ProveedorDTO _proveedorCartera;
        private bool _noGeneraMovimientoCXP;
        private string _tax;
        private TipoProveedor _tipo;
        private Nacionalidad _nacionalidad;
        /// <summary>
        /// Nullable, so an unset value (null) stays distinct from 0.
        /// </summary>
        private int? _limiteCredito;
        private string _telefonosCRM;
        private string _correosCRM;
        private c_RegimenFiscal _regimenSAT;
        /// <summary>
        /// Defaults to false, like NoGeneraMovimientoCXP; both flags are only stored here.
        /// </summary>
        private bool _noGeneraDIOT;

        //**********
        //ATRIBUTOS
        //**********

        [DataMemberAttribute]
        public c_RegimenFiscal RegimenSAT {
            get { return _regimenSAT; }
            set { _regimenSAT = value; }
        }

        [DataMemberAttribute]
        public bool NoGeneraDIOT
        {
            get { return _noGeneraDIOT; }
            set { _noGeneraDIOT = value; }
        }

        [DataMemberAttribute]
        public string TelefonosCRM {
            get { return _telefonosCRM; }
            set { _telefonosCRM = value ; }
        }

        [DataMemberAttribute]
        public string CorreosCRM {
            get { return _correosCRM; }
            set { _correosCRM = value; }
        }

        public int? LimiteCredito {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }

        public Nacionalidad Nacionalidad {
            get { return _nacionalidad; }
            set { _nacionalidad = value; }
        }

        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Returns the referenced object itself, so changes made through it affect that other
        /// ProveedorDTO.
        /// </summary>
        public ProveedorDTO ProveedorCartera {
            get { return _proveedorCartera; }
            set { _proveedorCartera = value; }
        }

        public bool NoGeneraMovimientoCXP {
            get { return _noGeneraMovimientoCXP; }
            set { _noGeneraMovimientoCXP = value; }
        }

        public string CodigoContable {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        /// <summary>
        /// The only virtual member of the class, so a subclass can override how MetodoPago is read
        /// or written.
        /// </summary>
        public virtual MetodoPago MetodoPago {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }

        /// <summary>
        /// Int32 is the same type as the int used for the field.
        /// </summary>
        public Int32 Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public TotalReporte TotalReporte {
            get { return _totalReporte; }
            set { _totalReporte = value; }
        }

        
        public FormaPago FormaPago {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        public ClaseProveedor Clase {
            get { return _clase; }
            set { _clase = value; }
        }

        public Grupo Grupo {
            get { return _grupo; }
            set { _grupo = value; }
        }

        public IList<Contacto> Contactos {
            get { return _contactos; }
            set { _contactos = value; }
        }

        public Direccion Direccion {
            get { return _direccion; }
            set { _direccion = value; }
        }
        public string Rfc {
            get { return _rfc; }
            set { _rfc = value; }
        }

        public string Curp {
            get { return _curp; }
            set { _curp = value; }
        }
        public TipoOpTercero TiposOpTerceros {
            get { return _tiposOpTerceros; }
            set { _tiposOpTerceros = value; }
        }

        public DiotOperacion Operacion {
            get { return _operacion; }
            set { _operacion = value; }
        }

        
        public IList<ProveedorDiot> ProveedorDiot {
            get { return _proveedorDiot; }
            set { _proveedorDiot = value; }
        }


        public UsuarioDTO VendedorAsignado {
            get { return _vendedorAsignado; }
            set { _vendedorAsignado = value; }
        }

        public decimal PorcDescuento {
            get { return _porcDescuento; }
            set { _porcDescuento = value; }
        }

        public string Tax {
            get { return _tax; }
            set { _tax = value; }
        }

        public TipoProveedor Tipo {
            get { return _tipo; }
            set { _tipo = value; }
        }
        #region CONSTRUCTORES
        /// <summary>
        /// Sets only Id; every reference, list and flag keeps its default (null, false or 0).
        /// </summary>
        public ProveedorDTO(int id)
	        {
                this._id = id;
	            
	        }

        /// <summary>
        /// Leaves every field at its default, including Id at 0.
        /// </summary>
        public ProveedorDTO()
	        {
	            
	        }
        #endregion
    }
   
}
