using System;
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A table of a company database as the system-table import/export and the table lists see it:
    /// its name, the name of its primary key constraint and, when it is loaded or exported, its
    /// content as text (rows separated by '¬').
    /// </summary>
    [DataContract]
    public class TablaSistema
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public String Nombre { get; set; }

        [DataMember]
        public String ConstraintName { get; set; }

        [DataMember]
        public String ContenidoTabla { get; set; }
    }
}
