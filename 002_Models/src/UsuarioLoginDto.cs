/*
 * Login input holding the user id and the password as strings.
 */
namespace Models
{
    public class UsuarioLoginDto
    {
        public string UsuarioId { get; set; }
        public string Password { get; set; }
    }
}
