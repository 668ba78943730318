/*
 * Contract for obtaining a project file path, with null meaning none was chosen.
 */
using MidasNX.Contracts.Models;

namespace TalvoNor.Services
{
    public interface IMidasProjectService
    {
        string? GetMidasProjectLocation(MidasProductType productType);
    }
}
