/*
 * Holds the result of stamping a CFDI, as returned by IPAC.Timbrar: status and message, UUID, TFD
 * version, stamping date, SAT seal and certificate, original string, the stamped CFDI and QR code
 * as bytes, and a seconds count. Each member is a plain get/set property with no checks.
 */
using System;

namespace VelleLio.CFDI.Core
{
    public class CFDIResultadoCertificacion
    {
        private int _status;
        private string _mensaje;
        private string _uuid;
        private string _versionTFD;
        /// <summary>
        /// Nullable, so a result without a stamping date reads null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaTimbrado;
        private string _selloSAT;
        private string _certificadoSAT;
        private string _cadenaOriginal;
        /// <summary>
        /// Both byte-array setters keep the caller's array reference, so later writes to that array
        /// show through CfdiTimbrado and QrCode.
        /// </summary>
        private byte[] _cfdiTimbrado;
        private byte[] _qrCode;
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private int _segundosTimbrar;

        public CFDIResultadoCertificacion() { }

        public int SegundosTimbrar
        {
            set { _segundosTimbrar = value; }
            get { return _segundosTimbrar; }
        }

        public int Status
        {
            set { _status = value; }
            get { return _status; }
        }

        public string Mensaje
        {
            set { _mensaje = value; }
            get { return _mensaje; }
        }

        public string Uuid
        {
            set { _uuid = value; }
            get { return _uuid; }
        }

        public string VersionTFD
        {
            set { _versionTFD = value; }
            get { return _versionTFD; }
        }

        public DateTime? FechaTimbrado
        {
            set { _fechaTimbrado = value; }
            get { return _fechaTimbrado; }
        }

        public string SelloSAT
        {
            set { _selloSAT = value; }
            get { return _selloSAT; }
        }

        public string CertificadoSAT
        {
            set { _certificadoSAT = value; }
            get { return _certificadoSAT; }
        }

        public string CadenaOriginal
        {
            set { _cadenaOriginal = value; }
            get { return _cadenaOriginal; }
        }

        public byte[] CfdiTimbrado
        {
            set { _cfdiTimbrado = value; }
            get { return _cfdiTimbrado; }
        }

        public byte[] QrCode
        {
            set { _qrCode = value; }
            get { return _qrCode; }
        }
    }
}
