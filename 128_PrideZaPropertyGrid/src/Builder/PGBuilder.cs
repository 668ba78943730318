using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
	/// <summary>
	/// Collects the groups and properties a resource declares, then commits them into a grid: as
	/// descriptor sources and as accessors of the data.
	/// </summary>
	public class PGBuilder
	{
		private readonly List<GroupConfiguration> _groups = new List<GroupConfiguration>();

		private readonly List<IPropertyConfiguration> _properties = new List<IPropertyConfiguration>();

		/// <summary>
		/// A top-level group.
		/// </summary>
		public GroupConfiguration AddGroup(string id)
		{
			return AddGroup(id, null);
		}

		/// <summary>
		/// A group nested in <paramref name="parent"/>, or a top-level one when it is null.
		/// </summary>
		public GroupConfiguration AddGroup(string id, GroupConfiguration? parent)
		{
			Ensure.NotEmpty(id, nameof(id));
			if (_groups.Any(x => x.Group.Id == id))
				throw new ArgumentException($"Group '{id}' is already declared.", nameof(id));
			var group = new GroupConfiguration(this, new Group(id, parent?.Group), _groups.Count);
			_groups.Add(group);
			return group;
		}

		/// <summary>
		/// A property of objects of type <typeparamref name="TType"/> read through
		/// <paramref name="expression"/>; a path of writable members is written back the same way.
		/// </summary>
		public PropertyConfiguration<TType> AddProperty<TType, TValue>(Expression<Func<TType, TValue>> expression, string controlId = "")
		{
			Ensure.NotNull(expression, nameof(expression));
			Func<TType, TValue> getter = expression.Compile();
			Action<TType, object?>? setter = CreateSetter(expression);
			return AddPropertyCore<TType>(GetPath(expression), typeof(TValue), x => getter(x), setter, controlId);
		}

		/// <summary>
		/// Like the expression form, with an explicit id.
		/// </summary>
		internal PropertyConfiguration<TType> AddPropertyWithId<TType, TValue>(string id, Expression<Func<TType, TValue>> expression, string controlId = "")
		{
			Ensure.NotNull(expression, nameof(expression));
			Func<TType, TValue> getter = expression.Compile();
			return AddPropertyCore<TType>(id, typeof(TValue), x => getter(x), CreateSetter(expression), controlId);
		}

		/// <summary>
		/// A property with an explicit id, getter and setter (null: read only).
		/// </summary>
		public PropertyConfiguration<TType> AddProperty<TType, TValue>(string id, Func<TType, TValue> getter, Action<TType, TValue>? setter, string controlId = "")
		{
			Ensure.NotEmpty(id, nameof(id));
			Ensure.NotNull(getter, nameof(getter));
			Action<TType, object?>? untypedSetter = setter == null ? null : (instance, value) => setter(instance, (TValue)value!);
			return AddPropertyCore<TType>(id, typeof(TValue), x => getter(x), untypedSetter, controlId);
		}

		private PropertyConfiguration<TType> AddPropertyCore<TType>(string id, Type valueType, Func<TType, object?> getter, Action<TType, object?>? setter, string controlId)
		{
			var property = new Property(typeof(TType).FullName + ":" + id, valueType);
			if (_properties.Any(x => x.GetProperty() == property))
				throw new ArgumentException($"Property '{id}' of {typeof(TType).Name} is already declared.", nameof(id));
			var configuration = new PropertyConfiguration<TType>(property, getter, setter, controlId, _properties.Count);
			_properties.Add(configuration);
			return configuration;
		}

		/// <summary>
		/// Registers what was declared into <paramref name="grid"/>.
		/// </summary>
		public void Commit(IPropertyGridConfigurate grid)
		{
			Ensure.NotNull(grid, nameof(grid));
			grid.RegisterGroupMetainfoSource(new GroupSource(_groups.ToDictionary(x => x.Group)));
			grid.RegisterPropertyMetainfoSource(new PropertySource(_properties.ToDictionary(x => x.GetProperty())));
			foreach (IPropertyConfiguration property in _properties)
				grid.RegisterPropertyAccessor(property.CreateAccessor());
		}

		/// <summary>
		/// "A.B.C" for x =&gt; x.A.B.C; the expression text for anything else.
		/// </summary>
		internal static string GetPath(LambdaExpression expression)
		{
			var members = new Stack<string>();
			Expression? current = StripConvert(expression.Body);
			while (current is MemberExpression member)
			{
				members.Push(member.Member.Name);
				current = StripConvert(member.Expression);
			}
			if (current is ParameterExpression && members.Count > 0)
				return string.Join(".", members);
			return expression.Body.ToString();
		}

		/// <summary>
		/// A setter for a path of members whose last member is writable; null otherwise.
		/// </summary>
		internal static Action<TType, object?>? CreateSetter<TType, TValue>(Expression<Func<TType, TValue>> expression)
		{
			Expression body = StripConvert(expression.Body)!;
			if (body is not MemberExpression member)
				return null;
			bool writable = member.Member switch
			{
				PropertyInfo property => property.CanWrite && property.GetSetMethod() != null,
				FieldInfo field => !field.IsInitOnly && !field.IsLiteral,
				_ => false,
			};
			if (!writable)
				return null;
			Expression? inner = member.Expression;
			while (inner is MemberExpression innerMember)
				inner = innerMember.Expression;
			if (inner is not ParameterExpression)
				return null;

			ParameterExpression value = Expression.Parameter(typeof(object), "value");
			Type memberType = member.Type;
			Expression assign = Expression.Assign(member, Expression.Convert(value, memberType));
			var lambda = Expression.Lambda<Action<TType, object?>>(assign, expression.Parameters[0], value);
			return lambda.Compile();
		}

		private static Expression? StripConvert(Expression? expression)
		{
			while (expression is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked || unary.NodeType == ExpressionType.TypeAs))
				expression = unary.Operand;
			return expression;
		}

		private sealed class GroupSource : IGroupMetainfoSource
		{
			private readonly Dictionary<Group, GroupConfiguration> _groups;

			public GroupSource(Dictionary<Group, GroupConfiguration> groups)
			{
				_groups = groups;
			}

			public GroupDescriptor? GetGroupDescriptors(Group group)
			{
				return _groups.TryGetValue(group, out GroupConfiguration? configuration) ? configuration.CreateDescriptor() : null;
			}
		}

		private sealed class PropertySource : IPropertyMetainfoSource
		{
			private readonly Dictionary<Property, IPropertyConfiguration> _properties;

			public PropertySource(Dictionary<Property, IPropertyConfiguration> properties)
			{
				_properties = properties;
			}

			public PropertyDescriptor? GetPropertyDescriptors(Property property)
			{
				return _properties.TryGetValue(property, out IPropertyConfiguration? configuration) ? configuration.CreateDescriptor() : null;
			}
		}
	}

	/// <summary>
	/// Builder of the properties of objects of type <typeparamref name="T"/>.
	/// </summary>
	public class PGBuilder<T> : PGBuilder
	{
		public PropertyConfiguration<T> AddProperty<TValue>(Expression<Func<T, TValue>> expression, string controlId = "")
		{
			return AddProperty<T, TValue>(expression, controlId);
		}

		public PropertyConfiguration<T> AddProperty<TValue>(string id, Func<T, TValue> getter, Action<T, TValue>? setter, string controlId = "")
		{
			return AddProperty<T, TValue>(id, getter, setter, controlId);
		}
	}
}
