/*
 * EF Core mapping for ComposedCrossSection. Names must be unique, and the Shape and Component
 * values are stored as owned columns in the same table.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class ComposedCrossSectionConfig : IEntityTypeConfiguration<ComposedCrossSection>
	{
		public void Configure(EntityTypeBuilder<ComposedCrossSection> builder)
		{
			builder.HasIndex(x => x.Name).IsUnique();
			builder.OwnsOne(x => x.Shape);
			builder.OwnsOne(x => x.Component);
		}
	}
}
