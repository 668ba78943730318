/*
 * EF Core mapping for the parts of a general cross-section, each linked to its section and
 * carrying its Shape as owned columns.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class GeneralCrossSectionPartConfig : IEntityTypeConfiguration<GeneralCrossSectionPart>
	{
		public void Configure(EntityTypeBuilder<GeneralCrossSectionPart> builder)
		{
			// Because the key is composite, part Id 1 can exist once per section rather than once
			// overall.
			builder.HasKey(x => new { x.GeneralCrossSectionId, x.Id });
			builder.HasOne(x => x.GeneralCrossSection)
				.WithMany(x => x.Parts)
				.HasForeignKey(x => x.GeneralCrossSectionId);
			builder.OwnsOne(x => x.Shape);
		}
	}
}
