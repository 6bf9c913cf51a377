/*
 * Data contract that ties a Tipo code and an Etiqueta label to a Compra. Only Id, Tipo and
 * Etiqueta are serialized.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CompraCartaPorte
    {
        #region Atributos
        private long _id;
        private int _tipo;
        private string _etiqueta;
        private Compra _compra;
        #endregion

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public string Etiqueta
        {
            get { return _etiqueta; }
            set { _etiqueta = value; }
        }

        /// <summary>
        /// Not a DataMember, so the Compra link is lost on a serialize round trip.
        /// </summary>
        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
    
        #endregion

        public CompraCartaPorte()
        {
        }
        /// <summary>
        /// Sets everything except Id, which stays 0 until assigned.
        /// </summary>
        public CompraCartaPorte(int tipo, string etiqueta, Compra compra)
        {
            Tipo = tipo;
            Etiqueta = etiqueta;
            Compra = compra;
        }
    }
}
