/*
 * Members shared by every interface that extends it: settable Token, InicioUrl and TimeOut
 * properties.
 */
using Herramientas;

namespace SollaNix.Services.Interfaces
{
    public interface IServices
    {
        public string Token { get; set; }
        public string InicioUrl { get; set; }
        public int TimeOut { get; set; }
    }
}
