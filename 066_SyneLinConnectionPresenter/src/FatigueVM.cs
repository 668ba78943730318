/*
 * Model item carrying a section line, as WPF 3D points, and the plate it belongs to. Unlike most
 * view-models here, Id and Name are plain stored values that can be read and set freely.
 */
using CI.DataModel;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	public class FatigueVM : IModelItem,IComparable
	{
		public List<System.Windows.Media.Media3D.Point3D> SectionLine { get; set; }
		public IPlate Plate { get; set; }


		/// <summary>
		/// Backing fields for Id and Name; they start as 0 and null.
		/// </summary>
		private int id;
		private string name;
		#region IModelItem Members

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}

		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
