/*
 * Stores, as a data contract, a record that ties an id, an int clave and a name to a group,
 * company, branch, treasury account, supplier, subaccount text and an InformacionGenerica block.
 * There is no constructor, so unlike BonoVendedorConfiguracion, every reference starts null,
 * InformacionGenerica included.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CajaChequeraInversion
    {
        private int _id;
        /// <summary>
        /// Clave is an int kept separate from Id, and nothing here requires it to be unique or
        /// nonzero.
        /// </summary>
        private int _clave;
        private string _nombre;      
        private Grupo _grupo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaTesoreria _cuentaTesoreria;
        private Proveedor _Proveedor;
        /// <summary>
        /// _subCuenta is kept as a string, so leading zeros or mixed text in a subaccount survive
        /// unchanged.
        /// </summary>
        private string _subCuenta;
        private InformacionGenerica _informacionGenerica;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Int32 Clave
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
        public Grupo Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// The properties are declared in a different order from the fields. When no Order is set,
        /// the data contract serializer sorts members alphabetically, so this order has no effect
        /// on the serialized form.
        /// </summary>
        [DataMember]
        public Proveedor Proveedor
        {
            get { return _Proveedor; }
            set { _Proveedor = value; }
        }

        [DataMember]
        public CuentaTesoreria CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; }
        }

        [DataMember]
        public String SubCuenta
        {
            get { return _subCuenta; }
            set { _subCuenta = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
    }
}
