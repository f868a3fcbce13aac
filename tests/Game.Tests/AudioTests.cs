using UnityEngine;
using Xunit;

public class AudioTests : GameTest
{
	// The clip that Resources.Load("Audio/" + name) finds, as the built game holds it.
	static AudioClip Clip(string name)
	{
		AudioClip clip = Resources.Load<AudioClip>("Audio/" + name);
		Engine.PutAsset("Audio/" + name, clip);
		return clip;
	}

	// A scene's AudioManager with its two sources.
	static AudioManager Manager()
	{
		AudioManager audio = new GameObject("AudioManager").AddComponent<AudioManager>();
		audio.bgMusic = new GameObject("bgMusic").AddComponent<AudioSource>();
		audio.bgEffect = new GameObject("bgEffect").AddComponent<AudioSource>();
		return audio;
	}

	[Fact]
	public void MusicAndEffectsPlayByIdAndNameWhileSwitchedOn()
	{
		PersistentRoot.Make();
		// Music off, effects on, as the settings saved them.
		PlayerPrefs.SetString("GameData", LitJson.JsonMapper.ToJson(new PlayerPrefsData { isPlayMusic = 1, isPlayEffect = 0 }));
		ConfigDb.Load("CREATE TABLE Music (musicId INTEGER, musicName TEXT)",
			"INSERT INTO Music VALUES (21, 'Music_UI'), (38, 'Effect_Strike')");
		AudioClip music = Clip("Music_UI"), strike = Clip("Effect_Strike"), click = Clip("Effect_Click");
		AudioManager audio = Manager();

		AudioManager.GetInstance().PlayWhichMusic(21);
		Assert.False(audio.bgMusic.isPlaying);
		AudioManager.GetInstance().PlayWhichEffect(38);
		Assert.Same(strike, audio.bgEffect.clip);
		Assert.True(audio.bgEffect.isPlaying && !audio.bgEffect.loop);
		audio.gameObject.AddComponent<AudioPlay>().PlayEffect("Effect_Click");
		Assert.Same(click, audio.bgEffect.clip);

		// Music switched on and effects off, saved; the next scene's manager reads them again.
		PlayerPrefsManager.GetInstance().playerData.isPlayMusic = 0;
		PlayerPrefsManager.GetInstance().playerData.isPlayEffect = 1;
		PlayerPrefsManager.GetInstance().SetData();
		Object.Destroy(audio.gameObject);
		Engine.Step();
		audio = Manager();
		AudioManager.GetInstance().PlayWhichMusic(21);
		Assert.Same(music, audio.bgMusic.clip);
		Assert.True(audio.bgMusic.isPlaying && audio.bgMusic.loop);
		AudioManager.GetInstance().PlayWhichEffect(38);
		AudioManager.GetInstance().PlayWhichEffect("Effect_Strike");
		Assert.Null(audio.bgEffect.clip);
		// An id without a row leaves the music as it is.
		AudioManager.GetInstance().PlayWhichMusic(99);
		Assert.Same(music, audio.bgMusic.clip);

		// A scene without a manager of its own: the one made on demand plays on its own sources.
		Object.Destroy(audio.gameObject);
		Engine.Step();
		AudioManager.GetInstance().PlayWhichMusic(21);
		Assert.Same(music, AudioManager.GetInstance().bgMusic.clip);
		Assert.True(AudioManager.GetInstance().bgMusic.isPlaying);
	}
}
