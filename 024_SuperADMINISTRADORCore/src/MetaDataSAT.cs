/*
 * Holds one record (UUID, issuer and receiver, amount, issue date and two cancellation dates)
 * together with the period bounds FechaInicio and FechaFin. From these it derives read-only
 * amounts that place the record's Monto into emitted, current or cancelled buckets for that
 * period. Every Importe property returns either the whole Monto or 0, and the Diferencia and Monto
 * properties combine those buckets. Because the period bounds live on each record, they must be
 * set before any derived amount is read. Each comparison against FechaFin widens it to 23:59:59 of
 * its day, so the period end is inclusive when FechaFin has no time part.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class MetaDataSAT
    {
        /// <summary>
        /// The codes of EfectoComprobante (see EfectoComprobanteRender) that the services compare against.
        /// </summary>
        public enum EnumEfectoComprobante
        {
            /// <summary>
            /// Only codes 2 and 5 are named here, while EfectoComprobante is a plain int, so
            /// comparing the two needs a cast such as (int)EnumEfectoComprobante.Pago.
            /// </summary>
            Egreso = 2,
            Pago = 5
        }

        #region Local
        bool _cancelarSAT;
        int _id;
        bool _cuadrarSat;
        /// <summary>
        /// _estatusCancelacion starts as an empty string rather than null, so EstatusCancelacion
        /// reads as empty on a new record.
        /// </summary>
        string _estatusCancelacion = "";
        string _UUID;
        /// <summary>
        /// At their default DateTime.MinValue, the range tests below cover only the first day of
        /// that value.
        /// </summary>
        DateTime _fechaInicio;
        DateTime _fechaFin;
        string _rfcEmisor;
        string _nombreEmisor;
        string _rfcReceptor;
        string _nombreReceptor;
        /// <summary>
        /// _fechaEmision is not nullable, so every record is treated as having an issue date, and
        /// the range checks use it directly.
        /// </summary>
        DateTime _fechaEmision;
        /// <summary>
        /// _monto is the amount every Importe property returns; none of them applies _tipoCambio,
        /// which is only stored.
        /// </summary>
        decimal _monto;
        int _efectoComprobante;
        /// <summary>
        /// Three of the four cancelled-amount tests require both cancellation dates to have values,
        /// but the branch of ImporteCancelado taken when CuadrarSat is false reads only
        /// _fechaCancelacionSA.
        /// </summary>
        DateTime? _fechaCancelacion;
        DateTime? _fechaCancelacionSA;
        decimal _tipoCambio;
        long _idCfd;
        string _serie;
        long _folio;
        bool _existeEnSA;
        /// <summary>
        /// _totalCanceladoReporte and OpcionCancelado are plain storage, and no computed property
        /// in this class reads them.
        /// </summary>
        decimal _totalCanceladoReporte;
        #endregion
        #region Propiedades
        public bool CancelarSAT
        {
            get
            {
                return _cancelarSAT;
            }
            set
            {
                _cancelarSAT = value;
            }
        }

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

        public bool CuadrarSat
        {
            get
            {
                return _cuadrarSat;
            }
            set
            {
                _cuadrarSat = value;
            }
        }

        public string UUID
        {
            get
            {
                return _UUID;
            }
            set
            {
                _UUID = value;
            }
        }

        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                _fechaInicio = value;
            }
        }

        public DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                _fechaFin = value;
            }
        }

        public string RfcEmisor
        {
            get
            {
                return _rfcEmisor;
            }
            set
            {
                _rfcEmisor = value;
            }
        }

        public string NombreEmisor
        {
            get
            {
                return _nombreEmisor;
            }
            set
            {
                _nombreEmisor = value;
            }
        }

        public string RfcReceptor
        {
            get
            {
                return _rfcReceptor;
            }
            set
            {
                _rfcReceptor = value;
            }
        }

        public string NombreReceptor
        {
            get
            {
                return _nombreReceptor;
            }
            set
            {
                _nombreReceptor = value;
            }
        }

        public DateTime FechaEmision
        {
            get
            {
                return _fechaEmision;
            }
            set
            {
                _fechaEmision = value;
            }
        }

        public decimal Monto
        {
            get
            {
                return _monto;
            }
            set
            {
                _monto = value;
            }
        }

        public int EfectoComprobante
        {
            get
            {
                return _efectoComprobante;
            }
            set
            {
                _efectoComprobante = value;
            }
        }

        public DateTime? FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
            }
        }

        public DateTime? FechaCancelacionSA
        {
            get
            {
                return _fechaCancelacionSA;
            }
            set
            {
                _fechaCancelacionSA = value;
            }
        }

        public string EstatusCancelacion
        {
            get
            {
                return _estatusCancelacion;
            }
            set
            {
                _estatusCancelacion = value;
            }
        }

        public decimal TipoCambio
        {
            get
            {
                return _tipoCambio;
            }
            set
            {
                _tipoCambio = value;
            }
        }

        public long IdCfd
        {
            get
            {
                return _idCfd;
            }
            set
            {
                _idCfd = value;
            }
        }

        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
            }
        }

        public long Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
            }
        }

        public bool ExisteEnSA
        {
            get
            {
                return _existeEnSA;
            }
            set
            {
                _existeEnSA = value;
            }
        }

        public decimal TotalCanceladoReporte
        {
            get
            {
                return _totalCanceladoReporte;
            }
            set
            {
                _totalCanceladoReporte = value;
            }
        }
        public bool OpcionCancelado { get; set; }

        /// <summary>
        /// Son los canceladas en el mes seleccionado y canceladas en el SAT en el mes SELECCIONADO
        /// </summary>
        public decimal ImporteCanceladoSASAT
        {
            get
            {
                // Returns Monto only when issue, SA cancellation and cancellation all fall inside
                // the period, and a missing date on either cancellation side gives 0. With
                // FechaFin at midnight of the last day, a cancellation at 23:59:59 that day counts
                // but one at 00:00:00 the next day does not.
                if (FechaCancelacionSA.HasValue == true && FechaCancelacion.HasValue == true)
                {
                    if (FechaEmision >= FechaInicio)
                    {
                        if (FechaEmision <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                        {
                            if (FechaCancelacionSA.Value >= FechaInicio)
                            {
                                if (FechaCancelacionSA.Value <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                                {
                                    if (FechaCancelacion.Value >= FechaInicio)
                                    {
                                        if (FechaCancelacion.Value <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                                        {
                                            return Monto;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return 0;
            }
        }

        public decimal DiferenciaCanceladosSubtotal
        {
            get
            {
                // Divides the absolute gap between the two cancelled buckets by 1.16.
                // ImporteCanceladoSASAT needs FechaCancelacion inside the period and
                // ImporteCanceladoSA needs it outside, so at most one of them is non-zero. A Monto
                // of 116 in either bucket gives 100, and the result is 0 when neither applies.
                return Math.Abs(this.ImporteCanceladoSASAT - this.ImporteCanceladoSA) / decimal.Parse("1.16");
            }
        }

        public decimal DiferenciaCancelados
        {
            get
            {
                // The same gap without division, so it equals the absolute Monto of whichever
                // cancelled bucket applies; for example, a Monto of -50 yields 50.
                return Math.Abs(this.ImporteCanceladoSASAT - this.ImporteCanceladoSA);
            }
        }

        /// <summary>
        /// Son las canceladas en el SAT en el mes seleccionado pero emitidas en meses ANTERIORES.
        /// </summary>
        public decimal ImporteCanceladoSA
        {
            get
            {
                // Requires both cancellation dates, with FechaCancelacionSA inside the period and
                // FechaCancelacion before FechaInicio or after the widened FechaFin; FechaEmision
                // is not tested.
                if (FechaCancelacionSA.HasValue == true && FechaCancelacion.HasValue == true)
                {
                    if (FechaCancelacionSA.Value >= FechaInicio)
                    {
                        if (FechaCancelacionSA.Value <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                        {
                            if (FechaCancelacion.Value < FechaInicio || FechaCancelacion.Value > FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                            {
                                return Monto;
                            }
                        }
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Son los emitidos dentro del mes seleccionado.
        /// </summary>
        public decimal ImporteEmitido
        {
            get
            {
                // Tests only FechaEmision against the period, so cancellation dates and CuadrarSat
                // play no part.
                if (FechaEmision >= FechaInicio)
                {
                    if (FechaEmision <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                    {
                        return Monto;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Son los vigentes emitidos en el mes seleccionado, se pueden tomar de este calculo sin afectar el cancelado del sat.
        /// </summary>
        public decimal ImporteVigente
        {
            get
            {
                // Both branches apply the same issue-date test, so CuadrarSat does not change the
                // result and it always equals ImporteEmitido.
                if (CuadrarSat == true)
                {
                    if (FechaEmision >= FechaInicio)
                    {
                        if (FechaEmision <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                        {
                            return Monto;
                        }
                    }
                }
                else
                {
                    if (FechaEmision >= FechaInicio)
                    {
                        if (FechaEmision <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                        {
                            return Monto;
                        }
                    }
                }
                return 0;
            }
        }

        public decimal ImporteCancelado
        {
            get
            {
                // When CuadrarSat is set, this counts Monto when FechaCancelacionSA is on or after
                // FechaInicio, the issue date is no later than the end of the SA cancellation day,
                // and FechaCancelacion has any value. FechaFin is not consulted, so SA
                // cancellations after the period still count.
                if (CuadrarSat == true)
                {
                    if (FechaCancelacionSA.HasValue == true)
                    {
                        if (FechaCancelacionSA.Value >= FechaInicio && FechaEmision <= FechaCancelacionSA.Value.AddHours(23).AddMinutes(59).AddSeconds(59))
                        {
                            if (FechaCancelacion.HasValue)
                            {
                                return Monto;
                            }
                        }
                    }
                    return 0;
                }
                else
                {
                    if (FechaCancelacionSA.HasValue == true)
                    {
                        // Both dates become year-month integers, so an issue and an SA
                        // cancellation in the same calendar month match regardless of the period.
                        if (
                            int.Parse(FechaCancelacionSA.Value.ToString("yyyyMM")) ==
                            int.Parse(FechaEmision.ToString("yyyyMM"))
                           )
                        {
                            return Monto;
                        }
                        else
                        {
                            // Otherwise the SA cancellation must fall inside the period, and
                            // FechaCancelacion is never read in this branch.
                            if (this.FechaCancelacionSA.Value >= FechaInicio)
                            {
                                if (this.FechaCancelacionSA.Value <= FechaFin.AddHours(23).AddMinutes(59).AddSeconds(59))
                                {
                                    return Monto;
                                }
                            }
                        }
                    }

                    return 0;
                }
            }
        }

        public string EfectoComprobanteRender
        {
            get
            {
                // Codes 1, 2, 3, 5, 6 and 7 get a name, while 4, 0 and any other value render as
                // an empty string.
                switch (this.EfectoComprobante)
                {
                    case 1:
                        return "Ingreso";                        
                    case 2:
                        return "Egreso";
                    case 3:
                        return "Traslado";
                    case 5:
                        return "Pago";
                    case 6:
                        return "Retencion";
                    case 7:
                        return "Nómina";
                    default:
                        return "";
                }
            }
        }
        public decimal MontoNeto
        {
            get
            {
                // With a Monto of 500 issued in the period and also counted by ImporteCancelado,
                // the result is 500 - 500 = 0; if it is not cancelled, the result is 500 - 0 =
                // 500.
                return this.MontoRender - this.MontoCanceladoRender;
            }
        }

        public decimal MontoRender
        {
            get
            {
                // Clamps zero or negative amounts to 0, so a record with a negative Monto
                // contributes nothing; ImporteVigente is computed twice per read.
                if (ImporteVigente > 0)
                {
                    return ImporteVigente;
                }
                return 0;
            }
        }

        public decimal MontoCanceladoRender
        {
            get
            {
                // Applies the same clamp over ImporteCancelado, which is also computed twice per
                // read.
                if (ImporteCancelado > 0)
                {
                    return ImporteCancelado;
                }
                return 0;
            }
        }
        #endregion
    }
}
