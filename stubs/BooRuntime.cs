// Stand-in, written for this project, for the Boo late-binding runtime (Boo.Lang.Runtime.RuntimeServices).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Boo.Lang.Runtime
{
	/// <summary>
	/// Late binding by reflection: property/field access, indexing, method calls with overload
	/// choice by the arguments' run-time types, operators and conversions.
	/// </summary>
	public static class RuntimeServices
	{
		// ---------------------------------------------------------------- properties and fields

		public static object GetProperty(object target, string name)
		{
			MemberInfo member = FindMember(target, name, false);
			object instance = target is Type ? null : target;
			if (member is PropertyInfo p) return Unwrap(() => p.GetValue(instance));
			return Unwrap(() => ((FieldInfo)member).GetValue(instance));
		}

		public static object SetProperty(object target, string name, object value)
		{
			MemberInfo member = FindMember(target, name, true);
			object instance = target is Type ? null : target;
			if (member is PropertyInfo p)
			{
				object converted = ConvertArgument(value, p.PropertyType);
				Unwrap(() => { p.SetValue(instance, converted); return null; });
			}
			else
			{
				FieldInfo f = (FieldInfo)member;
				object converted = ConvertArgument(value, f.FieldType);
				Unwrap(() => { f.SetValue(instance, converted); return null; });
			}
			return value;
		}

		// Most derived first; at each level a property wins over a field. For a Type target its
		// static members, otherwise the members (instance or static) of the run-time type.
		static MemberInfo FindMember(object target, string name, bool forWrite)
		{
			if (target == null)
				throw new NullReferenceException("Cannot access member '" + name + "' of null.");
			bool isType = target is Type;
			Type type = isType ? (Type)target : target.GetType();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;
			if (!isType) flags |= BindingFlags.Instance;
			bool sawReadOnly = false;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (PropertyInfo p in t.GetProperties(flags))
				{
					if (p.Name != name || p.GetIndexParameters().Length != 0) continue;
					MethodInfo accessor = forWrite ? p.GetSetMethod() : p.GetGetMethod();
					if (accessor != null) return p;
					sawReadOnly = true;
				}
				FieldInfo f = t.GetField(name, flags);
				if (f != null && !(forWrite && (f.IsInitOnly || f.IsLiteral))) return f;
				if (f != null) sawReadOnly = true;
			}
			if (sawReadOnly)
				throw new MissingMemberException(type.FullName + "." + name + " cannot be " + (forWrite ? "set." : "read."));
			throw new MissingMemberException(type.FullName, name);
		}

		// ---------------------------------------------------------------- indexing

		public static object GetSlice(object target, string name, object[] args)
		{
			object indexed = string.IsNullOrEmpty(name) ? target : GetProperty(target, name);
			if (indexed == null)
				throw new NullReferenceException("Cannot index null" + (string.IsNullOrEmpty(name) ? "." : " (member '" + name + "')."));
			args = args ?? new object[0];

			if (indexed is System.Array array)
			{
				if (args.Length != array.Rank)
					throw new ArgumentException("Array of rank " + array.Rank + " indexed with " + args.Length + " arguments.");
				int[] indices = new int[args.Length];
				for (int i = 0; i < args.Length; i++) indices[i] = UnboxInt32(args[i]);
				return array.GetValue(indices);
			}

			var getters = new List<MethodBase>();
			for (Type t = indexed.GetType(); t != null; t = t.BaseType)
			{
				foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (p.GetIndexParameters().Length == 0) continue;
					MethodInfo getter = p.GetGetMethod();
					if (getter != null) getters.Add(getter);
				}
			}
			if (getters.Count == 0)
				throw new MissingMemberException("Type " + indexed.GetType().FullName + " has no indexer.");
			return CallBest(getters, indexed, args, indexed.GetType(), "indexer");
		}

		// ---------------------------------------------------------------- method calls

		public static object Invoke(object target, string name, object[] args)
		{
			if (target == null)
				throw new NullReferenceException("Cannot call method '" + name + "' on null.");
			args = args ?? new object[0];
			bool isType = target is Type;
			Type type = isType ? (Type)target : target.GetType();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
			if (!isType) flags |= BindingFlags.Instance;
			var candidates = new List<MethodBase>();
			foreach (MethodInfo m in type.GetMethods(flags))
				if (m.Name == name && !m.ContainsGenericParameters) candidates.Add(m);
			if (candidates.Count == 0)
				throw new MissingMemberException(type.FullName, name);
			return CallBest(candidates, isType ? null : target, args, type, name);
		}

		static object CallBest(List<MethodBase> candidates, object target, object[] args, Type type, string what)
		{
			MethodBase best = null;
			object[] bestArgs = null;
			int bestScore = int.MaxValue;
			foreach (MethodBase m in candidates)
			{
				if (!TryBind(m, args, out int score, out object[] converted)) continue;
				if (score < bestScore || (score == bestScore && best != null && IsMoreDerived(m.DeclaringType, best.DeclaringType)))
				{
					best = m; bestArgs = converted; bestScore = score;
				}
			}
			if (best == null)
				throw new MissingMethodException("No " + what + " of " + type.FullName + " accepts (" + DescribeArgs(args) + ").");
			object instance = best.IsStatic ? null : target;
			return Unwrap(() => best.Invoke(instance, bestArgs));
		}

		static bool IsMoreDerived(Type a, Type b) => a != b && b != null && b.IsAssignableFrom(a);

		// Scores the fit of args to m's parameters (lower is better) and converts the arguments.
		static bool TryBind(MethodBase m, object[] args, out int score, out object[] converted)
		{
			score = 0; converted = null;
			ParameterInfo[] ps = m.GetParameters();
			// The argument count must equal the parameter count, so a params parameter is never
			// expanded in this stub, whereas Boo's dispatcher also accepts a params method called
			// with its elements spread out.
			if (ps.Length != args.Length) return false;
			object[] result = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				int s = ArgumentScore(args[i], ps[i].ParameterType);
				if (s < 0) return false;
				score += s;
				result[i] = ConvertArgument(args[i], ps[i].ParameterType);
			}
			converted = result;
			return true;
		}

		// -1: not applicable. 0: exact. 10-20: numeric widening. 30-60: reference conversion,
		// boxing or null. 100: numeric narrowing or number to enum.
		static int ArgumentScore(object arg, Type paramType)
		{
			if (arg == null) return paramType.IsValueType ? -1 : 40;
			Type argType = arg.GetType();
			if (argType == paramType) return 0;
			if (IsNumber(arg) && IsNumericType(paramType))
			{
				int from = NumericRank(argType), to = NumericRank(paramType);
				return IsWidening(argType, paramType) ? 10 + (to - from) : 100;
			}
			if (IsNumber(arg) && paramType.IsEnum) return 100;
			if (paramType.IsAssignableFrom(argType))
			{
				if (paramType == typeof(object)) return 60;
				if (paramType.IsInterface || paramType == typeof(ValueType) || paramType == typeof(Enum)) return 50;
				int distance = 0;
				for (Type t = argType; t != null && t != paramType; t = t.BaseType) distance++;
				return 30 + Math.Min(distance, 19);
			}
			return -1;
		}

		static object ConvertArgument(object arg, Type paramType)
		{
			if (arg == null || paramType.IsInstanceOfType(arg)) return arg;
			if (IsNumber(arg) && IsNumericType(paramType)) return ConvertNumber(arg, paramType);
			if (IsNumber(arg) && paramType.IsEnum) return Enum.ToObject(paramType, ConvertNumber(arg, typeof(long)));
			return arg;
		}

		static string DescribeArgs(object[] args)
		{
			var names = new List<string>();
			foreach (object a in args) names.Add(a == null ? "null" : a.GetType().FullName);
			return string.Join(", ", names);
		}

		static object Unwrap(Func<object> call)
		{
			try { return call(); }
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw; // not reached
			}
		}

		// ---------------------------------------------------------------- operators

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
				return ToText(lhs) + ToText(rhs);

			if (IsNumber(lhs) && IsNumber(rhs))
			{
				object result = NumericOperator(operatorName, lhs, rhs);
				if (result != null) return result;
			}

			var candidates = new List<MethodBase>();
			AddOperatorMethods(candidates, lhs, operatorName);
			if (rhs != null && (lhs == null || rhs.GetType() != lhs.GetType())) AddOperatorMethods(candidates, rhs, operatorName);
			if (candidates.Count > 0)
			{
				object[] args = { lhs, rhs };
				foreach (MethodBase m in candidates)
					if (TryBind(m, args, out _, out _))
						return CallBest(candidates, null, args, (lhs ?? rhs).GetType(), operatorName);
			}
			throw new InvalidOperationException("Operator " + operatorName + " is not applicable to operands of type "
				+ (lhs == null ? "null" : lhs.GetType().FullName) + " and " + (rhs == null ? "null" : rhs.GetType().FullName) + ".");
		}

		static void AddOperatorMethods(List<MethodBase> into, object operand, string name)
		{
			if (operand == null) return;
			foreach (MethodInfo m in operand.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
				if (m.Name == name && !m.ContainsGenericParameters && m.GetParameters().Length == 2 && !into.Contains(m))
					into.Add(m);
		}

		// Comparisons in double (exact for ints and floats); arithmetic in the wider operand's type,
		// with integer division for two integers.
		static object NumericOperator(string op, object lhs, object rhs)
		{
			double a = Convert.ToDouble(lhs, CultureInfo.InvariantCulture), b = Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			switch (op)
			{
				case "op_LessThan": return a < b;
				case "op_LessThanOrEqual": return a <= b;
				case "op_GreaterThan": return a > b;
				case "op_GreaterThanOrEqual": return a >= b;
			}
			if (lhs is double || rhs is double)
				return op switch { "op_Addition" => a + b, "op_Subtraction" => a - b, "op_Multiply" => a * b, "op_Division" => a / b, _ => (object)null };
			if (lhs is float || rhs is float)
			{
				float x = (float)a, y = (float)b;
				return op switch { "op_Addition" => x + y, "op_Subtraction" => x - y, "op_Multiply" => x * y, "op_Division" => x / y, _ => (object)null };
			}
			// Two integer operands are both converted to int here, so long values are computed in
			// 32 bits, and a long outside the int range makes Convert.ToInt32 throw
			// OverflowException; Boo's runtime keeps long arithmetic in long.
			int i = Convert.ToInt32(lhs, CultureInfo.InvariantCulture), j = Convert.ToInt32(rhs, CultureInfo.InvariantCulture);
			return op switch { "op_Addition" => unchecked(i + j), "op_Subtraction" => unchecked(i - j), "op_Multiply" => unchecked(i * j), "op_Division" => i / j, _ => (object)null };
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null && rhs == null) return true;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			if (lhs is string ls && rhs is string rs) return ls == rs;

			var candidates = new List<MethodBase>();
			AddOperatorMethods(candidates, lhs, "op_Equality");
			if (rhs != null && (lhs == null || rhs.GetType() != lhs.GetType())) AddOperatorMethods(candidates, rhs, "op_Equality");
			if (candidates.Count > 0)
			{
				object[] args = { lhs, rhs };
				foreach (MethodBase m in candidates)
					if (TryBind(m, args, out _, out _))
						return ToBool(CallBest(candidates, null, args, (lhs ?? rhs).GetType(), "op_Equality"));
			}
			if (lhs == null || rhs == null) return false;
			return lhs.Equals(rhs);
		}

		// ---------------------------------------------------------------- conversions

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (IsNumber(value)) return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			if (value is string s) return s.Length != 0;
			foreach (MethodInfo m in value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
			{
				if (m.Name != "op_Implicit" || m.ReturnType != typeof(bool)) continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(value))
					return (bool)Unwrap(() => m.Invoke(null, new[] { value }));
			}
			return true;
		}

		public static int UnboxInt32(object value)
		{
			if (value is int i) return i;
			if (value == null) throw new NullReferenceException("Cannot unbox null to int.");
			if (!IsNumber(value)) throw new InvalidCastException("Cannot convert " + value.GetType().FullName + " to int.");
			return (int)ConvertNumber(value, typeof(int));
		}

		public static float UnboxSingle(object value)
		{
			if (value is float f) return f;
			if (value == null) throw new NullReferenceException("Cannot unbox null to float.");
			if (!IsNumber(value)) throw new InvalidCastException("Cannot convert " + value.GetType().FullName + " to float.");
			return (float)ConvertNumber(value, typeof(float));
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (IsNumber(value) && IsNumericType(toType)) return ConvertNumber(value, toType);
			throw new InvalidCastException("Cannot convert " + value.GetType().FullName + " to " + toType.FullName + ".");
		}

		public static string op_Addition(string lhs, string rhs) => (lhs ?? "") + (rhs ?? "");

		public static string op_Addition(string lhs, object rhs) => (lhs ?? "") + ToText(rhs);

		public static string op_Addition(object lhs, string rhs) => ToText(lhs) + (rhs ?? "");

		// ---------------------------------------------------------------- numbers

		// The numbers the scripts use, each converting implicitly to those after it.
		static readonly Type[] NumericOrder = { typeof(int), typeof(long), typeof(float), typeof(double) };

		static int NumericRank(Type t) => System.Array.IndexOf(NumericOrder, t);

		static bool IsNumericType(Type t) => NumericRank(t) >= 0;

		/// <summary>
		/// Only int, long, float and double count as numbers in this stub; Boo's runtime also
		/// treats byte, short, the unsigned types and decimal as numeric, so here such values fall
		/// through to the operator-method and reference paths, and byte plus byte, for one, throws
		/// InvalidOperationException.
		/// </summary>
		static bool IsNumber(object value) => value != null && IsNumericType(value.GetType());

		static bool IsWidening(Type from, Type to) => NumericRank(from) <= NumericRank(to);

		// Floating values going to an integral type are truncated toward zero.
		static object ConvertNumber(object value, Type to)
		{
			if (value.GetType() == to) return value;
			if ((value is float || value is double) && (to == typeof(int) || to == typeof(long)))
			{
				double d = Math.Truncate(Convert.ToDouble(value, CultureInfo.InvariantCulture));
				return to == typeof(int) ? unchecked((int)(long)d) : (object)(long)d;
			}
			return Convert.ChangeType(value, to, CultureInfo.InvariantCulture);
		}

		static string ToText(object value)
		{
			if (value == null) return "";
			if (value is IFormattable f) return f.ToString(null, CultureInfo.InvariantCulture);
			return value.ToString();
		}
	}
}
