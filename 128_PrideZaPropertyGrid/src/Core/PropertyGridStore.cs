/*
 * Holds a grid's immutable State and changes it only through Dispatch, which routes each action
 * object to Load, Write, SetValidation, a group-state change or RaiseSignal, and throws on any
 * other type. Load lists the properties shared by all objects, reads their values, keeps or
 * recomputes parameters depending on the refresh mode, then runs the initialize and values-set
 * mutators before publishing the result with UpdateState. Write validates, sets the value object
 * by object, reads every property again, runs the value mutators, publishes, and only then raises
 * InstanceChanged and DataChanged. Converters, mutators and validators are fetched through their
 * delegates on each use, so anything registered after construction is used from the next action
 * on. Group states live in a separate dictionary beside State and are reset when the layout
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.Groups;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Utils;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Core
{
	/// <summary>
	/// The edit state of one grid and the reducer of the actions in Actions.cs: it lists the
	/// properties of the objects, reads their values, runs the mutators, validates and writes
	/// values, and tells the grid what changed.
	/// </summary>
	internal sealed class PropertyGridStore : AbstractStore<State>
	{
		private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.core.store", LoggerCreationOptions.Default);

		private readonly MetainfoManager _metainfo;

		private readonly DataAccessService _dataAccess;

		private readonly Func<IReadOnlyList<IDataTypeConverter>> _converters;

		private readonly Func<IReadOnlyList<IPropertyMutator>> _mutators;

		private readonly Func<IReadOnlyList<IPropertyValidator>> _validators;

		/// <summary>
		/// Filled lazily by GetGroupState from the group descriptors and cleared by Load when the
		/// layout changes, so a collapse set by the user falls back to the descriptor's default
		/// after such a reload.
		/// </summary>
		private readonly Dictionary<Group, GroupState> _groups = new Dictionary<Group, GroupState>();

		/// <summary>
		/// Property and descriptor pairs from the last Load; the next Load compares its own set
		/// with this one to decide whether the layout changed.
		/// </summary>
		private HashSet<PropertyDeclaration> _declarations = new HashSet<PropertyDeclaration>();

		public event Action<IReadOnlyCollection<Property>>? PropertiesChanged;

		public event Action<DataChangedArgs>? DataChanged;

		public event Action<ValidationFailedArgs>? ValidationFailed;

		public event Action<InstanceChangedArgs>? InstanceChanged;

		public event Action<Group, GroupState>? GroupStateChanged;

		public PropertyGridStore(
			MetainfoManager metainfo,
			DataAccessService dataAccess,
			Func<IReadOnlyList<IDataTypeConverter>> converters,
			Func<IReadOnlyList<IPropertyMutator>> mutators,
			Func<IReadOnlyList<IPropertyValidator>> validators)
		{
			_metainfo = metainfo;
			_dataAccess = dataAccess;
			_converters = converters;
			_mutators = mutators;
			_validators = validators;
			// Starting from the empty state lets Load look up previous object data and parameters
			// before any objects were ever set.
			State = State.Empty;
		}

		public IDataAccessService DataAccessService => _dataAccess;

		/// <summary>
		/// Each call makes a fresh change scope, so contexts from separate calls do not share one.
		/// </summary>
		public PropertyServiceContext CreateContext(State state) => new PropertyServiceContext(state, new PropertyChangeScope(), _dataAccess);

		public void Dispatch(object action)
		{
			Ensure.NotNull(action, nameof(action));
			switch (action)
			{
				case SetObjectsAction setObjects:
					Load(setObjects.Objects, setObjects.RefreshMode);
					break;
				case RefreshAction refresh:
					Load(State.Objects, refresh.RefreshMode);
					break;
				case PropertyValueChangedAction valueChanged:
					// One value is repeated once per object so single and per-object edits take
					// the same path; with three objects, value 5 becomes the array 5, 5, 5.
					Write(valueChanged.Property, Enumerable.Repeat(valueChanged.Value, State.Objects.Count).ToArray());
					break;
				case PropertyValuesChangedAction valuesChanged:
					Write(valuesChanged.Property, valuesChanged.Values);
					break;
				case PropertyValidatedAction validated:
					SetValidation(validated.Property, validated.Validation);
					break;
				case GroupCollapsedChangedAction collapsed:
					// Collapsing changes only the group dictionary and raises GroupStateChanged;
					// State is not touched and no state notification goes out.
					SetGroupState(collapsed.Group, GetGroupState(collapsed.Group).WithCollapsed(collapsed.IsCollapsed));
					break;
				case SignalRaisedAction signal:
					RaiseSignal(signal.Signal);
					break;
				default:
					throw new ArgumentException($"Unknown action {action.GetType().Name}.", nameof(action));
			}
		}

		public GroupState GetGroupState(Group group)
		{
			// The first request for a group builds its state from the descriptor and caches it;
			// later requests return the cached instance.
			if (_groups.TryGetValue(group, out GroupState? state))
				return state;
			GroupDescriptor descriptor = _metainfo.GetDescriptor(group);
			state = new GroupState(descriptor.Metainfo, descriptor.IsCollapsed, descriptor.AutomationId);
			_groups[group] = state;
			return state;
		}

		#region objects and values

		private void Load(IReadOnlyList<object> objects, RefreshMode refreshMode)
		{
			List<ObjectData> objectData = objects.Select(CreateObjectData).ToList();
			List<Property> properties = ListProperties(objectData);
			var declarations = new HashSet<PropertyDeclaration>(properties.Select(x => new PropertyDeclaration(x, _metainfo.GetDescriptor(x))));
			// The layout counts as changed on a full refresh or when the property/descriptor set
			// differs. Parameters are recomputed unless the mode is Values and the layout is
			// unchanged; in that case each property keeps its previous parameters and the
			// initialize mutators are skipped.
			bool layoutChanged = refreshMode == RefreshMode.Full || !declarations.SetEquals(_declarations);
			bool initialize = layoutChanged || refreshMode != RefreshMode.Values;

			var states = new List<KeyValuePair<Property, PropertyState>>();
			foreach (Property property in properties)
			{
				PropertyValue value = ReadValue(objects, property);
				// A property missing from the previous state gets fresh parameters even when the
				// existing ones would otherwise be kept.
				PropertyParameters parameters = initialize || !State.Properties.TryGetValue(property, out PropertyState? previous)
					? InitialParameters(objects, property)
					: previous.Parameters;
				states.Add(new KeyValuePair<Property, PropertyState>(property, new PropertyState(value, parameters)));
			}

			var state = new State(objects, objectData, new PropertyStateMap(states));
			var scope = new PropertyChangeScope();
			if (initialize)
				state = RunMutators<IInitializePropertyMutator>(state, scope, (m, c) => m.OnInitialize(c));
			state = RunMutators<IValuesSetPropertyMutator>(state, scope, (m, c) => m.OnValuesSet(c));

			// Group states are cleared before UpdateState and PropertiesChanged is raised after
			// it, so handlers of the layout change already see the new State.Properties.
			_declarations = declarations;
			if (layoutChanged)
				_groups.Clear();
			UpdateState(state);
			if (layoutChanged)
				PropertiesChanged?.Invoke(properties);
		}

		private ObjectData CreateObjectData(object instance)
		{
			Ensure.NotNull(instance, nameof(instance));
			// Data types are collected from every converter with duplicates removed; a converter
			// that knows nothing of the instance adds none.
			List<DataType> dataTypes = _converters().SelectMany(x => x.GetDataTypes(instance)).Distinct().ToList();
			// The previous entry is matched by reference, so user data survives a reload only for
			// the very same instance.
			ObjectData? previous = State.ObjectData.FirstOrDefault(x => ReferenceEquals(x.Object, instance));
			return new ObjectData(instance, dataTypes, previous?.UserData);
		}

		/// <summary>
		/// The properties all objects have, in the order the first object lists them.
		/// </summary>
		private List<Property> ListProperties(IReadOnlyList<ObjectData> objects)
		{
			// Properties are intersected across objects. Example: the first object lists A, B, C
			// and the second lists C, A, giving A, C in the first object's order. No objects gives
			// an empty list.
			if (objects.Count == 0)
				return new List<Property>();
			List<Property> result = PropertiesOf(objects[0]);
			foreach (ObjectData data in objects.Skip(1))
			{
				var other = new HashSet<Property>(PropertiesOf(data));
				result.RemoveAll(x => !other.Contains(x));
			}
			return result;
		}

		private List<Property> PropertiesOf(ObjectData data)
		{
			// A property reached through more than one data type is listed once.
			return data.DataTypes.SelectMany(x => _dataAccess.List(x)).Distinct().ToList();
		}

		private PropertyValue ReadValue(IReadOnlyList<object> objects, Property property)
		{
			Type presentedType = _metainfo.GetDescriptor(property).PresentedValueType!;
			// The values of all objects are combined into one PropertyValue of the descriptor's
			// presented type.
			return PropertyValue.Create(presentedType, objects.Select(x => _dataAccess.Get(x, property)));
		}

		private PropertyParameters InitialParameters(IReadOnlyList<object> objects, Property property)
		{
			PropertyParameters parameters = _metainfo.GetDescriptor(property).Parameters;
			// A property some object cannot write is shown read only.
			if (objects.Any(x => !_dataAccess.HasSetter(x, property)))
				parameters = parameters.Set(PropertyParameter.IsReadOnly, true);
			return parameters;
		}

		private void Write(Property property, IReadOnlyList<object?> values)
		{
			State state = State;
			if (!state.Properties.TryGetValue(property, out PropertyState? propertyState))
				throw new ArgumentException($"Property '{property}' is not in the grid.", nameof(property));
			if (values.Count != state.Objects.Count)
				throw new ArgumentException($"{values.Count} values for {state.Objects.Count} objects.", nameof(values));

			PropertyServiceContext context = CreateContext(state);
			// Each distinct value is validated once, and the results of all of them are combined.
			ValidationResult validation = ValidationResult.Combine(values.Distinct().Select(x => Validate(context, property, x)));
			// A read-only property is refused whatever the validators said.
			if (propertyState.IsReadOnly)
				validation = ValidationResult.Invalid($"Property '{property}' is read only.");
			if (!validation.IsValid)
			{
				Refuse(property, values.FirstOrDefault(), validation);
				return;
			}

			var objects = state.Objects.ToList();
			var replaced = new List<InstanceChangedArgs>();
			// The first object whose setter fails ends the write with a refusal, and no new state
			// is published.
			for (int i = 0; i < objects.Count; i++)
			{
				SetResult result = _dataAccess.Set(objects[i], property, values[i]);
				if (!result.IsSuccess)
				{
					Refuse(property, values[i], ValidationResult.Invalid(result.Error ?? $"Value of '{property}' could not be set."));
					return;
				}
				// A setter can hand back another instance; it takes the old one's place in the
				// object list, and InstanceChanged is raised for it after the new state is
				// published.
				if (!ReferenceEquals(result.Instance, objects[i]))
				{
					replaced.Add(new InstanceChangedArgs(objects[i], result.Instance!));
					objects[i] = result.Instance!;
				}
			}

			// Object data stays aligned by index with the objects, now pointing at any replaced
			// instances.
			List<ObjectData> objectData = state.ObjectData.Select((x, i) => x.WithObject(objects[i])).ToList();
			// A setter may change other values too, so every property is read again.
			PropertyStateMap properties = state.Properties.Select((p, s) =>
			{
				PropertyState read = s.WithValue(ReadValue(objects, p));
				// Only the written property loses its validation; other properties keep theirs
				// even though their values are read again.
				return p == property ? read.WithValidation(PropertyValidation.None) : read;
			});
			var newState = new State(objects, objectData, properties);
			newState = RunMutators<IValuePropertyMutator>(newState, new PropertyChangeScope(), (m, c) => m.OnValueChange(c, property));
			UpdateState(newState);

			// Events come after UpdateState so their handlers see the new state.
			foreach (InstanceChangedArgs args in replaced)
				InstanceChanged?.Invoke(args);
			DataChanged?.Invoke(new DataChangedArgs(CreateContext(newState), property));
		}

		private ValidationResult? Validate(PropertyServiceContext context, Property property, object? value)
		{
			var results = new List<ValidationResult?>();
			// Only value validators take part, and each is asked through IsEnabled with the
			// current context before it validates.
			foreach (IPropertyValueValidator validator in _validators().OfType<IPropertyValueValidator>())
			{
				if (validator.IsEnabled(context))
					results.Add(validator.Validate(context, property, value));
			}
			return ValidationResult.Combine(results);
		}

		private void Refuse(Property property, object? value, ValidationResult validation)
		{
			_logger.LogTrace("Value of {Property} refused: {Validation}", property.Id, validation.ToString());
			SetValidation(property, validation, value);
			ValidationFailed?.Invoke(new ValidationFailedArgs(property, value, validation));
		}

		private void SetValidation(Property property, ValidationResult validation, object? rejectedValue = null)
		{
			if (!State.Properties.TryGetValue(property, out PropertyState? propertyState))
				throw new ArgumentException($"Property '{property}' is not in the grid.", nameof(property));
			// The rejected value is kept only for an invalid result, so a valid result reported by
			// a control clears it.
			var propertyValidation = new PropertyValidation(validation, validation.IsValid ? null : rejectedValue);
			UpdateState(State.WithProperties(State.Properties.With(property, propertyState.WithValidation(propertyValidation))));
		}

		private void RaiseSignal(string signal)
		{
			Ensure.NotEmpty(signal, nameof(signal));
			UpdateState(RunMutators<ISignalPropertyMutator>(State, new PropertyChangeScope(), (m, c) => m.OnSignal(c, signal)));
		}

		#endregion

		#region mutators

		/// <summary>
		/// Runs the enabled mutators of one kind in priority order; each sees the changes of the
		/// ones before it.
		/// </summary>
		private State RunMutators<TMutator>(State state, IPropertyChangeScope scope, Func<TMutator, IPropertyServiceContext, IPropertyMutatorOutput?> run)
			where TMutator : class, IPropertyMutator
		{
			// A new context is built for every mutator from the state so far, while the change
			// scope is shared by all of them in one run.
			foreach (TMutator mutator in _mutators().OfType<TMutator>())
			{
				var context = new PropertyServiceContext(state, scope, _dataAccess);
				if (!mutator.IsEnabled(context))
					continue;
				IPropertyMutatorOutput? output = run(mutator, context);
				if (output != null)
					state = Apply(state, output);
			}
			return state;
		}

		private State Apply(State state, IPropertyMutatorOutput output)
		{
			// Global parameter changes are merged into every property first, then the per-property
			// changes on top; changes for properties not in the map are ignored.
			PropertyStateMap properties = state.Properties;
			PropertyParameters global = output.GetGlobalParametersChanges();
			if (global.Count > 0)
				properties = properties.Select((_, s) => s.WithParameters(s.Parameters.Merge(global)));
			foreach (var (property, parameters) in output.GetParametersChanges())
			{
				if (properties.TryGetValue(property, out PropertyState? propertyState))
					properties = properties.With(property, propertyState.WithParameters(propertyState.Parameters.Merge(parameters)));
			}

			IReadOnlyList<ObjectData> objectData = state.ObjectData;
			foreach (var (obj, userData) in output.GetObjectUserDataChanges())
				objectData = objectData.Select(x => ReferenceEquals(x.Object, obj) ? x.WithUserData(userData) : x).ToList();

			// Group metainfo changes are stored and raised immediately, before the state returned
			// here is published.
			foreach (var (group, metainfo) in output.GetGroupMetainfoChanges())
				SetGroupState(group, GetGroupState(group).WithMetainfo(metainfo));

			return new State(state.Objects, objectData, properties);
		}

		#endregion

		private void SetGroupState(Group group, GroupState state)
		{
			_groups[group] = state;
			GroupStateChanged?.Invoke(group, state);
		}
	}
}
