/*
 * Defines PromedioPresupuesto, a serializable row that pairs Empresa, Sucursal and CuentaContable
 * identifiers with a CentroCosto string, two stored averages and thirteen numbered amounts. Every
 * property is a plain get/set over a private field, so an instance carries only values that other
 * code computes and assigns. No property here reads another to produce its value. The class has a
 * DataContract mark and all its properties have DataMember marks, so each property is part of the
 * serialized shape, keyed by its name.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContractSerializer, only members marked [DataMember] are written and read, so a
    /// property added without that mark drops out of the serialized form. Element names default to
    /// the property names, so renaming a property changes what the other side must send.
    /// </summary>
    [DataContract]
    public class PromedioPresupuesto
    {
        /// <summary>
        /// The constructor does nothing, so a new instance starts with every int and decimal at
        /// zero and every string null, and callers must assign the identifying values themselves.
        /// </summary>
        public PromedioPresupuesto()
        {

        }

        /// <summary>
        /// The backing fields have no initializers, so a zero Id or Clave can be a real value or
        /// one never set, and the type gives no way to tell them apart.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _cuentaContableId;
        private string _cuentaContableClave;
        private string _cuentaContableNombre;
        private int _cuentaContableNivel;
        private string _centroCosto;
        /// <summary>
        /// Both averages are stored, not derived. Nothing here recomputes them when an Importe
        /// value changes, so a caller that edits the amounts must also refresh these two to keep
        /// the row consistent.
        /// </summary>
        private decimal _promedioMensual;
        private decimal _promedioAnual;
        /// <summary>
        /// Thirteen independent amount slots, Importe01 to Importe13. Nothing here sums, indexes or
        /// validates them, and negative values pass through unchanged.
        /// </summary>
        private decimal _importe01;
        private decimal _importe02;
        private decimal _importe03;
        private decimal _importe04;
        private decimal _importe05;
        private decimal _importe06;
        private decimal _importe07;
        private decimal _importe08;
        private decimal _importe09;
        private decimal _importe10;
        private decimal _importe11;
        private decimal _importe12;
        private decimal _importe13;

        /// <summary>
        /// EmpresaId
        /// </summary>
        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        /// <summary>
        /// EmpresaClave
        /// </summary>
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        /// <summary>
        /// EmpresaNombre
        /// </summary>
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        /// <summary>
        /// SucursalId
        /// </summary>
        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        /// <summary>
        /// SucursalClave
        /// </summary>
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        /// <summary>
        /// SucursalNombre
        /// </summary>
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        /// <summary>
        /// CuentaContableId
        /// </summary>
        [DataMember]
        public int CuentaContableId
        {
            get { return _cuentaContableId; }
            set { _cuentaContableId = value; }
        }

        /// <summary>
        /// CuentaContableClave
        /// </summary>
        [DataMember]
        public string CuentaContableClave
        {
            // CuentaContableClave is a string while EmpresaClave and SucursalClave are ints, so an
            // account key keeps exactly the characters it was given, including any leading zeros.
            get { return _cuentaContableClave; }
            set { _cuentaContableClave = value; }
        }

        /// <summary>
        /// CuentaContableNombre
        /// </summary>
        [DataMember]
        public string CuentaContableNombre
        {
            get { return _cuentaContableNombre; }
            set { _cuentaContableNombre = value; }
        }

        /// <summary>
        /// CuentaContableNivel
        /// </summary>
        [DataMember]
        public int CuentaContableNivel
        {
            // The level is a bare int with no range check, and zero is both the default and an
            // accepted value.
            get { return _cuentaContableNivel; }
            set { _cuentaContableNivel = value; }
        }

        /// <summary>
        /// CentroCosto
        /// </summary>
        [DataMember]
        public string CentroCosto
        {
            // CentroCosto is free text that stays null when never assigned; no trimming or format
            // check is applied.
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        /// <summary>
        /// PromedioMensual
        /// </summary>
        [DataMember]
        public decimal PromedioMensual
        {
            get { return _promedioMensual; }
            set { _promedioMensual = value; }
        }

        /// <summary>
        /// PromedioAnual
        /// </summary>
        [DataMember]
        public decimal PromedioAnual
        {
            // This value is set independently of PromedioMensual and of the Importe amounts, and
            // no setter here checks one against the others.
            get { return _promedioAnual; }
            set { _promedioAnual = value; }
        }

        /// <summary>
        /// Importe01
        /// </summary>
        [DataMember]
        public decimal Importe01
        {
            get { return _importe01; }
            set { _importe01 = value; }
        }

        /// <summary>
        /// Importe02
        /// </summary>
        [DataMember]
        public decimal Importe02
        {
            get { return _importe02; }
            set { _importe02 = value; }
        }

        /// <summary>
        /// Importe03
        /// </summary>
        [DataMember]
        public decimal Importe03
        {
            get { return _importe03; }
            set { _importe03 = value; }
        }

        /// <summary>
        /// Importe04
        /// </summary>
        [DataMember]
        public decimal Importe04
        {
            get { return _importe04; }
            set { _importe04 = value; }
        }

        /// <summary>
        /// Importe05
        /// </summary>
        [DataMember]
        public decimal Importe05
        {
            get { return _importe05; }
            set { _importe05 = value; }
        }

        /// <summary>
        /// Importe06
        /// </summary>
        [DataMember]
        public decimal Importe06
        {
            get { return _importe06; }
            set { _importe06 = value; }
        }

        /// <summary>
        /// Importe07
        /// </summary>
        [DataMember]
        public decimal Importe07
        {
            get { return _importe07; }
            set { _importe07 = value; }
        }

        /// <summary>
        /// Importe08
        /// </summary>
        [DataMember]
        public decimal Importe08
        {
            get { return _importe08; }
            set { _importe08 = value; }
        }

        /// <summary>
        /// Importe09
        /// </summary>
        [DataMember]
        public decimal Importe09
        {
            get { return _importe09; }
            set { _importe09 = value; }
        }

        /// <summary>
        /// Importe10
        /// </summary>
        [DataMember]
        public decimal Importe10
        {
            get { return _importe10; }
            set { _importe10 = value; }
        }

        /// <summary>
        /// Importe11
        /// </summary>
        [DataMember]
        public decimal Importe11
        {
            get { return _importe11; }
            set { _importe11 = value; }
        }

        /// <summary>
        /// Importe12
        /// </summary>
        [DataMember]
        public decimal Importe12
        {
            get { return _importe12; }
            set { _importe12 = value; }
        }

        /// <summary>
        /// Importe13
        /// </summary>
        [DataMember]
        public decimal Importe13
        {
            // The amounts are separate members rather than an array or list. Adding a fourteenth
            // one needs a new field and a new [DataMember] property.
            get { return _importe13; }
            set { _importe13 = value; }
        }
    }
}
