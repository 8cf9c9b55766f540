/*
 * The `PlayerPrefsX` helpers store arrays as delimited strings in `PlayerPrefs` and read them
 * back, including defaults for missing or short data. `Engine.Reset` starts each test from empty
 * prefs.
 */
using UnityEngine;
using Xunit;

namespace Testovi
{
	public class PlayerPrefsXTest
	{
		[Fact]
		public void NizoviIVektorSeCuvajuUPrefovima()
		{
			Engine.Reset();
			Assert.True(PlayerPrefsX.SetIntArray("niz", 1, 2, 3));
			// Int arrays are stored as their values joined with "|".
			Assert.Equal("1|2|3", PlayerPrefs.GetString("niz"));
			Assert.Equal(new[] { 1, 2, 3 }, PlayerPrefsX.GetIntArray("niz"));
			PlayerPrefsX.SetVector3("v", new Vector3(1.5f, -2f, 3f));
			Assert.Equal(new Vector3(1.5f, -2f, 3f), PlayerPrefsX.GetVector3("v"));
			Assert.True(PlayerPrefsX.SetBoolArray("b", true, false));
			// The stored two values win over the default of true repeated five times.
			Assert.Equal(new[] { true, false }, PlayerPrefsX.GetBoolArray("b", true, 5));
			Assert.True(PlayerPrefsX.SetStringArray("s", "a", "b"));
			Assert.Equal(new[] { "a", "b" }, PlayerPrefsX.GetStringArray("s"));
		}

		[Fact]
		public void PrazanNizSeNeUpisujeAKratakVektorJeNula()
		{
			Engine.Reset();
			// An empty array returns false and writes no key.
			Assert.False(PlayerPrefsX.SetFloatArray("f"));
			Assert.False(PlayerPrefs.HasKey("f"));
			PlayerPrefsX.SetFloatArray("kratak", 1f, 2f);
			// A stored array shorter than three values reads back as a zero vector.
			Assert.Equal(Vector3.zero, PlayerPrefsX.GetVector3("kratak"));
			// A missing key gives the default 7 repeated 3 times.
			Assert.Equal(new[] { 7, 7, 7 }, PlayerPrefsX.GetIntArray("nema", 7, 3));
		}
	}
}
