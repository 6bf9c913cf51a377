/*
 * Pairs a group name with a list of BaseDatos entries. Both are serialized under their lowercase
 * property names.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core
{
    [DataContract]
    public class GrupoBaseDatos
    {
        string _grupo;
        /// <summary>
        /// Nothing initializes this list, so it stays null until it is set.
        /// </summary>
        List<BaseDatos> _basesdedatos;

        [DataMember]
        public string grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }

        [DataMember]
        public List<BaseDatos> basesdedatos
        {
            get { return _basesdedatos; }
            set { _basesdedatos = value; }
        }


    }
}
