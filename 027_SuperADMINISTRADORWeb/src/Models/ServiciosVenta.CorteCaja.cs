using System;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>The cash close's checks on the sales' payments (issue 25).</summary>
    public partial class ServiciosVenta
    {
        /// <summary>Whether the document paid with the sale's cheque data idCheque was cancelled by the end of the close's day.</summary>
        public bool VerificarCancelacionPorCheque(long idCheque, DateTime fechaCorte)
        {
            return PagoCancelado("idDatosCheque", idCheque, fechaCorte);
        }

        /// <summary>Whether the document paid with the sale's deposit data idDeposito was cancelled by the end of the close's day.</summary>
        public bool VerificarCancelacionPorDeposito(long idDeposito, DateTime fechaCorte)
        {
            return PagoCancelado("idDatosDeposito", idDeposito, fechaCorte);
        }

        /// <summary>Whether the document paid with the sale's terminal data idTerminal was cancelled by the end of the close's day.</summary>
        public bool VerificarCancelacionPorTerminal(long idTerminal, DateTime fechaCorte)
        {
            return PagoCancelado("idDatosTerminal", idTerminal, fechaCorte);
        }

        /// <summary>Whether a payment whose column columnaDatos (of tblDocumentosVentasEmitidosPagos) is id belongs to a document cancelled before the day after fechaCorte.</summary>
        private bool PagoCancelado(string columnaDatos, long id, DateTime fechaCorte)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (var comando = new SqlCommand("select count(*) from tblDocumentosVentasEmitidosPagos p inner join tblDocumentosVentasEmitidos doc on doc.id = p.idDocumentoVentaEmitido " +
                                                "where p." + columnaDatos + " = @id and doc.fechaCancelacion is not null and doc.fechaCancelacion < @hasta", transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@id", id);
                comando.Parameters.AddWithValue("@hasta", fechaCorte.Date.AddDays(1));
                return Convert.ToInt32(comando.ExecuteScalar()) > 0;
            }
        }
    }
}
