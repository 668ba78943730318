/*
 * Provides a Grasshopper component that switches between named evaluation units, each owning its
 * own input and output parameters and menus. At construction, the component registers its units,
 * runs the loading hook and activates the default unit without recomputing. SwitchUnit unregisters
 * the old unit's parameters and registers the new unit's, and the active unit's name is saved with
 * and restored from the document. While solving, the active unit is kept in a thread-static field,
 * from which SubComponent.SolveInstance finds its plugs. The generic assemble/extract logic there
 * relies on reflection over a static PerformAutomaticRead method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace Parametric_FEM_Toolbox.UIWidgets
{
	/// <summary>
	/// A component whose inputs and outputs come from the active evaluation unit. The component's own
	/// parameters (RegisterInputParams/RegisterOutputParams) come first; the active unit's parameters
	/// follow them. Switching the unit swaps those parameters.
	/// </summary>
	public abstract class GH_SwitcherComponent : GH_Component
	{
		protected EvaluationUnitManager evalUnits;
		protected EvaluationUnit activeUnit;

		protected GH_SwitcherComponent( string sName, string sAbbreviation, string sDescription, string sCategory, string sSubCategory )
			: base( sName, sAbbreviation, sDescription, sCategory, sSubCategory )
		{
			evalUnits = new EvaluationUnitManager( this );
			// These virtual calls run inside the base constructor, before any derived constructor
			// body, so derived classes can only use state that their field initializers create.
			RegisterEvaluationUnits( evalUnits );
			OnComponentLoaded();
			// With no units, the component keeps no active unit and the two-argument SolveInstance
			// receives null.
			if ( evalUnits.Units.Count > 0 )
				SwitchUnit( DefaultEvaluationUnit, false, false );
		}

		/// <summary>Title of the menu that lists the units.</summary>
		public virtual string UnitMenuName => "Evaluation Units";

		/// <summary>Name of the unit the component starts with.</summary>
		protected virtual string DefaultEvaluationUnit => evalUnits.Units.Count > 0 ? evalUnits.Units[0].Name : null;

		public EvaluationUnit ActiveUnit => activeUnit;
		public List<EvaluationUnit> EvalUnits => evalUnits.Units;

		protected abstract void RegisterEvaluationUnits( EvaluationUnitManager unitManager );
		protected abstract void SolveInstance( IGH_DataAccess DA, EvaluationUnit unit );
		protected virtual void OnComponentLoaded() { }

		protected override void SolveInstance( IGH_DataAccess DA )
		{
			// The previous value is kept and restored in finally, so a solve nested on the same
			// thread, or an exception, leaves Solving as it was.
			EvaluationUnit previous = EvaluationUnit.Solving;
			EvaluationUnit.Solving = activeUnit;
			try
			{
				SolveInstance( DA, activeUnit );
			}
			finally
			{
				EvaluationUnit.Solving = previous;
			}
		}

		/// <summary>Makes the named unit active: removes the parameters of the previous unit and
		/// appends those of the new one after the component's own parameters.</summary>
		public void SwitchUnit( string unitName, bool recompute = true, bool recordEvent = true )
		{
			EvaluationUnit unit = evalUnits.GetUnit( unitName );
			// An unknown name or the already active unit is a no-op, so restoring an identical
			// unit adds no duplicate parameters.
			if ( unit == null || unit == activeUnit )
				return;

			if ( activeUnit != null )
			{
				foreach ( ExtendedPlug plug in activeUnit.Inputs )
					Params.UnregisterInputParameter( plug.Parameter, true );
				foreach ( ExtendedPlug plug in activeUnit.Outputs )
					Params.UnregisterOutputParameter( plug.Parameter, true );
			}

			foreach ( ExtendedPlug plug in unit.Inputs )
				Params.RegisterInputParam( plug.Parameter );
			foreach ( ExtendedPlug plug in unit.Outputs )
				Params.RegisterOutputParam( plug.Parameter );

			activeUnit = unit;
			// Shows the unit's display name as the component's message.
			Message = unit.DisplayName;
			Params.OnParametersChanged();
			// The constructor and Read pass false, so loading never triggers a solution.
			if ( recompute )
				ExpireSolution( true );
		}

		public override bool Write( GH_IWriter writer )
		{
			if ( activeUnit != null )
				writer.SetString( "ActiveUnit", activeUnit.Name );
			return base.Write( writer );
		}

		public override bool Read( GH_IReader reader )
		{
			if ( reader.ItemExists( "ActiveUnit" ) )
				SwitchUnit( reader.GetString( "ActiveUnit" ), false, false );
			return base.Read( reader );
		}
	}

	/// <summary>Holds the evaluation units of one switcher component.</summary>
	public class EvaluationUnitManager
	{
		private readonly GH_SwitcherComponent component;
		private readonly List<EvaluationUnit> units = new List<EvaluationUnit>();

		public EvaluationUnitManager( GH_SwitcherComponent component )
		{
			this.component = component;
		}

		public List<EvaluationUnit> Units => units;

		public void RegisterUnit( EvaluationUnit unit )
		{
			// Unit names must be unique because GetUnit and the sub-component match both look
			// units up by name; a duplicate name throws.
			if ( units.Any( u => u.Name == unit.Name ) )
				throw new ArgumentException( $"Evaluation unit {unit.Name} is already registered." );
			unit.Component = component;
			units.Add( unit );
		}

		/// <summary>
		/// Returns the first unit with that exact name, or null.
		/// </summary>
		public EvaluationUnit GetUnit( string name ) => units.FirstOrDefault( u => u.Name == name );
	}

	/// <summary>One mode of a switcher component, with its own inputs, outputs and menus.</summary>
	public class EvaluationUnit
	{
		public EvaluationUnit( string name, string display_name, string description, Bitmap icon = null )
		{
			Name = name;
			DisplayName = display_name;
			Description = description;
			Icon = icon;
		}

		/// <summary>The unit whose component is solving on this thread; its sub-component reads its plugs.</summary>
		[ThreadStatic]
		internal static EvaluationUnit Solving;

		public string Name { get; }
		public string DisplayName { get; }
		public string Description { get; }
		public Bitmap Icon { get; }
		public GH_SwitcherComponent Component { get; internal set; }
		public List<ExtendedPlug> Inputs { get; } = new List<ExtendedPlug>();
		public List<ExtendedPlug> Outputs { get; } = new List<ExtendedPlug>();
		public List<GH_ExtendableMenu> Menus { get; } = new List<GH_ExtendableMenu>();

		public void RegisterInputParam( IGH_Param new_param, string p_name, string p_nickname, string p_description, GH_ParamAccess p_access = GH_ParamAccess.item, IGH_Goo defaultValue = null )
		{
			new_param.Name = p_name;
			new_param.NickName = p_nickname;
			new_param.Description = p_description;
			new_param.Access = p_access;
			if ( defaultValue != null )
			{
				// A default value replaces all persistent data with one item at index 0 of the
				// default path.
				new_param.PersistentData.Clear();
				new_param.PersistentData.Append( defaultValue, 0 );
			}
			ExtendedPlug plug = new ExtendedPlug( new_param ) { Unit = this };
			Inputs.Add( plug );
		}

		public void RegisterOutputParam( IGH_Param new_param, string p_name, string p_nickname, string p_description, GH_ParamAccess p_access = GH_ParamAccess.item )
		{
			new_param.Name = p_name;
			new_param.NickName = p_nickname;
			new_param.Description = p_description;
			new_param.Access = p_access;
			ExtendedPlug plug = new ExtendedPlug( new_param ) { Unit = this };
			Outputs.Add( plug );
		}

		public void AddMenu( GH_ExtendableMenu menu )
		{
			menu.Unit = this;
			Menus.Add( menu );
		}
	}

	/// <summary>
	/// One evaluation mode's logic. Assemble/Extract sub-components declare a private static
	/// PerformAutomaticRead(IGH_DataAccess, goo) that reads the inputs into the goo (Assemble) or
	/// writes the goo's values to the outputs (Extract); SolveInstance runs it and moves the goo and
	/// its geometry ("GH ..." parameters) in or out.
	/// </summary>
	public abstract class SubComponent
	{
		public abstract string name();
		public abstract string display_name();
		public abstract void registerEvaluationUnits( EvaluationUnitManager unitManager );
		public virtual void OnComponentLoaded() { }

		public virtual void SolveInstance( IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level )
		{
			msg = "";
			level = GH_RuntimeMessageLevel.Blank;

			// Looked up by name at run time; Assemble and Extract sub-components declare it as
			// static, taking the data access and the goo.
			MethodInfo read = GetType().GetMethod( "PerformAutomaticRead", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static );
			if ( read == null )
			{
				msg = $"{GetType().Name} has no evaluation.";
				level = GH_RuntimeMessageLevel.Error;
				return;
			}
			// The second parameter's type is the goo type, so the method must take at least two
			// parameters.
			Type gooType = read.GetParameters()[1].ParameterType;
			EvaluationUnit unit = EvaluationUnit.Solving;

			// Only the exact name "Extract" selects extraction; every other name assembles.
			if ( name() == "Extract" )
			{
				object goo = null;
				// The goo is read from the unit's first input by name, or from input index 0 when
				// the unit has no inputs.
				string gooInput = unit != null && unit.Inputs.Count > 0 ? unit.Inputs[0].Parameter.Name : null;
				if ( !GetGoo( DA, gooInput, gooType, ref goo ) )
				{
					// The trailing ". " lets the component append "It may cause errors." as a
					// single sentence.
					msg = $"Input is not {gooType.Name}. ";
					level = GH_RuntimeMessageLevel.Warning;
					return;
				}
				read.Invoke( null, new[] { DA, goo } );
				// After the values are written, each "GH ..." output gets the goo's matching
				// geometry, and null geometry is skipped.
				foreach ( IGH_Param output in GeometryParams( unit?.Outputs.Select( o => o.Parameter ) ) )
				{
					PropertyInfo property = GeometryProperty( gooType, output );
					object geometry = property?.GetValue( goo );
					if ( geometry != null )
						DA.SetData( output.Name, geometry );
				}
				return;
			}

			// Needs a public parameterless constructor on the goo type.
			object assembled = Activator.CreateInstance( gooType );
			foreach ( IGH_Param input in GeometryParams( unit?.Inputs.Select( i => i.Parameter ) ) )
			{
				PropertyInfo property = GeometryProperty( gooType, input );
				if ( property == null )
					continue;
				object value = null;
				if ( GetNamed( DA, input.Name, property.PropertyType, ref value ) )
				{
					property.SetValue( assembled, value );
					// When the goo has a "<Property>Specified" flag it is set, so the geometry
					// counts as given.
					gooType.GetProperty( property.Name + "Specified" )?.SetValue( assembled, true );
				}
			}
			// Geometry is copied in before the read, so PerformAutomaticRead sees it and may
			// overwrite it.
			read.Invoke( null, new[] { DA, assembled } );
			// The assembled goo goes to the unit's first output, or to output index 0 when the
			// unit has none.
			if ( unit != null && unit.Outputs.Count > 0 )
				DA.SetData( unit.Outputs[0].Parameter.Name, assembled );
			else
				DA.SetData( 0, assembled );
		}

		/// <summary>Geometry parameters are the ones named "GH ..." (GH Node, GH Line, GH Surface).</summary>
		private static IEnumerable<IGH_Param> GeometryParams( IEnumerable<IGH_Param> parameters ) =>
			( parameters ?? Enumerable.Empty<IGH_Param>() ).Where( p => p.Name.StartsWith( "GH " ) && ( p is Param_Point || p is Param_Curve || p is Param_Surface ) ).ToList();

		/// <summary>The goo property that holds the parameter's geometry: a point, a curve or a surface.</summary>
		private static PropertyInfo GeometryProperty( Type gooType, IGH_Param param )
		{
			// Param_Surface is the only other kind that GeometryParams lets through, so the
			// fallback type is GH_Surface.
			Type wanted = param is Param_Point ? typeof( Rhino.Geometry.Point3d )
				: param is Param_Curve ? typeof( Rhino.Geometry.Curve )
				: typeof( GH_Surface );
			// The first writable property of exactly that type is used; properties of derived
			// types do not match.
			return gooType.GetProperties().FirstOrDefault( p => p.PropertyType == wanted && p.CanWrite );
		}

		private static bool GetGoo( IGH_DataAccess DA, string inputName, Type gooType, ref object goo )
		{
			if ( inputName != null )
				return GetNamed( DA, inputName, gooType, ref goo );
			MethodInfo getData = typeof( SubComponent ).GetMethod( nameof( GetData ), BindingFlags.NonPublic | BindingFlags.Static ).MakeGenericMethod( gooType );
			object[] args = { DA, 0, null };
			// Invoking through reflection writes the out value into args[2], which is copied out
			// next.
			bool ok = (bool)getData.Invoke( null, args );
			goo = args[2];
			return ok;
		}

		private static bool GetNamed( IGH_DataAccess DA, string paramName, Type type, ref object value )
		{
			MethodInfo getData = typeof( SubComponent ).GetMethod( nameof( GetNamedData ), BindingFlags.NonPublic | BindingFlags.Static ).MakeGenericMethod( type );
			object[] args = { DA, paramName, null };
			bool ok = (bool)getData.Invoke( null, args );
			value = args[2];
			return ok;
		}

		private static bool GetData<T>( IGH_DataAccess DA, int index, out T value )
		{
			value = default( T );
			return DA.GetData( index, ref value );
		}

		private static bool GetNamedData<T>( IGH_DataAccess DA, string name, out T value )
		{
			value = default( T );
			return DA.GetData( name, ref value );
		}
	}

	/// <summary>A collapsible group of a unit's plugs (and optional controls) on the component.</summary>
	public class GH_ExtendableMenu
	{
		private readonly List<ExtendedPlug> inputs = new List<ExtendedPlug>();
		private readonly List<ExtendedPlug> outputs = new List<ExtendedPlug>();
		private readonly List<MenuControl> controls = new List<MenuControl>();

		public GH_ExtendableMenu( int index, string id )
		{
			Index = index;
			ID = id;
		}

		public int Index { get; }
		public string ID { get; }
		public string Name { get; set; }
		public string Header { get; set; }
		public bool Expanded { get; private set; }
		public EvaluationUnit Unit { get; internal set; }
		public List<ExtendedPlug> Inputs => inputs;
		public List<ExtendedPlug> Outputs => outputs;
		public List<MenuControl> Controls => controls;

		public void RegisterInputPlug( ExtendedPlug plug )
		{
			// Marks the plug as shown inside a menu.
			plug.IsMenu = true;
			inputs.Add( plug );
		}

		public void RegisterOutputPlug( ExtendedPlug plug )
		{
			plug.IsMenu = true;
			outputs.Add( plug );
		}

		public void AddControl( MenuControl control ) => controls.Add( control );
		public void Expand() => Expanded = true;
		public void Collapse() => Expanded = false;
	}

	/// <summary>Base of the controls shown inside an extendable menu.</summary>
	public abstract class MenuControl
	{
		public string Name { get; set; }
		public string Header { get; set; }
	}

	public class MenuPanel : MenuControl
	{
		public MenuPanel( int index, string id )
		{
			Index = index;
			ID = id;
		}

		public int Index { get; }
		public string ID { get; }
		public List<MenuControl> Controls { get; } = new List<MenuControl>();
		public void AddControl( MenuControl control ) => Controls.Add( control );
	}

	public class MenuStaticText : MenuControl
	{
		public string Text { get; set; }
	}

	/// <summary>A drop-down list; Value is the index of the selected item.</summary>
	public class MenuDropDown : MenuControl
	{
		private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
		private int value;

		public MenuDropDown( int index, string id, string tag )
		{
			Index = index;
			ID = id;
			Tag = tag;
		}

		public int Index { get; }
		public string ID { get; }
		public string Tag { get; }
		public int VisibleItemCount { get; set; }
		public IList<KeyValuePair<string, string>> Items => items;
		public event EventHandler ValueChanged;

		public int Value
		{
			get => value;
			set
			{
				// The value is clamped into the item range: with 3 items, 5 becomes 2 and -1
				// becomes 0; with no items it is always 0.
				int clamped = items.Count == 0 ? 0 : Math.Max( 0, Math.Min( value, items.Count - 1 ) );
				if ( clamped == this.value )
					return;
				this.value = clamped;
				// Fires only when the clamped value actually changes.
				ValueChanged?.Invoke( this, EventArgs.Empty );
			}
		}

		public void AddItem( string name, string content ) => items.Add( new KeyValuePair<string, string>( name, content ) );

		public void Clear()
		{
			items.Clear();
			// Resets the selection without raising ValueChanged.
			value = 0;
		}
	}
}
