using System.Collections.Generic;

namespace SyneLin.MprlModel.SteelStrands
{
	/// <summary>One row of a relaxation-in-time table: the relaxation reached, relative to the final one, after the time <see cref="DeltaT"/>.</summary>
	public interface IMprlRatioDeltaTable
	{
		/// <summary>The time since stressing.</summary>
		double DeltaT { get; set; }

		/// <summary>The relaxation reached by then, as a part of the final relaxation.</summary>
		double RelativeRelaxation { get; set; }
	}

	/// <summary>
	/// One row of a relaxation table: the final relaxation of a strand stressed to <see cref="Ratio"/>
	/// of its strength, with its own relaxation-in-time table.
	/// </summary>
	public interface IMprlRatioRelaxationTable
	{
		/// <summary>The initial stress as a part of the strength.</summary>
		double Ratio { get; set; }

		/// <summary>The final relaxation at that stress.</summary>
		double FinalRelaxation { get; set; }

		/// <summary>The relaxation in time of this row.</summary>
		IList<IMprlRatioDeltaTable> DeltaTable { get; }

		/// <summary>Adds a row to the end of <see cref="DeltaTable"/>.</summary>
		IMprlRatioDeltaTable AddDeltaTableItem(double deltaT, double relativeRelaxation);
	}

	/// <summary>
	/// The relaxation table of a prestressing steel: the final relaxation by initial stress ratio,
	/// and the relaxation in time, either per row or one table common to all rows
	/// (<see cref="UseCommonDeltatTable"/>).
	/// </summary>
	public interface IMprlRelaxationTable
	{
		/// <summary>Whether <see cref="CommonDeltaTable"/> serves every row instead of the rows' own tables.</summary>
		bool UseCommonDeltatTable { get; set; }

		/// <summary>The rows by ratio.</summary>
		IList<IMprlRatioRelaxationTable> RatioTable { get; }

		/// <summary>The relaxation in time common to all rows.</summary>
		IList<IMprlRatioDeltaTable> CommonDeltaTable { get; }

		/// <summary>Adds a row to the end of <see cref="RatioTable"/>.</summary>
		IMprlRatioRelaxationTable AddRatioTableItem(double ratio, double finalRelaxation);

		/// <summary>Adds a row to the end of <see cref="CommonDeltaTable"/>.</summary>
		IMprlRatioDeltaTable AddCommonDeltaTableItem(double deltaT, double relativeRelaxation);
	}

	public interface IMprlRelaxationTableECEN : IMprlRelaxationTable
	{
	}

	public interface IMprlRelaxationTableAUS : IMprlRelaxationTable
	{
	}

	public interface IMprlRelaxationTableAASHTO : IMprlRelaxationTable
	{
	}

	public interface IMprlRelaxationTableCAN : IMprlRelaxationTable
	{
	}

	public interface IMprlRelaxationTableACI : IMprlRelaxationTable
	{
	}

	/// <summary>A row of a relaxation-in-time table.</summary>
	public class MprlRatioDeltaTable : IMprlRatioDeltaTable
	{
		public double DeltaT { get; set; }

		public double RelativeRelaxation { get; set; }
	}

	/// <summary>A row of a relaxation table.</summary>
	public class MprlRatioRelaxationTable : IMprlRatioRelaxationTable
	{
		public double Ratio { get; set; }

		public double FinalRelaxation { get; set; }

		public IList<IMprlRatioDeltaTable> DeltaTable { get; } = new List<IMprlRatioDeltaTable>();

		public IMprlRatioDeltaTable AddDeltaTableItem(double deltaT, double relativeRelaxation)
		{
			var item = new MprlRatioDeltaTable { DeltaT = deltaT, RelativeRelaxation = relativeRelaxation };
			DeltaTable.Add(item);
			return item;
		}
	}

	/// <summary>A relaxation table.</summary>
	public abstract class MprlRelaxationTable : IMprlRelaxationTable
	{
		public bool UseCommonDeltatTable { get; set; }

		public IList<IMprlRatioRelaxationTable> RatioTable { get; } = new List<IMprlRatioRelaxationTable>();

		public IList<IMprlRatioDeltaTable> CommonDeltaTable { get; } = new List<IMprlRatioDeltaTable>();

		public IMprlRatioRelaxationTable AddRatioTableItem(double ratio, double finalRelaxation)
		{
			var item = new MprlRatioRelaxationTable { Ratio = ratio, FinalRelaxation = finalRelaxation };
			RatioTable.Add(item);
			return item;
		}

		public IMprlRatioDeltaTable AddCommonDeltaTableItem(double deltaT, double relativeRelaxation)
		{
			var item = new MprlRatioDeltaTable { DeltaT = deltaT, RelativeRelaxation = relativeRelaxation };
			CommonDeltaTable.Add(item);
			return item;
		}
	}

	/// <summary>The relaxation table of a strand of EN 1992 (EC2).</summary>
	public class MprlRelaxationTableECEN : MprlRelaxationTable, IMprlRelaxationTableECEN
	{
	}

	/// <summary>The relaxation table of a prestressing steel of AS 3600.</summary>
	public class MprlRelaxationTableAUS : MprlRelaxationTable, IMprlRelaxationTableAUS
	{
	}

	/// <summary>The relaxation table of a strand of AASHTO.</summary>
	public class MprlRelaxationTableAASHTO : MprlRelaxationTable, IMprlRelaxationTableAASHTO
	{
	}

	/// <summary>The relaxation table of a strand of CSA (Canada).</summary>
	public class MprlRelaxationTableCAN : MprlRelaxationTable, IMprlRelaxationTableCAN
	{
	}

	/// <summary>The relaxation table of a strand of ACI.</summary>
	public class MprlRelaxationTableACI : MprlRelaxationTable, IMprlRelaxationTableACI
	{
	}

	/// <summary>A strand material of EN 1992 with its relaxation table.</summary>
	public interface IMprlSteelStrandsECEN
	{
		IMprlRelaxationTableECEN RelaxationTable { get; set; }
	}

	/// <summary>A prestressing steel of AS 3600 with its relaxation table.</summary>
	public interface IMprlPrestressingAUS
	{
		IMprlRelaxationTableAUS RelaxationTable { get; set; }
	}

	/// <summary>A strand material of AASHTO with its relaxation table.</summary>
	public interface IMprlSteelStrandsAASHTO
	{
		IMprlRelaxationTableAASHTO RelaxationTable { get; set; }
	}

	/// <summary>A strand material of CSA (Canada) with its relaxation table.</summary>
	public interface IMprlSteelStrandsCAN
	{
		IMprlRelaxationTableCAN RelaxationTable { get; set; }
	}

	/// <summary>A strand material of ACI with its relaxation table.</summary>
	public interface IMprlSteelStrandsACI
	{
		IMprlRelaxationTableACI RelaxationTable { get; set; }
	}
}
