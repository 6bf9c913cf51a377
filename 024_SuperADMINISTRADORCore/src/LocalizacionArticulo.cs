/*
 * Holds one location entry for an ArticuloServicio within an EmpresaDTO and SucursalDTO, with a
 * location string and a budget account name, as a data contract whose marked members a
 * DataContractSerializer writes and reads.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class LocalizacionArticulo
    {
        /// <summary>
        /// Plain backing fields; the accessors store and return values as given, null included,
        /// with no checks.
        /// </summary>
        private int _id;
        private ArticuloServicio _articulo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private string _localizacion;
        private string _nombreCuentaContablePresupuesto;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// This member has no DataMember attribute, so data contract serialization leaves it out,
        /// and after deserialization it stays null until set in code.
        /// </summary>
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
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

        [DataMember]
        public string Localizacion
        {
            get { return _localizacion; }
            set { _localizacion = value; }
        }
        [DataMember]
        public string NombreCuentaContablePresupuesto
        {
            get { return _nombreCuentaContablePresupuesto; }
            set { _nombreCuentaContablePresupuesto = value; }
        }
    }
}
