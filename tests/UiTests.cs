/*
 * Checks the UI behaviours with two players: images hidden by alpha for players at or above the
 * count, the turn's sprite shown by WatchPlayer, the spinner brought in front of the board, and
 * sounds played by name.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests : SceneTest {
	public UiTests() {
		game.PlayerCount = 2;
	}

	/// <summary>
	/// A negative player leaves out ShowForPlayer and no sprites leaves out WatchPlayer, so one
	/// helper builds each mix.
	/// </summary>
	static Image Player(int player, params Sprite[] images) {
		GameObject gameObject = new GameObject("Player");
		Image image = gameObject.AddComponent<Image>();
		if (player >= 0) {
			gameObject.AddComponent<ShowForPlayer>().Player = player;
		}
		if (images.Length > 0) {
			gameObject.AddComponent<WatchPlayer>().images = images;
		}
		return image;
	}

	[Fact]
	public void ShowForPlayerShowsPlayersBelowTheCount() {
		Image second = Player(1), third = Player(2);
		Run("Update");
		Assert.Equal(1f, second.color.a);
		Assert.Equal(0f, third.color.a);
	}

	[Fact]
	public void WatchPlayerShowsTheTurnsPictureWhereShowForPlayerShows() {
		Sprite[] turns = { new Sprite(), new Sprite() };
		game.Turn = 1;
		// At Turn 1, missing gets a null sprite and so is expected to hide, while alone, without
		// ShowForPlayer, still shows.
		Image shown = Player(0, turns), hidden = Player(3, turns), alone = Player(-1, turns), missing = Player(-1, turns[0], null);
		Run("Update");
		Assert.Same(turns[1], shown.sprite);
		Assert.Equal(1f, shown.color.a);
		Assert.Equal(0f, hidden.color.a);
		Assert.Equal(1f, alone.color.a);
		Assert.Equal(0f, missing.color.a);
		// At turn -1 the image stays as it is; ShowForPlayer changes only Showing.
		game.Turn = -1;
		game.PlayerCount = 0;
		Run("Update");
		Assert.False(shown.GetComponent<ShowForPlayer>().Showing);
		Assert.Equal(1f, shown.color.a);
		Assert.Same(turns[1], shown.sprite);
	}

	[Fact]
	public void SetAboveBringsTheElementToTheFront() {
		Transform canvas = new GameObject("Canvas").AddComponent<RectTransform>();
		GameObject spinner = new GameObject("Spinner");
		spinner.AddComponent<RectTransform>().parent = canvas;
		spinner.AddComponent<SetAbove>();
		new GameObject("Board").AddComponent<RectTransform>().parent = canvas;
		Run("Start");
		// The spinner was added first, at index 0; after Start it is the last of the two.
		Assert.Equal(1, spinner.transform.GetSiblingIndex());
	}

	[Fact]
	public void SoundsPlayTheClipAtTheNamesIndex() {
		SFX sfx = Sounds("Spin", "Click");
		Assert.Contains("PlayOneShot Click ", Log(() => sfx.PlaySound("Click")));
		// A name not in the list plays nothing and logs nothing.
		Assert.Empty(Log(() => sfx.PlaySound("Gate")));
	}
}
