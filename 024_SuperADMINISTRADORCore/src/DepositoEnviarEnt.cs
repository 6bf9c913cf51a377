/*
 * Carries the data of one deposit: company, branch, collector and bank each as a numeric key plus
 * a display name, followed by status, comments, a date held as text, a concept, an amount and a
 * type. The class only stores values. It does not look names up from keys, and it does not check
 * that a key and its name match.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The class has [DataContract], but no property has [DataMember]. With that attribute,
    /// DataContractSerializer writes only members marked [DataMember], so it emits none of these
    /// properties. Adding the attribute to any property changes what goes through that serializer.
    /// </summary>
    [DataContract]
    public  class DepositoEnviarEnt
    {
        #region Declaration de variables
        int _id;
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        int _empresaClave;
        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }
        string _empresaNombre;
        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }
        int _sucursalClave;
        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }
        string _sucursalNombre;
        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }
        int _cobradorClave;
        public int CobradorClave
        {
            get { return this._cobradorClave; }
            set { this._cobradorClave = value; }
        }
        string _cobradorNombre;
        public string CobradorNombre
        {
            get { return this._cobradorNombre; }
            set { this._cobradorNombre = value; }
        }
        int _clave;
        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }
        int _estado;
        public int Estado
        {
            get { return this._estado; }
            set { this._estado = value; }
        }
        string _comentarios;
        public string Comentarios
        {
            get { return this._comentarios; }
            set { this._comentarios = value; }
        }
        string _nombre;
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        /// <summary>
        /// The date is kept as a string, so no format or validity is enforced, and ordering values
        /// by this property is textual, not chronological.
        /// </summary>
        string _fecha;
        public string Fecha
        {
            get { return this._fecha; }
            set { this._fecha = value; }
        }


        int _bancoClave;
        public int BancoClave
        {
            get { return this._bancoClave; }
            set { this._bancoClave = value; }
        }
        string _bancoNombre;
        public string BancoNombre
        {
            get { return this._bancoNombre; }
            set { this._bancoNombre = value; }
        }
        string _concepto;
        public string Concepto
        {
            get { return this._concepto; }
            set { this._concepto = value; }
        }
        /// <summary>
        /// Decimal keeps the amount exact in base ten, and it reads 0 until set.
        /// </summary>
        decimal _importe;
        public decimal Importe
        {
            get { return this._importe; }
            set { this._importe = value; }
        }

        /// <summary>
        /// Tipo and Estado are plain ints with no range check here.
        /// </summary>
        int _tipo;
        public int Tipo
        {
            get { return this._tipo; }
            set { this._tipo = value; }
        }
        #endregion
    }
}
