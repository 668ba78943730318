/*
 * EF Core mapping for GeneralCrossSection that only adds a unique index on Name; its parts and
 * stress points are configured from their own side.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class GeneralCrossSectionConfig : IEntityTypeConfiguration<GeneralCrossSection>
	{
		public void Configure(EntityTypeBuilder<GeneralCrossSection> builder)
		{
			builder.HasIndex(x => x.Name).IsUnique();
		}
	}
}
