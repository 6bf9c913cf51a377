/*
 * Turns image bytes into System.Drawing images and files. CrearImagenDesdeBytes can first pass the
 * bytes through RecortarImagen, then decodes the result into an Image. RecortarImagen decodes the
 * bytes, copies a chosen pixel area into a new 24-bit bitmap and re-encodes it as JPEG.
 * GrabarImagen writes an Image to a path as PNG, deleting any existing file first.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VelleLio.CFD.Generadores
{
    public class GeneradorImagenCBB
    {
        public Image CrearImagenDesdeBytes(byte[] byteArrayIn, bool cortarImagen = false)
        {
           if (cortarImagen)
           {
                // With these arguments the source area is x 19 to 102 and y 19 to 102 (19 + 84 -
                // 1). It is re-encoded as JPEG before it is decoded below.
                byteArrayIn = RecortarImagen(byteArrayIn, 84, 84, 19, 19);
           }
            // The stream is not closed here, because an Image from FromStream needs its stream to
            // stay open for the Image's whole lifetime.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
            
        }

        public static byte[] RecortarImagen(byte[] imageFile, int targetW, int targetH, int targetX, int targetY)
        {
            // FromStream throws ArgumentException when the bytes are not a decodable image, so bad
            // input fails here before any bitmap is made.
            System.Drawing.Image objImagen = System.Drawing.Image.FromStream(new System.IO.MemoryStream(imageFile));

            System.Drawing.Bitmap objImagenNueva = new System.Drawing.Bitmap(targetW, targetH,
                                                System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            //Le da resolución a la imagen
            objImagenNueva.SetResolution(72f, 72f);
            //Asigna calidad a la imagen
            System.Drawing.Graphics objGraficos =
                                                        Graphics.FromImage(objImagenNueva);
                    objGraficos.SmoothingMode = SmoothingMode.AntiAlias;
                    objGraficos.InterpolationMode =
                                      InterpolationMode.HighQualityBicubic;
                    objGraficos.PixelOffsetMode =
                                      PixelOffsetMode.HighQuality;
                    // The source rectangle (targetX, targetY, targetW, targetH) maps onto a
                    // destination of the same size, so pixels are copied one to one with no
                    // scaling.
                    objGraficos.DrawImage(objImagen,
                                       new Rectangle(0, 0, targetW,
                                       targetH), targetX, targetY, targetW,
                                       targetH, GraphicsUnit.Pixel);

                    //Es necesario guardar el objeto en un Mamory Stream para poder extraer los Bytes del objeto
                    System.IO.MemoryStream objMemoria =
                                          new System.IO.MemoryStream();
                    //Carga los bytes tal cual para poder almacenarla en la fuente de datos que se desea
                    objImagenNueva.Save(objMemoria,
                          System.Drawing.Imaging.ImageFormat.Jpeg);
                    // The encoded JPEG already sits in objMemoria, so the source, the bitmap and
                    // the Graphics can be disposed before the bytes are returned.
                    objImagen.Dispose();
                    objImagenNueva.Dispose();
                    objGraficos.Dispose();
                    return objMemoria.GetBuffer();
        }

        public void GrabarImagen(string ruta, Image imagen)
        {
            //guarda imagen en archivo temporal 
            if (File.Exists(ruta))
            {
                // Any exception from Delete is swallowed, and Save below still tries to write to
                // the same path.
                try
                {
                    File.Delete(ruta);
                }
                catch
                {
                }
            }
            // Always saves as PNG, whatever extension ruta has.
            imagen.Save(ruta, ImageFormat.Png);
            GC.Collect();
        }
    }
}
