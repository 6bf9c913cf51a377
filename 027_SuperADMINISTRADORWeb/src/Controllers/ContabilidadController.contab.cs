namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// The chain of an account as the cash-flow scripts give it (company id, then the numbers of its levels 1-9,
        /// 0 for the levels it does not reach), separated by '-'.
        /// </summary>
        private string cadenastr(int empresaId, params int[] niveles)
        {
            return empresaId + "-" + string.Join("-", niveles);
        }
    }

    /// <summary>
    /// Reads the chain that ContabilidadController.cadenastr writes.
    /// </summary>
    public static class CadenaCuentaContable
    {
        /// <summary>
        /// The level of the account of a chain: how many of its level numbers, from the first, are set (not 0).
        /// </summary>
        public static int GetNumeroNivelFromString(string cadena)
        {
            string[] partes = cadena.Split('-');
            int nivel = 0;
            for (int i = 1; i < partes.Length && partes[i] != "0"; i++)
            {
                nivel++;
            }
            return nivel;
        }
    }
}
