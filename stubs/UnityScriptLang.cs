// Stand-in, written for this project, for the UnityScript runtime library (UnityScript.Lang).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	/// <summary>Late binding as UnityScript's compiled code uses it.</summary>
	public class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name) => RuntimeServices.GetProperty(target, name);

		/// <summary>As RuntimeServices.Invoke; scriptBaseType is not used.</summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) =>
			RuntimeServices.Invoke(target, name, args);

		/// <summary>
		/// Writes changed copies of value-type members back into their owners, in order, and stops
		/// at the first change whose value is a reference (its owner already sees it).
		/// </summary>
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			if (changes == null) return;
			foreach (ValueTypeChange change in changes)
			{
				if (change.Value == null || !change.Value.GetType().IsValueType) break;
				change.Propagate();
			}
		}

		public abstract class ValueTypeChange
		{
			public object Target { get; }
			public object Value { get; }

			protected ValueTypeChange(object target, object value)
			{
				Target = target;
				Value = value;
			}

			internal abstract void Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			public string Member { get; }

			public MemberValueTypeChange(object target, string member, object value) : base(target, value)
			{
				Member = member;
			}

			internal override void Propagate() => RuntimeServices.SetProperty(Target, Member, Value);
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) =>
			int.Parse(value == null ? null : value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);

		public static int parseInt(int value) => value;
	}

	/// <summary>UnityScript's growable, untyped array.</summary>
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();

		public Array() { }

		/// <summary>An array of <paramref name="capacity"/> null slots.</summary>
		public Array(int capacity)
		{
			if (capacity < 0) throw new ArgumentOutOfRangeException(nameof(capacity));
			for (int i = 0; i < capacity; i++) items.Add(null);
		}

		public Array(params object[] items)
		{
			if (items != null) this.items.AddRange(items);
		}

		public object this[int index]
		{
			get
			{
				if (index < 0 || index >= items.Count)
					throw new IndexOutOfRangeException("Index " + index + " is outside an Array of length " + items.Count + ".");
				return items[index];
			}
			set
			{
				if (index < 0)
					throw new IndexOutOfRangeException("Index " + index + " is negative.");
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}

		public int length => items.Count;

		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}
}
