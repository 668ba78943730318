/*
 * EF Core mapping for stress points. The key pairs the owning section's id with the point Id, so
 * two sections may each have a point with Id 1.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class GcssStressPointConfig : IEntityTypeConfiguration<GcssStressPoint>
	{
		public void Configure(EntityTypeBuilder<GcssStressPoint> builder)
		{
			builder.HasKey(x => new { x.GeneralCrossSectionId, x.Id });
			builder.HasOne(x => x.GeneralCrossSection)
				.WithMany(x => x.StressPoints)
				.HasForeignKey(x => x.GeneralCrossSectionId);
		}
	}
}
