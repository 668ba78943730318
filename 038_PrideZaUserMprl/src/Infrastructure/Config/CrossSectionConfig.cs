/*
 * EF Core mapping for CrossSection. Name is unique across all rows, and Shape is stored as owned
 * columns of the same table.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class CrossSectionConfig : IEntityTypeConfiguration<CrossSection>
	{
		public void Configure(EntityTypeBuilder<CrossSection> builder)
		{
			builder.HasIndex(x => x.Name).IsUnique();
			builder.OwnsOne(x => x.Shape);
		}
	}
}
