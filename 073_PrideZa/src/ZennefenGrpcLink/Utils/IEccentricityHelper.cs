using PrideZa.BimApi;
using SyneLin.OpenModel.Model;

namespace PrideZa.ZennefenGrpcLink.Utils;

/// <summary>The eccentricities of a Zennefen member as the BIM API takes them.</summary>
internal interface IEccentricityHelper
{
	(IdeaVector3D ecc1, IdeaVector3D ecc2, InsertionPoints insertionPoint, EccentricityReference eccReference) GetEccentricity(
		Zennefen.Api.Rfem.StructureCore.Member member);
}
