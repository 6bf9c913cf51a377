using System.Collections.Generic;
using System.Data.OleDb;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Clase que almacena los valores de cada renglon de un libro de excel
    /// </summary>
    public class RenglonImportar : EntidadBaseImportar
    {
        /// <summary>
        /// Starts with an empty column list so callers can add to it without a null check.
        /// </summary>
        public RenglonImportar()
        {
            Columnas = new List<ColumnaImportar>();
        }

        public List<ColumnaImportar> Columnas { get; set; }
        public long Clave { get; set; }
    }
}
