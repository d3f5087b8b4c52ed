/*
 * Reads an internal-tax system configuration record by byte id, in sync or async form, with
 * pTrycatchActivo defaulting to false.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ISfe_SistemasImpuestosInternosRepositorio
    {
        SistemasImpuestosInternosDto ObtenerDatosSistemaSfe(byte pId, bool pTrycatchActivo = false);

        Task<SistemasImpuestosInternosDto> ObtenerDatosSistemaSfeAsync(byte pId, bool pTrycatchActivo = false);
    }
}
