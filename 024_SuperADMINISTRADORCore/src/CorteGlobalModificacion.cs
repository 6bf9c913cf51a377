/*
 * Records one change made to a cut: when it happened, a free-text TipoModificacion, and the
 * UsuarioDTO who made it. Only those fields and Id are in the data contract. The entry can link to
 * a CorteGlobal, a CorteCajaGeneral, or both, and neither link is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CorteGlobalModificacion
    {
        /// <summary>
        /// Unlike the other fields, this one has no underscore prefix. It still backs Id in the
        /// same way.
        /// </summary>
        private int id;
        private DateTime _fechaModificacion;
        private string _tipoModificacion;
        private UsuarioDTO _usuario;
        private CorteGlobal _corteGlobal;
        private CorteCajaGeneral _corteCajaGeneral;

        #region [ PUBLIC PROPIERTIES ]
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }

        [DataMember]
        public string TipoModificacion
        {
            get { return _tipoModificacion; }
            set { _tipoModificacion = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// This property has no DataMember, so a serialized history entry does not carry its cut.
        /// That keeps CorteGlobal.Historico from recursing back into the parent.
        /// </summary>
        public CorteGlobal CorteGlobal
        {
            get { return _corteGlobal; }
            set { _corteGlobal = value; }
        }

        /// <summary>
        /// The second parent link, also left out of serialization. The class does not require
        /// either link to be set.
        /// </summary>
        public CorteCajaGeneral CorteCajaGeneral
        {
            get { return _corteCajaGeneral; }
            set { _corteCajaGeneral = value; }
        }
        #endregion

    }
}
