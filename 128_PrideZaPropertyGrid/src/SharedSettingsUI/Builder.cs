using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Utils;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.UI.Models
{
	/// <summary>
	/// Lays out the grid of a settings root as categories, sections and groups, on top of the
	/// grid's <see cref="PGBuilder{T}"/>. Each level is a grid group nested in the one above; the
	/// order of the calls is the order shown.
	/// </summary>
	public sealed class Builder<T>
	{
		private readonly List<SectionBuilder<T>> _categories = new List<SectionBuilder<T>>();

		public Builder(PGBuilder<T> pgBuilder, IKeyBuilder keyBuilder, IPropertyGridRepository repository)
		{
			Ensure.NotNull(pgBuilder, nameof(pgBuilder));
			Ensure.NotNull(keyBuilder, nameof(keyBuilder));
			Ensure.NotNull(repository, nameof(repository));
			PGBuilder = pgBuilder;
			KeyBuilder = keyBuilder;
			Repository = repository;
		}

		public PGBuilder<T> PGBuilder { get; }

		public IKeyBuilder KeyBuilder { get; }

		public IPropertyGridRepository Repository { get; }

		public IReadOnlyList<SectionBuilder<T>> Categories => _categories;

		public SectionBuilder<T> AddCategory(string title)
		{
			Ensure.NotEmpty(title, nameof(title));
			GroupConfiguration group = PGBuilder.AddGroup("settings_c" + _categories.Count).WithName(title);
			var category = new SectionBuilder<T>(this, group, title);
			_categories.Add(category);
			return category;
		}
	}

	/// <summary>
	/// A category, the top level of a settings grid such as a design code; sections are added to
	/// it.
	/// </summary>
	public sealed class SectionBuilder<T>
	{
		private readonly List<GroupBuilder<T>> _sections = new List<GroupBuilder<T>>();

		internal SectionBuilder(Builder<T> builder, GroupConfiguration group, string title)
		{
			Builder = builder;
			Group = group;
			Title = title;
		}

		internal Builder<T> Builder { get; }

		public GroupConfiguration Group { get; }

		public string Title { get; }

		public IReadOnlyList<GroupBuilder<T>> Sections => _sections;

		public GroupBuilder<T> AddSection(string title)
		{
			Ensure.NotEmpty(title, nameof(title));
			GroupConfiguration group = Group.AddGroup(Group.Group.Id + "_s" + _sections.Count).WithName(title);
			var section = new GroupBuilder<T>(this, group, title);
			_sections.Add(section);
			return section;
		}
	}

	/// <summary>
	/// A section of a category; groups are added to it.
	/// </summary>
	public sealed class GroupBuilder<T>
	{
		private readonly List<SharedSettingsGroup<T>> _groups = new List<SharedSettingsGroup<T>>();

		internal GroupBuilder(SectionBuilder<T> category, GroupConfiguration group, string title)
		{
			Category = category;
			Group = group;
			Title = title;
		}

		public SectionBuilder<T> Category { get; }

		public GroupConfiguration Group { get; }

		public string Title { get; }

		public IReadOnlyList<SharedSettingsGroup<T>> Groups => _groups;

		public SharedSettingsGroup<T> AddGroup(string title)
		{
			Ensure.NotEmpty(title, nameof(title));
			GroupConfiguration group = Group.AddGroup(Group.Group.Id + "_g" + _groups.Count).WithName(title);
			return AddGroup(group, title);
		}

		/// <summary>
		/// The section itself as its only group, so its properties sit right under its title.
		/// </summary>
		internal SharedSettingsGroup<T> AsSingleGroup()
		{
			if (_groups.Count > 0)
				throw new InvalidOperationException($"Section '{Title}' already has groups.");
			return AddGroup(Group, Title);
		}

		private SharedSettingsGroup<T> AddGroup(GroupConfiguration group, string title)
		{
			var settingsGroup = new SharedSettingsGroup<T>(Category.Builder, group, title);
			_groups.Add(settingsGroup);
			return settingsGroup;
		}
	}

	/// <summary>
	/// A group of settings rows. Each row is read (and, for a path of writable members, written)
	/// through the root; its id is the settings key of the value it shows, or of the values it
	/// depends on when it shows something computed from them (a combo box built from an enum).
	/// </summary>
	public sealed class SharedSettingsGroup<T>
	{
		private readonly List<PropertyConfiguration<T>> _properties = new List<PropertyConfiguration<T>>();

		internal SharedSettingsGroup(Builder<T> builder, GroupConfiguration group, string title)
		{
			Builder = builder;
			Group = group;
			Title = title;
		}

		internal Builder<T> Builder { get; }

		public GroupConfiguration Group { get; }

		public string Title { get; }

		public IReadOnlyList<PropertyConfiguration<T>> Properties => _properties;

		/// <summary>
		/// Adds a row shown through <paramref name="getter"/>. <paramref name="dependencies"/> name
		/// the settings values a computed row stands for; such a row needs
		/// <see cref="PropertyConfiguration{TType}.WithSetter"/> to be editable.
		/// </summary>
		public PropertyConfiguration<T> AddProperty<TValue>(Expression<Func<T, TValue>> getter, params Expression<Func<T, object>>[] dependencies)
		{
			Ensure.NotNull(getter, nameof(getter));
			Ensure.NotNull(dependencies, nameof(dependencies));
			string id = GetId(getter, dependencies);
			PropertyConfiguration<T> property = Builder.PGBuilder.AddPropertyWithId(id, getter).WithGroup(Group);
			_properties.Add(property);
			return property;
		}

		private string GetId<TValue>(Expression<Func<T, TValue>> getter, Expression<Func<T, object>>[] dependencies)
		{
			if (IsPath(getter))
				return Builder.KeyBuilder.GetKey(getter).Value;
			if (dependencies.Length > 0)
				return string.Join("|", dependencies.Select(x => Builder.KeyBuilder.GetKey(x).Value));
			return getter.Body.ToString();
		}

		private static bool IsPath(LambdaExpression expression)
		{
			Expression? current = expression.Body;
			bool any = false;
			while (true)
			{
				while (current is UnaryExpression unary && unary.NodeType == ExpressionType.Convert)
					current = unary.Operand;
				if (current is not MemberExpression member)
					break;
				any = true;
				current = member.Expression;
			}
			return any && current is ParameterExpression;
		}
	}
}
