namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The "tipo" the audit-circular screens send (015 CircularAuditoriaSaldos: 1 customers/CXC,
    /// 2 suppliers/CXP): Gasto is the suppliers' side.
    /// </summary>
    public enum IdTipoMovimiento
    {
        Gasto = 2
    }

    /// <summary>
    /// Purchase-voucher types (TipoComprobanteCompra ids, tblDocumentosCompras) whose series a service asks for by id:
    /// the series of the audit circular letters, whose logo the letters print. No part names the
    /// id of that voucher type: 99 is this project's, a type the company registers under that id.
    /// </summary>
    public enum IdComprobantesSerieFC
    {
        CircularAuditoria = 99
    }
}
