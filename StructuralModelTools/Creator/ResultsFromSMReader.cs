using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVENO.Results.ResultsFile.SolverK2;
using SyneLin.OpenModel.Result;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Reads back the internal forces that <see cref="ResultsToSMCreator"/> writes as the results of
	/// the standard solver: those of the 1D elements under load cases, by element id and load case id,
	/// each section at its relative position in file order. Results of members and of combinations
	/// are left out.
	/// </summary>
	public class ResultsFromSMReader : IInternalForcesReader
	{
		/// <summary>
		/// Reads <paramref name="resultsFile"/>, or the <see cref="ResultsToSMCreator.InternalForcesFileName"/>
		/// in it when it is the solver's result directory; null when there is no such file.
		/// </summary>
		public InternalForcesReadResult ReadForces(string resultsFile)
		{
			string file = Directory.Exists(resultsFile) ? Path.Combine(resultsFile, ResultsToSMCreator.InternalForcesFileName) : resultsFile;
			if (!File.Exists(file))
			{
				return null;
			}

			OpenModelResult read;
			using (var stream = File.OpenRead(file))
			{
				read = (OpenModelResult)new XmlSerializer(typeof(OpenModelResult)).Deserialize(stream);
			}

			var result = new InternalForcesReadResult();
			foreach (ResultOnMember onMember in read.ResultOnMembers.SelectMany(m => m.Members).Where(m => m.Member?.MemberType == MemberType.Element1D))
			{
				if (!result.Elements.TryGetValue(onMember.Member.Id, out ElementInternalForces element))
				{
					result.Elements[onMember.Member.Id] = element = new ElementInternalForces();
				}

				foreach (ResultOnSection section in onMember.Results)
				{
					foreach (ResultOfInternalForces forces in section.Results.Where(r => r.Loading?.LoadingType == LoadingType.LoadCase))
					{
						if (!element.LoadCases.TryGetValue(forces.Loading.Id, out LoadCaseInternalForces loadCase))
						{
							element.LoadCases[forces.Loading.Id] = loadCase = new LoadCaseInternalForces();
						}

						loadCase.Sections.Add(new SectionInternalForces
						{
							RelativePosition = section.AbsoluteRelative,
							N = (float)forces.N,
							Vy = (float)forces.Qy,
							Vz = (float)forces.Qz,
							Mx = (float)forces.Mx,
							My = (float)forces.My,
							Mz = (float)forces.Mz,
						});
					}
				}
			}

			return result;
		}
	}
}
