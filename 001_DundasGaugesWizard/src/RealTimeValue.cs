/*
 * Value records that pair an input value name with a double and a timestamp. A typed
 * CollectionBase list holds them, and its Add overloads return the new item's index.
 */
using System;
using System.Collections;

namespace Dundas.Gauges.Wizard
{
	public class RealTimeValue
	{
		private string name = "Value1";
		private double d_val = 0;
		/// <summary>
		/// A parameterless instance is named "Value1", holds 0 and is stamped with its construction
		/// time.
		/// </summary>
		private DateTime timestamp = DateTime.Now;

		public RealTimeValue()
		{
		}
		public RealTimeValue(string inputValueName, double value, DateTime timeStamp)
		{
			name = inputValueName;
			d_val = value;
			timestamp = timeStamp;
		}

		public string InputValueName
		{
			get {return name;}
            set { name = value; }
		}
		public double Value
		{
			get {return d_val;}
            set { d_val = value; }
		}
		public DateTime TimeStamp
		{
			get {return timestamp;}
            set { timestamp = value; }
		}
	}

	public class RealTimeValueCollection : CollectionBase
	{
        public RealTimeValueCollection() { }

		/// <summary>
		/// Stamps the entry with the current time at the moment of the call.
		/// </summary>
		public int Add(string inputValueName, double value)
		{
			return Add(new RealTimeValue(inputValueName, value, DateTime.Now));
		}

		public int Add(RealTimeValue value)
		{
			return List.Add(value);
		}
		public int Add(string inputValueName, double value, DateTime timeStamp)
		{
			return Add(new RealTimeValue(inputValueName, value, timeStamp));
		}

		public void Remove(RealTimeValue value)
		{
			List.Remove(value);
		}

		public RealTimeValue this[int index]
		{
			get {return (RealTimeValue)List[index];}
			set {List[index] = value;}
		}
	}
}
