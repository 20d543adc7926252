using UnityEngine;
using Xunit;

public class TitleTests : Play {
	[Fact]
	public void SoundTurnsOffAndOnAndIsKept () {
		Do("tap Sound");
		Assert.Equal("Sound Off", Get("Sound").GetComponent<UISprite>().spriteName);
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Do("tap Sound");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
	}
}
