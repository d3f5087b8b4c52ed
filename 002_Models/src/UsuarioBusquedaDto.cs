namespace Models
{
    /// <summary>
    /// User row of the user search grid.
    /// </summary>
    public class UsuarioBusquedaDto
    {
        public string UsuarioId { get; set; }
        public string Nombre { get; set; }
        public string Sucursal { get; set; }
        public bool Activo { get; set; }
    }
}
