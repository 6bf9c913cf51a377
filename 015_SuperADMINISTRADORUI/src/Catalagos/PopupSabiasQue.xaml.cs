/*
 * Shows one randomly picked tip in a popup and, on closing, can ask the server to stop showing
 * tips. The constructor creates an empty list and defers filling it to Loaded. InicializarLista
 * adds the fixed texts and then calls Mostrar, which indexes the list, puts the chosen text in
 * txtConsejo and restarts the video. The Closed handler is independent of the list: it sends one
 * request only when the checkbox is checked.
 */
using VelleLio.Silverlight.Base;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Collections.Generic;


namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupSabiasQue : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Tip texts to pick from; empty until the Loaded handler runs, so Mostrar must not be
        /// called before then.
        /// </summary>
        List<string> mensajes; 
        public PopupSabiasQue()
        {
            // Created before InitializeComponent so the field is never null when the Loaded lambda
            // adds to it.
            mensajes = new List<string>(); 
            InitializeComponent();
            // Filling and showing happen on Loaded, so the tip text and the video are set each
            // time the popup enters the tree rather than at construction.
            Loaded += (s, a) => { InicializarLista(); }; 
            Closed += new EventHandler(PopupSabiasQue_Closed);
        }

        /// <summary>
        /// Runs on every close, whatever way the popup was dismissed.
        /// </summary>
        void PopupSabiasQue_Closed(object sender, EventArgs e)
        {
            // The opt-out is read only at close time, so toggling the checkbox several times sends
            // at most one request.
            if (chkNoMostrar.IsChecked)
            {
                AjaxRequest r = new AjaxRequest();
                r.Uri = ("Configuracion/NoMostrarConsejo"); 
                // Nothing here waits for or inspects a reply; the popup has already closed whether
                // or not the server records the setting.
                r.Request(null, null); 
            }
        }

        /// <summary>
        /// Adds every tip first and only then calls Mostrar, because Mostrar picks an index from
        /// the list's current size.
        /// </summary>
        private void InicializarLista()
        {
            mensajes.Add("Un Artículo puede generar hasta 5 retenciones, especial para facturar a Gobierno."); 
            mensajes.Add("Puedes generar Comprobantes de Ventas/Compras en cualquier tipo de Moneda.");
            mensajes.Add("Todos los reportes se pueden exportar a Excel y Word.");
            mensajes.Add("Puedes generar una entrada por compra a partir del XML de la factura de tu proveedor.");
            mensajes.Add("El sistema genera pólizas contables de todos los módulos."); 
            mensajes.Add("De los tickets generados el sistema crea la Factura global del día.");
            mensajes.Add("Puedes cambiar el texto del correo de las Facturas Electrónicas.");
            mensajes.Add("En el menú de usuarios puedes transferir las autorizaciones de un Usuario a otro."); 
            mensajes.Add("La Antigüedad de Saldos de Clientes se puede envíar por correo."); 
            mensajes.Add("Puedes asignar presupuestos de Ventas a las Sucursales.");
            mensajes.Add("A cada Comprobante de Venta le puedes agregar un comentario global.");
            mensajes.Add("Puedes corregir Notas de Crédito ya timbradas.");
            mensajes.Add("Puedes ver Firmas Autorizadas al momento de Facturar, se agregan en el catálogo de Clientes.");
            mensajes.Add("Puedes copiar un Comprobante de Venta ya grabado en un nuevo Comprobante.");
            mensajes.Add("Puedes agregar datos de viaje en los Comprobantes Carta de Porte."); 
            mensajes.Add("Desde la pantalla de Emisión de Comprobantes de VENTAS puedes descargar o envíar por correo electrónico el Comprobante."); 
            mensajes.Add("Da un clic en el botón de configuración de cada pantalla y configura el sistema a tus necesidades.");
            mensajes.Add("Solo puedes tener 5 pantallas abiertas al mismo tiempo.");
            mensajes.Add("Puedes almacenar tus XML y PDF recibidos en SuperADMINISTRADOR y consultarlos cuando quieras.");
            mensajes.Add("Consulta el menú Fiscal y recibe tus XML y PDF, validalos y almacenalos.");
            mensajes.Add("En el menú Utilerías - Usuarios en Sesión podrás ver los usuarios conectados, enviarles mensaje, darlos de baja, etc.");
            mensajes.Add("Todo lo que se hace en el sistema se graba en una Bitácora de Movimientos.");
            mensajes.Add("El menú Ventas - Ventas por Producto te muestra lo mas vendido ó lo menos vendido."); 
            mensajes.Add("El menú Ventas - Análisis de Ventas te muestra una proyección de Ventas para el mes.");
            mensajes.Add("Puedes manejar Listas de precios a nivel de Cliente, Sucursal, Empresa.");
            mensajes.Add("En la parte superior derecha puedes ver la SuperCALCULADORA, la cual cuenta con 2 memorias."); 
            mensajes.Add("Todas las pantallas a un lado del botón salir cuentan con una ayuda y una guía para cualquier duda.");
            mensajes.Add("En la parte inferior aparece la ayuda del campo en el que estas posicionado actualmente.");
            mensajes.Add("Para limpiar la memoria de Silverlight ve al menú Utilerías - Borrar Memoria de Silverlight.");
            mensajes.Add("Puedes respaldar toda la información de tu empresa en el menú Utilerías - Respaldar/Recuperar.");
            mensajes.Add("Existen candados para los descuentos al momento de Emitir un Comprobante de Venta.");
            mensajes.Add("Puedes dejar una Factura pendiente de grabar y grabarla después sin volver a escribir todo.");
            mensajes.Add("El sistema maneja los tipos de costeo: PEPS, UEPS, Promedio, Identificado.");
            mensajes.Add("En el menú Ventas - Emisión de Pagarés puedes generar pagarés y personalizar tu formato."); 
            mensajes.Add("Puedes configurar el formato de tu Factura según tus necesidades.");
            mensajes.Add("Si solo cuenta con Facturación Electrónica, puedes comenzar en cualquier momento con los demás módulos.");
            mensajes.Add("SuperADMINISTRADOR esta programado con lo mas nuevo en tecnologia, por lo tanto siempre esta a la vanguardia.");
            mensajes.Add("En Comprobantes de Ventas de uso interno puedes manejar 2 formatos de impresión al mismo tiempo.");
            mensajes.Add("Si posicionas el ratón sobre un menú aparecera una descripcion general del funcionamiento de la pantalla.");



            // Must stay after the adds: with an empty list Random.Next(0, 0) returns 0 and
            // mensajes[0] would throw.
            Mostrar(); 
        }
        void Mostrar()
        {
            // A new Random is created on each call, seeded from the clock.
            Random r = new Random();
            // The upper bound is exclusive, so with the 39 texts above pos ranges from 0 to 38 and
            // always indexes a valid entry.
            int pos = r.Next(0, mensajes.Count);
            string mensaje = mensajes[pos];
            txtConsejo.Text = mensaje;
            // Stop before Play rewinds the media so it plays from the start even if it had already
            // played.
            video.Stop();
            video.Play();
        }
    }
}
