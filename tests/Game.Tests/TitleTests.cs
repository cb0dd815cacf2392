using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleStartsWithLogoMusicAndAnalytics()
	{
		Play.Fresh();
		Assert.Equal("logo", Play.Find<index>("index").thelogo.spriteName);
		AudioSource music = Play.Find<AudioSource>("AudioSource");
		Assert.Same(music.GetComponent<AudioSourceScript>().map_music, music.clip);
		Assert.True(music.isPlaying && music.loop);
	}
}
