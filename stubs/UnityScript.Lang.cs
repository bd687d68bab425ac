// A small stand-in of UnityScript.Lang.UnityRuntimeServices, the runtime helper that code compiled from
// UnityScript calls for late-bound calls and for-in loops; written from those calls.
using System;
using System.Collections;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		private class ListEnumerator : IEnumerator
		{
			public readonly IList list;
			public int index = -1;

			public ListEnumerator(IList list)
			{
				this.list = list;
			}

			public object Current { get { return list[index]; } }

			public bool MoveNext()
			{
				return ++index < list.Count;
			}

			public void Reset()
			{
				index = -1;
			}
		}

		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, target, args);
		}

		public static IEnumerator GetEnumerator(object value)
		{
			IList list = value as IList;
			if (list != null)
				return new ListEnumerator(list);
			IEnumerator enumerator = value as IEnumerator;
			return enumerator ?? ((IEnumerable)value).GetEnumerator();
		}

		// Writes the loop variable back to the element that the enumerator stands on, where it enumerates
		// a list or an array.
		public static void Update(IEnumerator enumerator, object value)
		{
			ListEnumerator element = enumerator as ListEnumerator;
			if (element != null && !element.list.IsReadOnly)
				element.list[element.index] = value;
		}
	}
}
