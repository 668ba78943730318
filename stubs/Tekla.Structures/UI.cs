// Stand-in for Tekla.Structures.Model.UI and Tekla.Structures.Model.Operations of the Tekla Open API:
// the user's selection in the model view, the picker (the user picks what is selected and confirms;
// with nothing selected the pick is interrupted, as when the user presses Esc) and the status line.
using System;
using System.Collections;
using System.Linq;
using Tekla.Structures.StandIn;

namespace Tekla.Structures.Model.UI
{
	public class ModelObjectSelector
	{
		/// <summary>The objects the user has selected; none when no model is open.</summary>
		public ModelObjectEnumerator GetSelectedObjects()
		{
			var state = TeklaHost.Current();
			return new ModelObjectEnumerator(state == null || !state.Open
				? Enumerable.Empty<ModelObject>()
				: state.Selected.Where(state.Objects.ContainsKey).Select(g => state.Objects[g]));
		}

		/// <summary>Makes the objects the user's selection.</summary>
		public bool Select(ArrayList objects)
		{
			var state = TeklaHost.Current();
			if (state == null || !state.Open)
			{
				return false;
			}

			state.Select(objects.OfType<ModelObject>().Select(o => o.Identifier.GUID));
			return true;
		}
	}

	public class Picker
	{
		public enum PickObjectsEnum
		{
			PICK_N_OBJECTS,
		}

		/// <exception cref="ApplicationException">The user interrupted the pick.</exception>
		public ModelObjectEnumerator PickObjects(PickObjectsEnum type, string prompt)
		{
			TeklaHost.Prompt(prompt);
			var picked = new ModelObjectSelector().GetSelectedObjects();
			if (picked.GetSize() == 0)
			{
				throw new ApplicationException("User interrupt");
			}

			return picked;
		}
	}
}

namespace Tekla.Structures.Model.Operations
{
	public static class Operation
	{
		/// <summary>Shows the text on Tekla's status line.</summary>
		public static void DisplayPrompt(string message) => TeklaHost.Prompt(message);
	}
}
