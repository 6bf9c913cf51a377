/*
 * Static helpers that build the column definitions used by generic search grids, plus a reflection
 * lookup of list types and an image fetch for articles. ObtenerColumnasClaveNombre starts a new
 * column list with Id, Clave and Nombre. The Agregar methods append to the list they are given and
 * return that same list, so their results can be passed from one to the next. ObtenerTipoLista
 * turns an entity type into the name of its list class and finds it through ObtenerTipoClaseDLL.
 * ObtenerImagen asks the server for an article image path and shows the image in a popup.
 */
using System;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using System.Windows.Interactivity;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Inventario;
using System.Reflection;


namespace SuperADMINISTRADOR.UI.Servicios
{
    public partial class ServiciosBusquedaGenerica
    {
        /// <summary>
        /// Appends nine columns, for Disponible1.Nombre through Disponible9.Nombre, each 80 wide
        /// and left-aligned. The list is changed in place; for example, a list built by
        /// ObtenerColumnasClaveNombre grows from 3 to 12 columns.
        /// </summary>
        private static ListaColumnaBusqueda AgregarColumnasDisponibles(ListaColumnaBusqueda _columnas)
        {
            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible1.Nombre",
                Encabezado = "Disponible 1",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });
                     
            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible2.Nombre",
                Encabezado = "Disponible 2",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible3.Nombre",
                Encabezado = "Disponible 3",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible4.Nombre",
                Encabezado = "Disponible 4",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible5.Nombre",
                Encabezado = "Disponible 5",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible6.Nombre",
                Encabezado = "Disponible 6",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible7.Nombre",
                Encabezado = "Disponible 7",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible8.Nombre",
                Encabezado = "Disponible 8",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Disponible9.Nombre",
                Encabezado = "Disponible 9",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            return _columnas;
        }

        /// <summary>
        /// All three columns map the same "Nombre" property. Only their Render names
        /// (Contacto1Render to Contacto3Render) and their headers set them apart.
        /// </summary>
        private static ListaColumnaBusqueda AgregarColumnasContactos(ListaColumnaBusqueda _columnas)
        {
            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Nombre",
                Render = "Contacto1Render",
                Alineacion = System.Windows.TextAlignment.Left,
                Encabezado = "Contacto 1",
                Ancho = 80
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Nombre",
                Render = "Contacto2Render",
                Alineacion = System.Windows.TextAlignment.Left,
                Encabezado = "Contacto 2",
                Ancho = 80
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Nombre",
                Render = "Contacto3Render",
                Alineacion = System.Windows.TextAlignment.Left,
                Encabezado = "Contacto 3",
                Ancho = 80
            });

            return _columnas;
        }

        /// <summary>
        /// Returns a fresh list each call, so callers can change it freely. Id is added with width
        /// 0, Clave with 80 and Nombre with 180. Only the Nombre header can be changed, through the
        /// parameter, which defaults to "Nombre".
        /// </summary>
        private static ListaColumnaBusqueda ObtenerColumnasClaveNombre(string nombre = ("Nombre"))
        {
            ListaColumnaBusqueda columnas = new ListaColumnaBusqueda();
            columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Id",
                Encabezado = "Id",
                Ancho = 0,
                Alineacion = System.Windows.TextAlignment.Left
            });
            columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Clave",
                Encabezado = "Clave",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });
            columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Nombre",
                Encabezado = nombre,
                Ancho = 180,
                Alineacion = System.Windows.TextAlignment.Left
            });

            return columnas;
        }

        /// <summary>
        /// Adds five columns. Alta, Cambio and Baja are typed as Fecha and each has a Render name.
        /// Usuario follows the nested path InformacionGenerica.CodigoPersona.Nombre.
        /// </summary>
        private static ListaColumnaBusqueda AgregarColumnasInformacionGenerica(ListaColumnaBusqueda _columnas)
        {
            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "InformacionGenerica.Alta",
                Render = "InformacionGenerica.AltaRender",
                Encabezado = "Alta",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left,
                TipoDato = enumTipoDatoColumna.Fecha
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "InformacionGenerica.Cambio",
                Render = "InformacionGenerica.CambioRender",
                Encabezado = "Cambio",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left,
                TipoDato = enumTipoDatoColumna.Fecha
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "InformacionGenerica.Baja",
                Render = "InformacionGenerica.BajaRender",
                Encabezado = "Baja",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left,
                TipoDato = enumTipoDatoColumna.Fecha
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "InformacionGenerica.CodigoPersona.Nombre",
                Encabezado = "Usuario",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "InformacionGenerica.Comentario",
                Encabezado = "Comentario",
                Ancho = 80,
                Alineacion = System.Windows.TextAlignment.Left
            });

            return _columnas;
        }

        /// <summary>
        /// Appends ten address columns, each 140 wide, which adds 1400 to the grid width.
        /// </summary>
        private static ListaColumnaBusqueda AgregarColumnasDireccion(ListaColumnaBusqueda _columnas)
        {
            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.PaisNombre",
                Encabezado = "País",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.CodigoPostal",
                Encabezado = "Código Postal",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.Calle",
                Encabezado = "Calle",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.Colonia",
                Encabezado = "Colonia",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.Ciudad",
                Encabezado = "Ciudad",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.Municipio",
                Encabezado = "Municipio",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.EstadoNombre",
                Encabezado = "Estado",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });



            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.EntreCalle",
                Encabezado = "Entre calles",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.Telefono",
                Encabezado = "Teléfono",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            _columnas.Add(new ColumnaBusqueda()
            {
                PropiedadMapeo = "Direccion.Internet",
                Encabezado = "Internet",
                Ancho = 140,
                Alineacion = System.Windows.TextAlignment.Left
            });

            return _columnas;
        }

        /// <summary>
        /// Only the short type name is used, not its namespace. A type named Articulo gives
        /// "SuperADMINISTRADOR.UI.Core.ListaArticulo", which is then searched for in assemblies
        /// whose name contains "SuperADMINISTRADOR.UI.Core".
        /// </summary>
        private static Type ObtenerTipoLista(Type _tipo)
        {
            string tipo = "SuperADMINISTRADOR.UI.Core.Lista" + _tipo.Name;
            return ObtenerTipoClaseDLL("SuperADMINISTRADOR.UI.Core", tipo);
        }

        /// <summary>
        /// The assembly is matched by substring, so more than one loaded assembly can qualify. t is
        /// reassigned for each one that matches, so the result comes from the last match and is
        /// null if that assembly lacks the class. It is also null if no assembly matches.
        /// </summary>
        public static Type ObtenerTipoClaseDLL(string nombreDll, string nombreClase)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            Type t = null;
            foreach (Assembly assembly in assemblies)
            {
                if (assembly.FullName.Contains(nombreDll))
                {
                    t = assembly.GetType(nombreClase);
                }
            }

            return t;
        }

        /// <summary>
        /// A null or empty file name sends nothing. Otherwise the file name, the company, branch
        /// and article ids and the image number (default 1) are posted.
        /// </summary>
        public void ObtenerImagen(string nombreArchivo,int IdEmpresa,int IdSucursal,long IdArticulo, int numero = 1)
        {
            if (!string.IsNullOrEmpty(nombreArchivo))
            {
                AjaxRequest http = new AjaxRequest();
                http.Uri = "Inventarios/MostrarImagenArticulosSL";
                http.Params = new Dictionary<string, object>();
                http.Params.Add("nombre", nombreArchivo);
                http.Params.Add("idEmpresa", IdEmpresa);
                http.Params.Add("idSucursal", IdSucursal);
                http.Params.Add("idArticulo", IdArticulo);
                http.Params.Add("numero", numero);
                http.AjaxResponse += (s, a) =>
                {
                    // Nothing is shown if the request failed or the server returned an empty
                    // string.
                    if (a.Error == null && a.Result != "")
                    {
                        System.Windows.Media.Imaging.BitmapImage bitImage = new System.Windows.Media.Imaging.BitmapImage();
                        // The server's reply uses '|' as the path separator, so it is changed to
                        // '/' before the URI is built. For example, "img|a.jpg" becomes
                        // "img/a.jpg". RelativeOrAbsolute accepts either kind of path.
                        string rutArchi = (a.Result).Replace('|', '/');
                        try
                        {
                            bitImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(rutArchi, UriKind.RelativeOrAbsolute));
                            if (bitImage != null)
                            {
                                PopupImagenAsignadoMaximizar popup = new PopupImagenAsignadoMaximizar(bitImage, "Articulo seleccionado");
                                popup.Show();
                            }

                        }
                        catch (Exception)
                        {
                            PopupImagenAsignadoMaximizar popup = new PopupImagenAsignadoMaximizar(new System.Windows.Media.Imaging.BitmapImage(), "Articulo seleccionado");
                            popup.Show();
                        }

                    }
                };

                // Passes null where the print popup passes its busy control.
                http.Request(null);
                
            }
        }
    }
}
