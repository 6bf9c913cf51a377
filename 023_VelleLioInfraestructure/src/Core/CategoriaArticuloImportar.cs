/*
 * Import row for an article category that adds an integer Clave and a Nombre to whatever
 * EntidadBaseImportar carries.
 */
namespace VelleLio.Infraestructure.Core
{
    public class CategoriaArticuloImportar : EntidadBaseImportar
    {
        #region Atributos Públicos
        public int Clave { get; set; }
        public string Nombre { get; set; } 
        #endregion

        #region Contructor
        public CategoriaArticuloImportar() { }
        #endregion

    }
}
