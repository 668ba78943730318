using System.Collections.Generic;
using SyneLin.WsLib;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// Builds the initial records of a command's parameters (<see cref="LibCmdDefine.InitData"/>): one record per
	/// parameter id, holding its initial value encoded as the library stores it (numbers, flags and text as
	/// their params, enums as their name, objects as themselves).
	/// </summary>
	public sealed class LibCmdParameters
	{
		private readonly Dictionary<int, DataRec> records = new Dictionary<int, DataRec>();

		private readonly int shiftId;

		public LibCmdParameters()
		{
		}

		/// <summary>Parameters whose record ids are all shifted by <paramref name="shiftId"/> (a command kept inside another one).</summary>
		public LibCmdParameters(int shiftId)
		{
			this.shiftId = shiftId;
		}

		public LibCmdParameters Double(int id, double value = 0) => Add(new DataWrapper<DoubleParam>(id, new DoubleParam { Value = value }).Data);

		public LibCmdParameters Bool(int id, bool value = false) => Add(new DataWrapper<BoolParam>(id, new BoolParam { Value = value }).Data);

		public LibCmdParameters Int(int id, int value = 0) => Add(new DataWrapper<IntParam>(id, new IntParam { Value = value }).Data);

		public LibCmdParameters String(int id, string value = "") => Add(new DataWrapper<StringParam>(id, new StringParam { Value = value }).Data);

		/// <summary>An enum parameter, kept as the value's name.</summary>
		public LibCmdParameters Enum<T>(int id, T value) where T : struct, System.Enum =>
			Add(new DataWrapper<StringParam>(id, new StringParam { Value = value.ToString() }).Data);

		/// <summary>An enum parameter with no value chosen yet: its text is empty until the command writes one.</summary>
		public LibCmdParameters Choice(int id) => Add(new DataWrapper<StringParam>(id, new StringParam { Value = string.Empty }).Data);

		public LibCmdParameters Object<T>(int id, T value) where T : class, new() => Add(new DataWrapper<T>(id, value).Data);

		/// <summary>A new record set of all parameters added so far (each record copied).</summary>
		public LibItemData Create()
		{
			var data = new Dictionary<int, DataRec>(records.Count);
			foreach (KeyValuePair<int, DataRec> record in records)
			{
				data.Add(record.Key, new DataRec(record.Value));
			}

			return new LibItemData { Data = data };
		}

		private LibCmdParameters Add(DataRec record)
		{
			record.Id += shiftId;
			records[record.Id] = record;
			return this;
		}
	}
}
