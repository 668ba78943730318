/*
 * Turns lambda paths over a settings tree into dotted keys, and expands a type into the keys of
 * all the values it is made of. GetKey(path) walks the expression from its outermost property back
 * to the lambda parameter. It then replays those properties root first through GetKey(parent,
 * property), which puts a KeyPrefixAttribute prefix in front of a name. GetKeys recurses through
 * Collect, which stores IsValue types as single keys and descends into sections through the
 * property list of GetProperties. That list is cached per type in a static dictionary that all
 * instances share.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings
{
    /// <summary>
    /// Builds keys from property names. A section is a class with public read-write properties;
    /// primitives, enums, strings, structs, collections, interfaces and abstract types are values.
    /// A property whose type carries <see cref="KeyPrefixAttribute"/> gets the prefix in front of
    /// its name.
    /// </summary>
    public class KeyBuilder : IKeyBuilder
    {
        /// <summary>
        /// Static, so every KeyBuilder reuses the filtered property list of a section type after
        /// the first reflection pass over it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, IReadOnlyList<PropertyInfo>> PropertiesCache = new ConcurrentDictionary<Type, IReadOnlyList<PropertyInfo>>();

        public Key GetKey<TRoot, TValue>(Expression<Func<TRoot, TValue>> path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }

            // The body nests outermost first: for root => root.Graphics.Scene3d, Scene3d is pushed
            // before Graphics, so popping yields Graphics first and the key is built root down.
            var members = new Stack<PropertyInfo>();
            // Removes casts around the body, such as the boxing Convert added when TValue is
            // object, so the property chain underneath is still found.
            Expression current = StripConvert(path.Body);
            while (current is MemberExpression member)
            {
                // Fields are rejected because keys and GetProperties only deal with properties.
                if (!(member.Member is PropertyInfo property))
                {
                    throw new ArgumentException($"Only properties can lead to a setting, '{member.Member.Name}' is not one.", nameof(path));
                }

                members.Push(property);
                current = StripConvert(member.Expression);
            }

            // Any other end, such as a method call or a captured object, fails here; root => root
            // leaves the stack empty and yields Key.Root.
            if (!(current is ParameterExpression))
            {
                throw new ArgumentException($"The path '{path}' must go from the root through properties only.", nameof(path));
            }

            Key key = Key.Root;
            while (members.Count > 0)
            {
                key = GetKey(key, members.Pop());
            }

            return key;
        }

        public Key GetKey(Key parent, PropertyInfo property)
        {
            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }

            // The attribute is looked up on the property's type, including inherited ones. If
            // Scene3d carried prefix "X", Graphics.Scene3d would become "Graphics.X.Scene3d".
            var prefix = property.PropertyType.GetCustomAttribute<KeyPrefixAttribute>(true);
            string segment = prefix == null ? property.Name : prefix.Prefix + Key.Separator + property.Name;
            return (parent ?? Key.Root).Append(segment);
        }

        public IReadOnlyList<KeyWithType> GetKeys(Type type, Key key)
        {
            var keys = new List<KeyWithType>();
            // A fresh set per call holds only the sections on the current branch, so separate
            // GetKeys calls never affect each other.
            Collect(type, key ?? Key.Root, keys, new HashSet<Type>());
            return keys;
        }

        public IReadOnlyList<PropertyInfo> GetProperties(Type sectionType)
        {
            // CanRead and CanWrite are also true for private accessors, so the public getter and
            // setter are checked as well. Indexers and JsonIgnore properties are skipped.
            return PropertiesCache.GetOrAdd(sectionType, type => type
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite
                    && p.GetGetMethod() != null && p.GetSetMethod() != null
                    && p.GetIndexParameters().Length == 0
                    && p.GetCustomAttribute<JsonIgnoreAttribute>(true) == null)
                .ToList());
        }

        public bool IsValue(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // The checks run in order. Color and UnitSettingItem are structs and become values.
            // Graphics is a class with a parameterless constructor and is a section. A List is a
            // value through IEnumerable.
            return type.IsValueType
                || type == typeof(string)
                || type == typeof(object)
                || type.IsInterface
                || type.IsAbstract
                || type.IsArray
                || typeof(IEnumerable).IsAssignableFrom(type)
                || type.GetConstructor(Type.EmptyTypes) == null;
        }

        /// <summary>
        /// Depth first, appending one KeyWithType for each value reached.
        /// </summary>
        private void Collect(Type type, Key key, List<KeyWithType> keys, HashSet<Type> sectionsOnPath)
        {
            if (IsValue(type))
            {
                keys.Add(new KeyWithType(key, type));
                return;
            }

            // A section that contains itself would have endless keys.
            if (!sectionsOnPath.Add(type))
            {
                // Only an ancestor type counts here; the same section type appearing under two
                // sibling properties is allowed.
                throw new InvalidOperationException($"The settings section {type.FullName} contains itself under '{key}'.");
            }

            foreach (var property in GetProperties(type))
            {
                Collect(property.PropertyType, GetKey(key, property), keys, sectionsOnPath);
            }

            // Leaving the branch frees the type, so a sibling can contain it again.
            sectionsOnPath.Remove(type);
        }

        private static Expression StripConvert(Expression expression)
        {
            // TypeAs is stripped too, so root => (root.Graphics as object) still leads to
            // Graphics.
            while (expression is UnaryExpression unary
                && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked || unary.NodeType == ExpressionType.TypeAs))
            {
                expression = unary.Operand;
            }

            return expression;
        }
    }
}
