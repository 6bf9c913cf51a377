/*
 * Checks in memory that a user's messages come back in send order with their senders and are
 * removed once deleted. Other users' messages stay untouched.
 */
using System.Linq;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// Messages between users (Control/EnviarMensaje, Control/LeerMensaje).
    /// </summary>
    public class ServiciosMensajeTests
    {
        [Fact]
        public void ElDestinatarioLeeSusMensajesEnOrdenYLeidosSeEliminan()
        {
            ServiciosMensaje servicios = new ServiciosMensaje();
            servicios.EnviarMensaje("Primero", 9101, 1, "ADMIN");
            servicios.EnviarMensaje("Segundo", 9101, 2, "CAJA");
            // A message to user 9102 must not show up in user 9101's list.
            servicios.EnviarMensaje("Para otro", 9102, 1, "ADMIN");

            var leidos = servicios.LeerMensaje(9101);
            Assert.Equal(new[] { "Primero", "Segundo" }, leidos.Select(m => m.Texto).ToArray());
            Assert.Equal("CAJA", leidos[1].NombreUsuarioEnvia);

            // Deletes exactly the messages just read; 9102's single message is left.
            servicios.EliminarMensajesUsuario(leidos);
            Assert.Empty(servicios.LeerMensaje(9101));
            Assert.Single(servicios.LeerMensaje(9102));
        }
    }
}
