using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core
{
	/// <summary>
	/// The whole edit state of a grid: the objects, their data, and the state of every shown
	/// property. Immutable; each change makes a new State.
	/// </summary>
	internal sealed class State
	{
		public static readonly State Empty = new State(Array.Empty<object>(), Array.Empty<ObjectData>(), PropertyStateMap.Empty);

		public IReadOnlyList<object> Objects { get; }

		public IReadOnlyList<ObjectData> ObjectData { get; }

		public PropertyStateMap Properties { get; }

		public State(IReadOnlyList<object> objects, IReadOnlyList<ObjectData> objectData, PropertyStateMap properties)
		{
			Ensure.NotNull(objects, nameof(objects));
			Ensure.NotNull(objectData, nameof(objectData));
			Ensure.NotNull(properties, nameof(properties));
			Objects = objects;
			ObjectData = objectData;
			Properties = properties;
		}

		public State WithProperties(PropertyStateMap properties) => new State(Objects, ObjectData, properties);

		public State WithObjectData(IReadOnlyList<ObjectData> objectData) => new State(Objects, objectData, Properties);
	}
}
