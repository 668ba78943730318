namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Backend-neutral handle to a compiled shader program.
/// </summary>
public abstract class ShaderProgram
{
	protected ShaderProgram( ShaderProgramDescription description, object owner )
	{
		// Both values are required. Owner is readable only inside this assembly.
		ArgumentNullException.ThrowIfNull( description );
		ArgumentNullException.ThrowIfNull( owner );

		Description = description;
		Owner = owner;
	}

	public ShaderProgramDescription Description
	{
		get;
	}

	internal object Owner
	{
		get;
	}
}
