using System;
using System.Collections;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	// Change Detector is a simple class that detects changes in a value.
	// Value Null is initial state
	public class ChangeDetector<TValue>
	{
		private TValue _lastValue;
		private readonly Func<TValue, TValue, bool> _comparer;
		private bool _isNull = true;

		public ChangeDetector(Func<TValue, TValue, bool> comparer)
		{
			_comparer = comparer;
		}

		public ChangeDetector(Func<TValue, IStructuralEquatable> compareSelector)
		{
			EqualityComparer<object> comparer = EqualityComparer<object>.Default;
			// The selector's results, usually tuples, are compared element by element with default
			// equality.
			_comparer = (a, b) => compareSelector(a).Equals(compareSelector(b), comparer);
		}

		public bool Check(TValue value)
		{
			// A null value returns to the initial state, so the next non-null value reports a
			// change.
			if (value == null)
			{
				_lastValue = default;
				_isNull = true;
				return _lastValue != null;
			}

			// The first non-null value after the initial or null state always counts as a change.
			if (_isNull)
			{
				_isNull = false;
				_lastValue = value;
				return true;
			}

			if (ReferenceEquals(_lastValue, value))
				return false;

			if (_comparer(_lastValue, value))
				return false;

			_isNull = false;
			_lastValue = value;
			return true;
		}
		
		/// <summary>
		/// Saves the new value without checking it
		/// </summary>>
		/// <param name="value"></param>
		public void Push(TValue value)
		{
			if (value == null)
			{
				_lastValue = default;
				_isNull = true;
				return;
			}
			
			_isNull = false;
			_lastValue = value;
		}
	}
}
