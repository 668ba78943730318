/*
 * Applies semicolon-separated setting strings to web-service objects by reflection: it looks up
 * property setters named set_<name> and converts each text value to the setter's parameter type.
 * ProcessGeneralSettings parses module:name:value entries and groups them by module. For each
 * module it reads the settings object from the model client through its get_ accessor, sets each
 * named property, and writes the object back through the matching set_ accessor. ProcessSettings
 * takes name:value entries and sets them directly on an object the caller passes. Entries with the
 * wrong number of parts, or naming a property with no setter, are skipped without error.
 */
using Zennefen.WS.Rfem6.Model;
using System;
using System.Linq;
using System.Globalization;
using System.Reflection;

namespace GrasshopperRfem6WsComponent.GH_MainComponents.Helpers
{
	public static class DynamicWsPropertiesHelper
	{
		public static void ProcessGeneralSettings( RfemModelClient RfemModel, string generalPropertiesSettings )
		{
			// Example: "Settings:Enabled:true;Settings:Factor:1.5" yields two items in one
			// "Settings" group, while "A:B" or "A:B:C:D" is dropped because it does not have
			// exactly three parts, so a value cannot itself contain a colon.
			var dynProperties = generalPropertiesSettings.Split( new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries )
				.Select( dyn =>
				{
					var parts = dyn.Split( ':' );
					if ( parts.Length == 3 )
					{
						var modul = parts[0].Trim();
						var propertySettingName = parts[1].Trim();
						var propertySettingValue = parts[2].Trim();

						return new DynamicPropetiesSettingItem
						{
							Modul = modul,
							PropertySettingName = propertySettingName,
							PropertySettingValue = propertySettingValue
						};
					} 
					return null;
				} )
				.Where( item => item != null )
				.GroupBy( item => item.Modul );

			Type rfemType = RfemModel.GetType();

			foreach ( var dynGroup in dynProperties )
			{
				var items = dynGroup.ToList();
				// Both accessors must exist on the client's type; a module missing either one is
				// skipped silently.
				var getSettingMethod = rfemType.GetMethod( "get_" + dynGroup.Key );
				var setSettingMethod = rfemType.GetMethod( "set_" + dynGroup.Key );
				if ( getSettingMethod != null && setSettingMethod != null )
				{
					var settingsObj = getSettingMethod.Invoke( RfemModel, new object[] { } );
					if ( settingsObj != null )
					{
						Type settingsType = settingsObj.GetType();

						foreach ( var itemSetting in items )
						{
							MethodInfo? propertySettingMethod = settingsType.GetMethod( $"set_{itemSetting.PropertySettingName}" );
							MethodInfo? propertySpecifiedMethod = settingsType.GetMethod( $"set_{itemSetting.PropertySettingName}Specified" );

							var value = itemSetting.PropertySettingValue;
							if ( propertySettingMethod != null )
							{
								var methodParams = propertySettingMethod.GetParameters();
								bool isValueChanged = false;
								if ( methodParams.Length == 1 )
								{
									if ( methodParams.First().ParameterType == typeof( bool ) )
									{
										// bool.Parse accepts only "true" or "false"
										// (case-insensitive, surrounding spaces allowed) and
										// throws otherwise, which stops every remaining entry from
										// being processed.
										var valueBool = bool.Parse( value );
										propertySettingMethod.Invoke( settingsObj, new object[] { valueBool } );
										isValueChanged = true;
									}
									else if ( methodParams.First().ParameterType == typeof( double ) )
									{
										// The invariant culture is tried first, so "1.5" works on
										// any machine; if that fails, the current culture is
										// tried, so "1,5" gives 1.5 under a comma-decimal culture.
										// If both fail, 0 is written.
										if ( !double.TryParse( value, NumberStyles.Float, CultureInfo.InvariantCulture, out var valueDouble ) )
											double.TryParse( value, out valueDouble );
										propertySettingMethod.Invoke( settingsObj, new object[] { valueDouble } );
										isValueChanged = true;
									}
									else if ( methodParams.First().ParameterType == typeof( int ) )
									{
										// Text that is not a whole number, such as "2.5", leaves
										// valueInt at 0, and that 0 is still written.
										int.TryParse( value, out var valueInt );
										propertySettingMethod.Invoke( settingsObj, new object[] { valueInt } );
										isValueChanged = true;
									}
									else
									{
										try
										{
											// Any other parameter type receives the raw string;
											// Invoke throws ArgumentException if a string cannot
											// be passed as that type, for example to an enum
											// setter.
											propertySettingMethod.Invoke( settingsObj, new object[] { value } );
											isValueChanged = true;
										}
										catch ( Exception ) { throw; }
									}

									// Once a value is written, the matching <name>Specified
									// setter, if present, is set to true to flag the property as
									// specified; an exception from that call is ignored and the
									// value stays set.
									if ( isValueChanged && propertySpecifiedMethod != null )
									{
										try
										{
											propertySpecifiedMethod.Invoke( settingsObj, new object[] { isValueChanged } );
										}
										catch ( Exception ) {  }
									}
								}
							}
						}

						// Writing the object back through the set_ accessor is the step that
						// passes the changed settings to the model client.
						setSettingMethod.Invoke( RfemModel, new object[] { settingsObj } );
					}
				}
			}
		}

		public static void ProcessSettings( object wsSettingObject, string propertiesSettings )
		{
			Type settingsType = wsSettingObject.GetType();

			// Uses the same conversion rules as above, but entries are name:value pairs and no
			// Specified flag is set.
			foreach ( var itemProperty in propertiesSettings.Split( new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries ) )
			{
				var parts = itemProperty.Split( ':' );
				if ( parts.Length == 2 )
				{
					var propertSetting = parts[0].Trim();
					var propertyValue = parts[1].Trim();

					MethodInfo? propertySettingMethod = settingsType.GetMethod( $"set_{ propertSetting}" );
					if ( propertySettingMethod != null )
					{
						var methodParams = propertySettingMethod.GetParameters();
						if ( methodParams.Length == 1 )
						{
							if ( methodParams.First().ParameterType == typeof( bool ) )
							{
								var valueBool = bool.Parse( propertyValue );
								propertySettingMethod.Invoke( wsSettingObject, new object[] { valueBool} );
							}
							else if ( methodParams.First().ParameterType == typeof( double ) )
							{
								if ( !double.TryParse( propertyValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var valueDouble ) )
									double.TryParse( propertyValue, out valueDouble );
								propertySettingMethod.Invoke( wsSettingObject, new object[] { valueDouble } );
							}
							else if ( methodParams.First().ParameterType == typeof( int ) )
							{
								int.TryParse( propertyValue, out var valueInt );
								propertySettingMethod.Invoke( wsSettingObject, new object[] { valueInt } );
							}
							else
							{
								propertySettingMethod.Invoke( wsSettingObject, new object[] { propertyValue } );
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Holds one parsed module:name:value entry; Modul is the grouping key and the suffix of
		/// the client's get_/set_ accessor names.
		/// </summary>
		private class DynamicPropetiesSettingItem
		{
			public string Modul;
			public string PropertySettingName;
			public string PropertySettingValue;
		}
	}
}
