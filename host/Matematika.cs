using UnityEngine;

namespace Domacin
{
	/// <summary>The math quiz's two scenes.</summary>
	public static class Matematika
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
