/*
 * Plain auto-property record that pairs an article's own clave and name with its SAT clave and
 * name, and its unit with the SAT unit, under a company and branch given by clave and name.
 */
namespace SuperADMINISTRADOR.Core
{
	public class ArticuloSAT
	{
		public string Clave { get; set; }
		public string Nombre { get; set; }
		public string ClaveSAT { get; set; }
		public string NombreSAT { get; set; }
		public int EmpresaClave { get; set; }
		public string EmpresaNombre { get; set; }
		public int SucursalClave { get; set; }
		public string SucursalNombre { get; set; }
		public int UnidadClave { get; set; }
		public string UnidadNombre { get; set; }
		public string UniSATClave { get; set; }
		public string UniSATNombre { get; set; }
	}
}
