/*
 * Carries a single integer Id and a public parameterless constructor. Unlike PostProduccion, the
 * class has no DataContract attribute, while its Id property carries DataMember.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class PostProduccionDTO
    {
        public PostProduccionDTO()
        {
        }
        private int _id;
        [DataMember]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
    }
}
