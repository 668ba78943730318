/*
 * Reads the general cross-sections from the library context, either all of them or by table, and
 * groups them under the tables of the general cross-section shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using PrideZa.CssData.Shapes;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data
{
    /// <summary>
    /// Queries over the general cross-sections of the library, each loaded with its table, parts and
    /// stress points (as GcssConverter needs them).
    /// </summary>
    public sealed class UserMprlGcssQueryService : IUserMprlGcssQueryService
    {
        private readonly UserMprlContext _context;

        public UserMprlGcssQueryService(UserMprlContext context)
        {
            _context = context;
        }

        private IQueryable<GeneralCrossSection> GeneralCrossSections => _context.GeneralCrossSections
            .Include(g => g.Table)
            .Include(g => g.Parts)
            .Include(g => g.StressPoints);

        public Task<List<GeneralCrossSection>> GetAll() => GeneralCrossSections.ToListAsync();

        public async Task<Dictionary<Table, List<GeneralCrossSection>>> GetAllAndTables()
        {
            List<Table> tables = await _context.Tables.Where(t => t.ShapeId == ShapeSteelGcss.Id).ToListAsync();
            // Both reads load every row, and the match by table id is done in memory. A table with
            // no section gets an empty list, and a section whose table is not of this shape
            // appears in no entry.
            List<GeneralCrossSection> sections = await GetAll();
            return tables.ToDictionary(t => t, t => sections.Where(g => g.Table.Id == t.Id).ToList());
        }

        public Task<List<GeneralCrossSection>> GetAllByTable(Guid tableId) =>
            GeneralCrossSections.Where(g => g.Table.Id == tableId).ToListAsync();
    }
}
