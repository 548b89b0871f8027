using System;

namespace BelneNor.Other
{
	/// <summary>
	/// Contains a static method which allows an alternative, more concise 
	/// way of instantiating generic Tuples.
	/// </summary>
	public static class Tuple
	{
		/// <summary>
		/// Lets the compiler infer the three type arguments from the arguments passed in.
		/// </summary>
		public static Tuple<T1, T2, T3> New<T1, T2, T3>(T1 item1, T2 item2, T3 item3) {
			return new Tuple<T1, T2, T3>(item1, item2, item3);
		}
	}

	/// <summary>
	/// Encapsulates a 3-item tuple.
	/// </summary>
	public class Tuple<T1, T2, T3>
	{
		public T1 Item1 { get; private set; }
		public T2 Item2 { get; private set; }
		public T3 Item3 { get; private set; }

		/// <summary>
		/// Internal, so code outside this assembly has to use Tuple.New.
		/// </summary>
		internal Tuple(T1 item1, T2 item2, T3 item3) {
			Item1 = item1;
			Item2 = item2;
			Item3 = item3;
		}
	}
}
