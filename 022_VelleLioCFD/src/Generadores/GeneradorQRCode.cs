/*
 * Turns invoice identifiers into QR code images with QRCoder, using medium error correction and 4
 * pixels per module. One method builds a short query string and the other a full verification URL.
 */
using System.Drawing;
using QRCoder;

namespace VelleLio.CFD.Generadores
{
    public class GeneradorQRCode
    {
        /// <summary>
        /// The placeholders are out of argument order: the uuid (index 3) comes first as id,
        /// followed by re, rr and tt for the two RFCs and the total.
        /// </summary>
        public static Image GenerarQRCode(string rfcEmisor, string rfcReceptor, string totalComprobante, string uuid)
        {
            // factura
            string strDatosQR = string.Format("?id={3}&re={0}&rr={1}&tt={2}",
                                              rfcEmisor,
                                              rfcReceptor,
                                              totalComprobante,
                                              uuid
                                    );

            QRCodeGenerator qr = new QRCodeGenerator();
            // GetGraphic(4) draws each module as 4 pixels, so the image grows with the QR version
            // that the data length needs; the caller owns the returned Bitmap and should dispose
            // it.
            Bitmap img = new QRCode(qr.CreateQrCode(strDatosQR, QRCodeGenerator.ECCLevel.M)).GetGraphic(4);

            return img;
        }

        /// <summary>
        /// Builds a verification URL in which id takes the uuid and re, rr and tt take the two RFCs
        /// and the total, while fe takes the sello string; fe comes last in the URL although it is
        /// the second argument.
        /// </summary>
        public static Image GenerarQRCode33(string uuid, string selloEmisor, string rfcEmisor, string rfcReceptor, string totalComprobante)       
        {
            // 3.3
            string strDatosQR = string.Format("https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?&id={0}&re={2}&rr={3}&tt={4}&fe={1}",                                             
                                                uuid, 
                                                selloEmisor,                                              
                                                rfcEmisor,
                                                rfcReceptor,
                                                totalComprobante
                                              );

            QRCodeGenerator qr = new QRCodeGenerator();
            Bitmap img = new QRCode(qr.CreateQrCode(strDatosQR, QRCodeGenerator.ECCLevel.M)).GetGraphic(4);

            return img;
        }


    }
}
