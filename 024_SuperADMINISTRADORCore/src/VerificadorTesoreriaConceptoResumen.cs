/*
 * Serializable summary line for one treasury concept, holding its Id, numeric Clave, Nombre, and
 * separate charge (Cargo) and credit (Abono) amounts, each a DataMember with a plain get/set.
 */
using System.Runtime.Serialization;
using VelleLio.CFD.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class VerificadorTesoreriaConceptoResumen
    {
        #region Atributos
        private int _id;

        private int _clave;

        private string _nombre;

        /// <summary>
        /// Cargo and Abono are stored independently. No balance is computed and neither sign nor
        /// size is checked, so any net figure has to be derived by the caller.
        /// </summary>
        private decimal _cargo;

        private decimal _abono;
        #endregion

        #region Propiedades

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
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public decimal Cargo
        {
            get { return _cargo; }
            set { _cargo = value; }
        }
        [DataMember]
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }
        #endregion
    }
}
