/*
 * Plain data holder for a receipt reply, made of a success flag, a sale id and a comment; each
 * property reads and writes its own private backing field.
 */
using System.Web;

namespace SuperADMINISTRADOR.Web.Api
{
    public class RespuestaRecibo
    {
        private bool boolSuccess;
        public bool Success
        {
            get { return boolSuccess; }
            set { boolSuccess = value; }
        }
        private string stringIdVenta;
        public string IdVenta
        {
            get { return stringIdVenta; }
            set { stringIdVenta = value; }
        }
        private string stringComentario;
        public string Comentario
        {
            get { return stringComentario; }
            set { stringComentario = value; }
        }
    }
}
