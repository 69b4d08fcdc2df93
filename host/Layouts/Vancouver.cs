using UnityEngine;

namespace Host
{
	public static partial class Layouts
	{
		public static readonly Layout Vancouver = KingstonJamaica;
	}
}
