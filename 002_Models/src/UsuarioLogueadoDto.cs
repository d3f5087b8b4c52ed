namespace Models
{
    /// <summary>
    /// User returned by a successful login, with the bearer token.
    /// </summary>
    public class UsuarioLogueadoDto
    {
        public string Nombre { get; set; }
        public int SucursalId { get; set; }
        public string Token { get; set; }
        public string UsuarioId { get; set; }
    }
}
