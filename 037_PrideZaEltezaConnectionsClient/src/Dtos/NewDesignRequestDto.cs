using System.Text.Json.Nodes;
using PrideZa.Elteza.ConnectionsClient.Dtos;

namespace PrideZa.Elteza.ConnectionsClient.Dtos;

/// <summary>
/// The constructor sets nothing. DesignData is init-only and may be left null.
/// </summary>
internal sealed class NewDesignRequestDto
{
public NewDesignRequestDto() { }

 /// <summary>
 /// User-provided data (for NewDesign).
 /// </summary>
public DesignDataDto? DesignData { get; init; }
}
