/*
 * A summary row that pairs a branch name and a series with an int count in TotalRecetas. Like
 * RecetaDetalle, its properties carry DataMember without a DataContract attribute on the class.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class RecetaGlobal
    {
        private string _sucursal;

        private string _serie;

        private int _totalRecetas;

        [DataMember()]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember()]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember()]
        public int TotalRecetas
        {
            get { return _totalRecetas; }
            set { _totalRecetas = value; }
        }
    }
}
