// Stand-in for UnityScript's Array: no UnityScript runtime here.
namespace UnityScript.Lang
{
	public class Array
	{
		private object[] items;

		public Array(object[] items)
		{
			this.items = items;
		}

		public object this[int index]
		{
			get
			{
				return items[index];
			}
		}

		public int length
		{
			get
			{
				return items.Length;
			}
		}
	}
}
