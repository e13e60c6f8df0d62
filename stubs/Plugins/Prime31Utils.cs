// Stand-in for the Prime31 plug-ins' helper class Prime31.Utils. Not a copy of the maker's code;
// written from the game's one call, logObject. A list is written as its items in brackets.
using System.Collections;
using System.Text;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			UnityEngine.Debug.Log(Describe(obj));
		}

		static string Describe(object obj)
		{
			if (obj == null)
				return "null";
			if (obj is string)
				return (string)obj;
			IEnumerable items = obj as IEnumerable;
			if (items == null)
				return obj.ToString();

			StringBuilder text = new StringBuilder("[");
			bool first = true;
			foreach (object item in items)
			{
				if (!first)
					text.Append(", ");
				text.Append(Describe(item));
				first = false;
			}
			return text.Append("]").ToString();
		}
	}
}
