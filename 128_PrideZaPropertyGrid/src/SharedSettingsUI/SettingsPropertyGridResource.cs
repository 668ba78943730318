using System;
using System.Linq.Expressions;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Utils;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.UI.Models
{
	/// <summary>
	/// Base of the grid resources of a settings root: the grid hands over its builder and the
	/// resource lays out categories, sections and groups in <see cref="Setup(Builder{TRoot})"/>.
	/// </summary>
	public abstract class SettingsPropertyGridResource<TRoot> : IPropertyGridResource<TRoot>
		where TRoot : IRoot
	{
		protected SettingsPropertyGridResource(IKeyBuilder keyBuilder)
		{
			Ensure.NotNull(keyBuilder, nameof(keyBuilder));
			KeyBuilder = keyBuilder;
		}

		protected IKeyBuilder KeyBuilder { get; }

		public void Setup(PGBuilder<TRoot> builder, IPropertyGridRepository repository)
		{
			Setup(new Builder<TRoot>(builder, KeyBuilder, repository));
		}

		protected abstract void Setup(Builder<TRoot> builder);

		/// <summary>
		/// Adds the row of <paramref name="path"/> to <paramref name="group"/>; a computed row names
		/// the settings values it stands for in <paramref name="dependencies"/>.
		/// </summary>
		protected PropertyConfiguration<TRoot> AddProperty<TValue>(SharedSettingsGroup<TRoot> group, Expression<Func<TRoot, TValue>> path, params Expression<Func<TRoot, object>>[] dependencies)
		{
			Ensure.NotNull(group, nameof(group));
			return group.AddProperty(path, dependencies);
		}
	}
}
