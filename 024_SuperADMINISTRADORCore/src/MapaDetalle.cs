/*
 * Stores an Id, a Fila and Columna pair, a Region and an owning Mapa reference as a data contract,
 * with no logic beyond plain get and set.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MapaDetalle
    {
        #region propiedades
        private long _id;
        private Mapa _mapa;
        private int _fila;
        private int _columna;
        private Region _region;
        #endregion

        #region constructores
        #endregion

        #region metodos
        #endregion

        #region get y sets
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Mapa has no DataMember attribute, so DataContractSerializer leaves it out while Id,
        /// Fila, Columna and Region are transferred. After deserialization Mapa is null until a
        /// caller sets it again.
        /// </summary>
        public Mapa Mapa
        {
            get { return _mapa; }
            set { _mapa = value; }
        }

        [DataMember]
        public int Fila
        {
            get { return _fila; }
            set { _fila = value; }
        }

        [DataMember]
        public int Columna
        {
            get { return _columna; }
            set { _columna = value; }
        }

        [DataMember]
        public Region Region
        {
            get { return _region; }
            set { _region = value; }
        }
        #endregion
    }
}
