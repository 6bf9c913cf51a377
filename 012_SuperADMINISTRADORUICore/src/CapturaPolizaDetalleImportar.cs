/*
 * Defines in-memory rows for importing poliza detail lines, each tied to a source row number and
 * an error message, together with the SAT voucher entries attached to a line. EntidadBaseImportar
 * supplies Renglon and MensajeError to CapturaPolizaDetalleImportar. That class adds the line's
 * own account, concept, movement and amount, and also carries the poliza-level values copied onto
 * every row. Each line owns a ListaCapturaPolizaDetalleComprobanteSATImportar for its voucher
 * entries. None of these classes raise change notifications; they only store what is set.
 */
using System;
using System.Collections.ObjectModel; 

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Base for import rows: Renglon holds the row number and MensajeError the message for that
    /// row, starting as 0 and null.
    /// </summary>
    public class EntidadBaseImportar
    {
        private int _renglon;
        private string _mensajeError;
        public EntidadBaseImportar()
        {
        }
        public int Renglon
        {
            get { return _renglon; }
            set { _renglon = value; }
        }
        
        public string MensajeError
        {
            get { return _mensajeError; }
            set { _mensajeError = value; }
        }

    }

    public class CapturaPolizaDetalleImportar : EntidadBaseImportar
    {
        private string _cuentaContable;
        private string _cuentaContableId;
        private string _conceptoPolizaDetalle;
        private string _movimiento;
        private decimal _importe;
        private int _orden;
        private ListaCapturaPolizaDetalleComprobanteSATImportar _detalleSAT;

        private int _empresaClave;
        private int _sucursalClave;
        private int _mes;
        private string _tipoPoliza;
        private int _numeroPoliza;
        private DateTime _fecha;
        private string _conceptoPoliza;
        private int _estadoPoliza;
        private int _numeroCheque;
        private string _centroICG;

        /// <summary>
        /// Fields start null, so after construction DetalleSAT is an empty list and CentroICG an
        /// empty string. The other string fields stay null and Fecha holds DateTime.MinValue until
        /// set.
        /// </summary>
        public CapturaPolizaDetalleImportar()
        {
            if (this.DetalleSAT == null)
                this.DetalleSAT = new ListaCapturaPolizaDetalleComprobanteSATImportar();

            if (this.CentroICG == null)
                this.CentroICG = "";
        }

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        public string CuentaContableId
        {
            get { return _cuentaContableId; }
            set { _cuentaContableId = value; }
        }

        public string ConceptoPolizaDetalle
        {
            get { return _conceptoPolizaDetalle; }
            set { _conceptoPolizaDetalle = value; }
        }

        public string Movimiento
        {
            get { return _movimiento; }
            set { _movimiento = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// The setter accepts null and replaces the list the constructor created, so code that
        /// iterates DetalleSAT cannot rely on it being non-null after a set.
        /// </summary>
        public ListaCapturaPolizaDetalleComprobanteSATImportar DetalleSAT
        {
            get { return _detalleSAT; }
            set { _detalleSAT = value; }
        }


        /// <summary>
        /// From here on the fields describe the poliza the line belongs to. Every row carries its
        /// own copy of these values, and nothing checks that lines of one poliza agree.
        /// </summary>
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string ConceptoPoliza
        {
            get { return _conceptoPoliza; }
            set { _conceptoPoliza = value; }
        }

        public int EstadoPoliza
        {
            get { return _estadoPoliza; }
            set { _estadoPoliza = value; }
        }

        public int NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }

        /// <summary>
        /// CentroICG is the only string given a non-null default by the constructor.
        /// </summary>
        public string CentroICG
        {
            get { return _centroICG; }
            set { _centroICG = value; }
        }
    }

    public class ListaCapturaPolizaDetalleImportar : ObservableCollection<CapturaPolizaDetalleImportar>
    {
        public ListaCapturaPolizaDetalleImportar() { }
    }

    /// <summary>
    /// One voucher entry attached to a detail line, positioned by Orden, with UUID and RFC kept as
    /// plain strings and no format check.
    /// </summary>
    public class CapturaPolizaDetalleComprobanteSATImportar
    {
        private int _orden;
        private string _uUID;
        private string _rFC;
        private decimal _importe;

        public CapturaPolizaDetalleComprobanteSATImportar() { }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }

        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }

    public class ListaCapturaPolizaDetalleComprobanteSATImportar : ObservableCollection<CapturaPolizaDetalleComprobanteSATImportar>
    {
        public ListaCapturaPolizaDetalleComprobanteSATImportar() { }
    }
}
