// Stand-in for UnityScript.Lang, the engine's UnityScript helper library: only what enemylength1 calls.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a)
		{
			return a.Length;
		}
	}
}
