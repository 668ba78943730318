/*
 * Runs read queries on the library's EF Core context for parametric cross-sections, by shape type,
 * by table or by name, and groups them under their tables. Every section query starts from one
 * base query that also loads the section's table. None of these methods saves changes.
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
    /// <summary>Queries over the parametric cross-sections of the library, each loaded with its table.</summary>
    public sealed class UserMprlCssQueryService : IUserMprlCssQueryService
    {
        private readonly UserMprlContext _context;

        public UserMprlCssQueryService(UserMprlContext context)
        {
            _context = context;
        }

        /// <summary>
        /// A new query is built each time this is read. The Include loads the Table navigation in
        /// the same query, so callers can read c.Table.
        /// </summary>
        private IQueryable<CrossSection> CrossSections => _context.CrossSections.Include(c => c.Table);

        public Task<List<CrossSection>> GetAllByShape(Guid shapeId) =>
            CrossSections.Where(c => c.Shape.TypeId == shapeId).ToListAsync();

        public Task<List<CrossSection>> GetAllByTable(Guid tableId) =>
            CrossSections.Where(c => c.TableId == tableId).ToListAsync();

        public Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables(Guid shapeId) =>
            WithCrossSections(_context.Tables.Where(t => t.ShapeId == shapeId));

        public Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables() =>
            WithCrossSections(_context.Tables.Where(t => t.ShapeId != ShapeSteelGcss.Id));

        public Task<CrossSection?> GetByName(string name) =>
            CrossSections.FirstOrDefaultAsync(c => c.Name == name);

        private async Task<Dictionary<Table, List<CrossSection>>> WithCrossSections(IQueryable<Table> tables)
        {
            List<Table> selected = await tables.ToListAsync();
            List<Guid> ids = selected.Select(t => t.Id).ToList();
            // All sections of the selected tables are read in one query and then split in memory.
            // Tables A and B with sections a1, a2 and b1 give A→[a1,a2] and B→[b1], and a table
            // with no section maps to an empty list.
            List<CrossSection> crossSections = await CrossSections.Where(c => ids.Contains(c.TableId)).ToListAsync();
            return selected.ToDictionary(t => t, t => crossSections.Where(c => c.TableId == t.Id).ToList());
        }
    }
}
