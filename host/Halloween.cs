using UnityEngine;

namespace Domacin
{
	/// <summary>The catching game's two scenes.</summary>
	public static class Halloween
	{
		public static void Scena0()
		{
			Scena.Nova();
			Scena.Kamera();
		}

		public static void Scena1()
		{
			Scena.Nova();
			Scena.Kamera();
		}
	}
}
